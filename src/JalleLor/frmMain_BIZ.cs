/*
 * Reads receipt data from the SLDBLIB tables and writes result rows back to them over ODBC, with
 * every query built as SQL text that uses positional ? placeholders. Each static method fills an
 * ArrayList of OdbcParameter objects in placeholder order and hands both to clsOLEDB.DbExcute for
 * reads or to clsOLEDB.ExecuteNonQuery for writes. The two delete_Insert methods replace the
 * GC26MP and GC29MP rows for one key by counting, deleting and then inserting. updateGC01MP marks
 * the matching GC01MP receipt rows with today's stamps and flags. No method throws to its caller:
 * a failure shows a MessageBox and returns a DataTable with no columns, or -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.Odbc;
using CommonDP;
using System.Windows.Forms;

namespace JalleLor
{
    class frmMain_BIZ
    {
        /// <summary>자료조회 파라미터 인스턴스</summary> 
        public static OdbcParameter param = null;
        // < 접수 List 정보 요청 > ///////////////////////////////////////
        public static DataTable fnGetOCSCJubsuInfo(string rsJSDT1, string rsJSDT2, string rsJSNO)
        {
            string sQueryCM = "";
            ArrayList listParameter = new ArrayList();   //동적 파라미터를 배열로 받음

            param = null;
            try
            {
                // Reformats the eight-character c01jsdt into a hyphenated date by taking
                // characters 1-4, 5-6 and 7-8, so YYYYMMDD becomes YYYY-MM-DD.
                sQueryCM =  " select substring(c01jsdt,1,4) || '-' || substring(c01jsdt,5,2) || '-' || substring(c01jsdt,7,2) as ReceiptDate" + Environment.NewLine;
                // Builds ReceiptNumber from five pieces in order: the trimmed b.a02rst2, the last
                // two digits of the year on the database clock when the query runs (not the year
                // in c01jsdt), character 7 of a.a02rst2, a literal '0', and c01jsno. For example,
                // pieces 'X1', 'YY', 'K', '0' and '00123' give 'X1YYK000123'.
                // fnGetChangeQuataliaJabsuNo uses the same expression.
                sQueryCM = sQueryCM + "     , trim(b.a02rst2)  ||  substring(VARCHAR_FORMAT(CURRENT TIMESTAMP, 'YYYY') , 3 , 2) || substring(a.a02rst2,7,1) || '0' || c01jsno as ReceiptNumber" + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(b.a02rst3) as SalesOfficeName" + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(acsnam) as HospitalName " + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(b01ptnm) as PatientName " + Environment.NewLine;
                // ChartNumber is passed through the database function DAMO.SCPDECB64 with the
                // first argument 'SCPKALL', rather than being read straight from b01chno.
                sQueryCM = sQueryCM + "     , DAMO.SCPDECB64('SCPKALL', b01chno) as ChartNumber " + Environment.NewLine;
                sQueryCM = sQueryCM + "     , b01jn01 || '-' || b01jn02 as ResidentRegistrationNumber " + Environment.NewLine;
                // 'M' maps to 1 and 'F' maps to 2. Any other value maps to 3, including null,
                // because a null comparison is never true and falls to the else branch.
                sQueryCM = sQueryCM + "     , case when b01sexx = 'M' then 1 when b01sexx = 'F' then 2 else 3 end as Sex" + Environment.NewLine;
                sQueryCM = sQueryCM + "     , b01agee as Age" + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(a.a02rst1) as InsuranceCode " + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(a.a02rst4) as InsuranceCodeDescription " + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(a.a02mcod) as ExamCode" + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(a.a02rst3) as ExamClassification" + Environment.NewLine;
                sQueryCM = sQueryCM + "     , trim(aksanm) as SalesRep" + Environment.NewLine;
                // All joins are inner joins, so a receipt is left out if it has no match in any
                // one of the lookup, customer, patient or sales-rep tables.
                sQueryCM = sQueryCM + " from SLDBLIB.gc01mp inner join SLDBLIB.ga02dp  a " + Environment.NewLine;
                // ga02dp is joined twice under different group codes. Alias a ('HANM') is matched
                // on the first five characters of a02rst2 against c01gscd. Alias b ('HAN1') is
                // matched on a02rst1 against C01BSCD.
                sQueryCM = sQueryCM + "                     on a.a02gcod = 'HANM'" + Environment.NewLine;
                sQueryCM = sQueryCM + "                    and substr(a.a02rst2,1,5) = c01gscd  " + Environment.NewLine;
                sQueryCM = sQueryCM + "             inner join SLDBLIB.ga02dp  b" + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on b.a02gcod = 'HAN1'" + Environment.NewLine;
                sQueryCM = sQueryCM + "                    and b.a02rst1= C01BSCD" + Environment.NewLine;
                sQueryCM = sQueryCM + "             inner join SLDBLIB.ACCUSL10" + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on accucd = c01cucd" + Environment.NewLine;
                sQueryCM = sQueryCM + "             inner join SLDBLIB.gb01mp " + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on c01jsdt = b01jsdt" + Environment.NewLine;
                sQueryCM = sQueryCM + "                    and c01jsno = b01jsno" + Environment.NewLine;
                sQueryCM = sQueryCM + "             inner join SLDBLIB.AKSAWP " + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on AKCOMP = 'K'" + Environment.NewLine;
                sQueryCM = sQueryCM + "                    and AKSANO= c01sano" + Environment.NewLine;
                sQueryCM = sQueryCM + " where 1=1" + Environment.NewLine;
                // BETWEEN includes both ends. Because the bounds are bound as eight-character
                // strings, the range only works when c01jsdt and the inputs use the same
                // zero-padded YYYYMMDD text form.
                sQueryCM = sQueryCM + "   and c01jsdt between ? and ? " + Environment.NewLine;
                // With an empty rsJSNO, the condition compares c01jsno with itself, so every
                // receipt number in the date range matches. The same value has to be bound twice
                // because each ? consumes its own parameter.
                sQueryCM = sQueryCM + "   and c01jsno = case when ? = '' then c01jsno else ? end  " + Environment.NewLine;
                // Only rows whose c01stcd is '11344' are returned. Every GC01MP query in this
                // class uses the same filter.
                sQueryCM = sQueryCM + "   and c01stcd = '11344'  " + Environment.NewLine;

                // ODBC binds ? markers by position, not by name, so these four Add calls must stay
                // in the order: start date, end date, receipt number, receipt number.
                param = new OdbcParameter("param1", OdbcType.VarChar, 8); param.Value = rsJSDT1; listParameter.Add(param);
                param = new OdbcParameter("param2", OdbcType.VarChar, 8); param.Value = rsJSDT2; listParameter.Add(param);
                param = new OdbcParameter("param3", OdbcType.VarChar, 5); param.Value = rsJSNO; listParameter.Add(param);
                param = new OdbcParameter("param4", OdbcType.VarChar, 5); param.Value = rsJSNO; listParameter.Add(param);

                return clsOLEDB.DbExcute(sQueryCM, listParameter);
            }
            catch (Exception ex)
            {
                // On any exception the user sees a message box and the caller gets a table with no
                // columns and no rows. This is not the same as a successful query that returns
                // zero rows.
                MessageBox.Show("fnGetOCSColumnInfo :" + ex.Message);
                return new DataTable();
            }
            finally
            {
            }
        }
        // < 접수번호로 접수 정보 가져 오기> ///////////////////////////////////////
        public static DataTable fnGetJubsuInfo(string rsJSDT, string rsJSNO, string rsGSCD)
        {
            string sQueryCM = "";
            ArrayList listParameter = new ArrayList();   //동적 파라미터를 배열로 받음

            param = null;
            try
            {
                // Returns B01PTNM, C01GSCD, C01DFYN and B01BSCD for one receipt. C01DFYN is the
                // flag that updateGC01MP sets to 'Y'.
                sQueryCM = "SELECT B01PTNM, C01GSCD, C01DFYN, B01BSCD" + Environment.NewLine;
                // Mixes a comma join of GB01MP and GC01MP with an explicit join to ga02dp. The
                // GB01MP and GC01MP tables are linked only through the c01jsdt/c01jsno =
                // b01jsdt/b01jsno conditions in the WHERE clause.
                sQueryCM = sQueryCM + " FROM SLDBLIB.GB01MP, SLDBLIB.GC01MP" + Environment.NewLine; 
                sQueryCM = sQueryCM + "             inner join SLDBLIB.ga02dp" + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on a02gcod = 'HANM'" + Environment.NewLine;
                // This placeholder appears first in the SQL text, so rsGSCD is bound first even
                // though it is the method's last argument.
                sQueryCM = sQueryCM + "                    and a02mcod = ?" + Environment.NewLine;
                sQueryCM = sQueryCM + " where 1=1" + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsdt = ? " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsno = ? " + Environment.NewLine;
                // The ga02dp row found by rsGSCD must also have a02rst2 starting with the
                // receipt's c01gscd. If it does not, no row comes back.
                sQueryCM = sQueryCM + "   and substr(a02rst2,1,5) = c01gscd  " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01stcd = '11344'  " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsdt = b01jsdt  " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsno = b01jsno  " + Environment.NewLine;
                
                // Parameter order follows the placeholders: code, date, receipt number.
                param = new OdbcParameter("param0", OdbcType.VarChar, 10); param.Value = rsGSCD; listParameter.Add(param);
                param = new OdbcParameter("param1", OdbcType.VarChar, 8); param.Value = rsJSDT; listParameter.Add(param);
                param = new OdbcParameter("param3", OdbcType.VarChar, 5); param.Value = rsJSNO; listParameter.Add(param);
                                                
                
                return clsOLEDB.DbExcute(sQueryCM, listParameter);
            }
            catch (Exception ex)
            {
                MessageBox.Show("fnGetOCSColumnInfo :" + ex.Message);
                return new DataTable();
            }
            finally
            {
            }
        }
        // < GC26MP delete ,  insert > ///////////////////////////////////////
        public static int delete_InsertGC26MP( string rsJJNO,  string rsJSDT, string rsJSNO, string rsGSCD, string rsYYYY, string rsBSCD)
        {
            string sQueryCM = "";
            ArrayList listParameter = new ArrayList();   //동적 파라미터를 배열로 받음

            int iCount = -1;
            param = null;

            try
            {
                // Counts the existing rows so that the delete only runs when there is something to
                // remove.
                sQueryCM = Environment.NewLine + "select count(*) " + Environment.NewLine;
                sQueryCM = sQueryCM + "  from SLDBLIB.GC26MP " + Environment.NewLine;
                sQueryCM = sQueryCM + " where 1=1 " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c26jjno = ?" + Environment.NewLine;

                param = new OdbcParameter("param0", OdbcType.VarChar, 13); param.Value = rsJJNO; listParameter.Add(param);
                DataTable dt1Output = clsOLEDB.DbExcute(sQueryCM, listParameter);

                // A count query returns one row with one column, so Rows[0][0] is the number of
                // GC26MP rows that already use this key.
                if (Convert.ToInt32(dt1Output.Rows[0][0]) > 0)
                {
                    sQueryCM = Environment.NewLine + "delete" + Environment.NewLine;
                    sQueryCM = sQueryCM + "  from SLDBLIB.GC26MP " + Environment.NewLine;
                    sQueryCM = sQueryCM + " where 1=1 " + Environment.NewLine;
                    sQueryCM = sQueryCM + "   and c26jjno = ?" + Environment.NewLine;

                    param = null;
                    listParameter = new ArrayList();
                    param = new OdbcParameter("param0", OdbcType.VarChar, 13); param.Value = rsJJNO; listParameter.Add(param);

                    // The delete's affected-row count is not kept. Only the insert's count is
                    // returned.
                    clsOLEDB.ExecuteNonQuery(sQueryCM, listParameter);
                }

                // The creation stamps (C26CDAT/C26CTIM/C26CSAB) and the insert stamps
                // (C26IDAT/C26ITIM/C26ISAB) are both filled with the current local time and
                // 'AUTO'. C26GSFN is always 'Y' and C26FIL1 is always 'I'.
                sQueryCM = Environment.NewLine + "insert into SLDBLIB.GC26MP" + Environment.NewLine;
                sQueryCM = sQueryCM + "            ( C26JJNO, C26JSDT, C26JSNO, C26GSCD, C26YYYY, " + Environment.NewLine;
                sQueryCM = sQueryCM + "              C26GSFN, C26BSCD, C26CDAT, C26CTIM, C26CSAB, " + Environment.NewLine;
                sQueryCM = sQueryCM + "              C26FIL1, C26IDAT, C26ITIM, C26ISAB ) " + Environment.NewLine;
                sQueryCM = sQueryCM + "     VALUES ( " + Environment.NewLine;
                sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C26JJNO
                sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C26JSDT
                sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C26JSNO
                sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C26GSCD
                sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C26YYYY
                sQueryCM = sQueryCM + "              'Y' , " + Environment.NewLine;  // C26GSFN
                sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C26BSCD
                // The date and time are inserted as literal text rather than as parameters:
                // yyyyMMdd for the date and HHmmss for the time, so 14:05:09 becomes '140509'.
                sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("yyyyMMdd") + "' ," + Environment.NewLine;    // C26CDAT
                sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("HHmmss") + "' ," + Environment.NewLine;      // C26CTIM
                sQueryCM = sQueryCM + "              'AUTO' ," + Environment.NewLine;   // C26CSAB
                sQueryCM = sQueryCM + "              'I' , " + Environment.NewLine;  // C26FIL1
                sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("yyyyMMdd") + "' ," + Environment.NewLine;    // C26IDAT
                sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("HHmmss") + "' ," + Environment.NewLine;      // C26ITIM
                sQueryCM = sQueryCM + "              'AUTO'  " + Environment.NewLine;   // C26ISAB
                sQueryCM = sQueryCM + "            ) " + Environment.NewLine;

                param = null;
                // A new list is needed because the count and delete lists still hold their single
                // parameter. The six parameters below must match the six ? markers in column
                // order.
                listParameter = new ArrayList();
                param = new OdbcParameter("param1", OdbcType.VarChar, 13); param.Value = rsJJNO; listParameter.Add(param);
                param = new OdbcParameter("param2", OdbcType.VarChar, 8); param.Value = rsJSDT; listParameter.Add(param);
                param = new OdbcParameter("param3", OdbcType.VarChar, 5); param.Value = rsJSNO; listParameter.Add(param);
                param = new OdbcParameter("param4", OdbcType.VarChar, 5); param.Value = rsGSCD; listParameter.Add(param);
                param = new OdbcParameter("param5", OdbcType.VarChar, 4); param.Value = rsYYYY; listParameter.Add(param);
                param = new OdbcParameter("param6", OdbcType.VarChar, 6); param.Value = rsBSCD; listParameter.Add(param);

                iCount = clsOLEDB.ExecuteNonQuery(sQueryCM, listParameter);

                return iCount;
            }
            catch (Exception ex)
            {
                MessageBox.Show("fnGetOCSColumnInfo :" + ex.Message);
                return -1;
            }
            finally
            {
            }
        }
        // < GC29MP delete ,  insert > ///////////////////////////////////////        
        public static int delete_InsertGC29MP(string rsJJNO, string[] rsRTxt)
        {            
            string sQueryCM = "";
            ArrayList listParameter = new ArrayList();   //동적 파라미터를 배열로 받음

            int iCount = -1;
            param = null;

            try
            {
                sQueryCM = Environment.NewLine + "select count(*) " + Environment.NewLine;
                sQueryCM = sQueryCM + "  from SLDBLIB.GC29MP " + Environment.NewLine;
                sQueryCM = sQueryCM + " where 1=1 " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c29jjno = ?" + Environment.NewLine;

                param = new OdbcParameter("param0", OdbcType.VarChar, 13); param.Value = rsJJNO; listParameter.Add(param);
                // Like delete_InsertGC26MP, the count decides whether the delete runs at all.
                DataTable dt1Output = clsOLEDB.DbExcute(sQueryCM, listParameter);

                if (Convert.ToInt32(dt1Output.Rows[0][0]) > 0)
                {
                    sQueryCM = Environment.NewLine + "delete" + Environment.NewLine;
                    sQueryCM = sQueryCM + "  from SLDBLIB.GC29MP " + Environment.NewLine;
                    sQueryCM = sQueryCM + " where 1=1 " + Environment.NewLine;
                    sQueryCM = sQueryCM + "   and c29jjno = ?" + Environment.NewLine;

                    param = null;
                    listParameter = new ArrayList();
                    param = new OdbcParameter("param0", OdbcType.VarChar, 13); param.Value = rsJJNO; listParameter.Add(param);

                    clsOLEDB.ExecuteNonQuery(sQueryCM, listParameter);                    
                }

                // Each text line becomes its own row, numbered from 1 in array order. An empty
                // array deletes the old lines and inserts nothing, so the method returns -1
                // without any error being raised.
                for (int iRow = 0; iRow < rsRTxt.Length; iRow++)
                {
                    // The SQL text is rebuilt on every pass, so each row gets the clock value at
                    // the moment it is inserted. The insert stamps (C29I*) and update stamps
                    // (C29U*) share those values.
                    sQueryCM = Environment.NewLine + "insert into SLDBLIB.GC29MP" + Environment.NewLine;
                    sQueryCM = sQueryCM + "            ( C29JJNO, C29SEQQ, C29TEXT, C29IDAT, C29ITIM, " + Environment.NewLine;
                    sQueryCM = sQueryCM + "              C29ISAB, C29UDAT, C29UTIM, C29USAB ) " + Environment.NewLine;
                    sQueryCM = sQueryCM + "     VALUES ( " + Environment.NewLine;
                    sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C29JJNO
                    sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C29SEQQ
                    sQueryCM = sQueryCM + "              ? ," + Environment.NewLine;     // C29TEXT
                    sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("yyyyMMdd") + "' ," + Environment.NewLine;    // C29IDAT
                    sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("HHmmss") + "' ," + Environment.NewLine;      // C29ITIM
                    sQueryCM = sQueryCM + "              'AUTO' , " + Environment.NewLine;   // C29ISAB
                    
                    sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("yyyyMMdd") + "' ," + Environment.NewLine;    // C29UDAT
                    sQueryCM = sQueryCM + "              '" + DateTime.Now.ToString("HHmmss") + "' ," + Environment.NewLine;      // C29UTIM
                    sQueryCM = sQueryCM + "              'AUTO' " + Environment.NewLine;   // C29USAB
                    sQueryCM = sQueryCM + "            ) " + Environment.NewLine;

                    param = null;
                    listParameter = new ArrayList();
                    param = new OdbcParameter("param1", OdbcType.VarChar, 13); param.Value = rsJJNO; listParameter.Add(param);
                    // The sequence number is bound as a Numeric with size 3. For example, a
                    // three-element array is stored as C29SEQQ 1, 2 and 3.
                    param = new OdbcParameter("param2", OdbcType.Numeric, 3); param.Value = iRow + 1; listParameter.Add(param);
                    // Each text is bound with size 150.
                    param = new OdbcParameter("param3", OdbcType.VarChar, 150); param.Value = rsRTxt[iRow]; listParameter.Add(param);
                    
                    iCount = clsOLEDB.ExecuteNonQuery(sQueryCM, listParameter);
                }

                // Only the last insert's affected-row count is returned. If rsRTxt is null,
                // reading its Length throws after the delete has already run, and the catch
                // returns -1.
                return iCount;
            }
            catch (Exception ex)
            {
                MessageBox.Show("fnGetOCSColumnInfo :" + ex.Message);
                return -1;
            }
            finally
            {
            }
        }

        // < GC01MP update > ///////////////////////////////////////
        public static int updateGC01MP(string rsJSDT, string rsJSNO, string rsGSCD)
        {
            string sQueryCM = "";
            ArrayList listParameter = new ArrayList();   //동적 파라미터를 배열로 받음

            int iCount = -1;
            param = null;

            try
            {
                sQueryCM = Environment.NewLine + "update SLDBLIB.GC01MP SET" + Environment.NewLine;
                sQueryCM = sQueryCM + "       C01REDT = '" + DateTime.Now.ToString("yyyyMMdd") + "'," + Environment.NewLine;
                // A receipt already at 'R2' keeps that value. Every other value, including null,
                // becomes 'R1'.
                sQueryCM = sQueryCM + "       C01TYNO = case when c01tyno = 'R2' then 'R2' else 'R1' end ," + Environment.NewLine;
                
                // Sets the same C01DFYN flag that fnGetJubsuInfo reads back.
                sQueryCM = sQueryCM + "       C01DFYN = 'Y'," + Environment.NewLine;

                // Both the registration stamps (C01IN*) and the modification stamps (C01U*) are
                // overwritten with the current time, and both user-ID columns are set to an empty
                // string.
                sQueryCM = sQueryCM + "       C01INDT = '" + DateTime.Now.ToString("yyyyMMdd") + "'," + Environment.NewLine;  //등록일자 
                sQueryCM = sQueryCM + "       C01INTM = '" + DateTime.Now.ToString("HHmmss") + "'," + Environment.NewLine;    //등록시각 
                sQueryCM = sQueryCM + "       C01INUR = ''," + Environment.NewLine;    //등록ID 

                sQueryCM = sQueryCM + "       C01UDAT = '" + DateTime.Now.ToString("yyyyMMdd") + "'," + Environment.NewLine;  //수정일자 
                sQueryCM = sQueryCM + "       C01UTIM = '" + DateTime.Now.ToString("HHmmss") + "'," + Environment.NewLine;    //수정시각 
                sQueryCM = sQueryCM + "       C01USAB = '' " + Environment.NewLine;    //수정ID 

                sQueryCM = sQueryCM + " where 1=1" + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsdt = ?" + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsno = ?" + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01gscd = ?" + Environment.NewLine;

                param = null;
                listParameter = new ArrayList();
                // Binding order must follow the WHERE clause: date, receipt number, code.
                param = new OdbcParameter("param1", OdbcType.VarChar, 8); param.Value = rsJSDT; listParameter.Add(param);
                param = new OdbcParameter("param2", OdbcType.Numeric, 5); param.Value = rsJSNO; listParameter.Add(param);
                param = new OdbcParameter("param3", OdbcType.VarChar, 5); param.Value = rsGSCD; listParameter.Add(param);
                
                iCount = clsOLEDB.ExecuteNonQuery(sQueryCM, listParameter);
                return iCount;
            }
            catch (Exception ex)
            {
                MessageBox.Show("fnGetOCSColumnInfo :" + ex.Message);
                return -1;
            }
            finally
            {
            }
        }

        // < 삭제 재 전송 > ///////////////////////////////////////
        public static DataTable fnGetChangeQuataliaJabsuNo(string rsJSDT1, string rsJSNO)
        {
            string sQueryCM = "";
            ArrayList listParameter = new ArrayList();   //동적 파라미터를 배열로 받음

            param = null;
            try
            {
                sQueryCM = " select trim(b.a02rst2)  ||  substring(VARCHAR_FORMAT(CURRENT TIMESTAMP, 'YYYY') , 3 , 2) || substring(a.a02rst2,7,1) || '0' || c01jsno as ReceiptNumber" + Environment.NewLine;
                sQueryCM = sQueryCM + " from SLDBLIB.gc01mp " + Environment.NewLine;
                sQueryCM = sQueryCM + "             inner join SLDBLIB.ga02dp  a" + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on a.a02gcod = 'HANM'" + Environment.NewLine;
                sQueryCM = sQueryCM + "                    and substr(a.a02rst2,1,5) = c01gscd  " + Environment.NewLine;
                sQueryCM = sQueryCM + "             inner join SLDBLIB.ga02dp  b" + Environment.NewLine;
                sQueryCM = sQueryCM + "                     on b.a02gcod = 'HAN1'" + Environment.NewLine;
                sQueryCM = sQueryCM + "                    and b.a02rst1= C01BSCD" + Environment.NewLine;
                sQueryCM = sQueryCM + " where 1=1" + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsdt = ? " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01jsno = ? " + Environment.NewLine;
                sQueryCM = sQueryCM + "   and c01stcd = '11344'  " + Environment.NewLine;

                param = new OdbcParameter("param1", OdbcType.VarChar, 8); param.Value = rsJSDT1; listParameter.Add(param);
                param = new OdbcParameter("param2", OdbcType.VarChar, 5); param.Value = rsJSNO; listParameter.Add(param);

                return clsOLEDB.DbExcute(sQueryCM, listParameter);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this error message is prefixed with this method's own
                // name.
                MessageBox.Show("fnGetChangeQuataliaJabsuNo :" + ex.Message);
                return new DataTable();
            }
            finally
            {
            }
        }
    }
}
