/*
 * Seeds the database the tested code reads and runs SQL through clsOLEDB with positional string
 * parameters. The static constructor runs once, before any member is first used. It clears the
 * 1999 rows and re-creates the lookup rows for exam code, office, clinic and rep. Receipt then
 * adds a receipt with its patient row, and ReceiptNumber builds the number the institute sees.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Text;
using CommonDP;

namespace JalleLor.Tests
{
    // Rows of the tests' own, on 1999 dates that data.sql does not use; the first use removes those of an earlier run.
    static class Db
    {
        public const string ExamCode = "T01";

        static Db()
        {
            // Each string names a table and its key column, so one statement shape with like
            // '1999%' clears all four tables; gc29mp is keyed by c29jjno, which the tests start
            // with 1999.
            foreach (string sTable in new[] { "gc01mp where c01jsdt", "gb01mp where b01jsdt", "gc26mp where c26jsdt", "gc29mp where c29jjno" })
            {
                Exec("delete from sldblib." + sTable + " like '1999%'");
            }
            // Deleting first keeps the insert from adding duplicate lookup rows when the tests run
            // again.
            Exec("delete from sldblib.ga02dp where a02mcod = ? or a02rst1 = 'TB1'", ExamCode);
            Exec("insert into sldblib.ga02dp values ('HANM', ?, 'TI1', 'TA0011700', 'Biopsy', 'Tissue'), ('HAN1', '', 'TB1', '73', 'Test office', '')", ExamCode);
            Exec("delete from sldblib.accusl10 where accucd = 'TH1'");
            Exec("insert into sldblib.accusl10 values ('TH1', 'Test clinic')");
            Exec("delete from sldblib.aksawp where aksano = 'TS1'");
            Exec("insert into sldblib.aksawp values ('K', 'TS1', 'Test rep')");
        }

        public static void Receipt(string rsJSDT, string rsJSNO, string rsSex = "F", string rsSTCD = "11344", string rsTYNO = null)
        {
            Exec("insert into sldblib.gc01mp (c01jsdt, c01jsno, c01gscd, c01bscd, c01cucd, c01sano, c01stcd, c01dfyn, c01tyno) values (?, ?, 'TA001', 'TB1', 'TH1', 'TS1', ?, 'N', ?)", rsJSDT, rsJSNO, rsSTCD, rsTYNO);
            // The chart number is stored as Base64 of 'C' plus the receipt number; the search
            // gives it back as, for example, C00012.
            Exec("insert into sldblib.gb01mp values (?, ?, 'Patient', ?, '800101', '2000000', ?, '46', 'TB1')", rsJSDT, rsJSNO, Convert.ToBase64String(Encoding.UTF8.GetBytes("C" + rsJSNO)), rsSex);
        }

        // The receipt number the institute gets: HAN1 code, the year's last two digits, HANM character 7, '0', receipt number.
        public static string ReceiptNumber(string rsJSNO)
        {
            // For example, receipt 00081 when yy is 24 gives 73247000081.
            return "73" + DateTime.Now.ToString("yy") + "70" + rsJSNO;
        }

        public static DataTable Query(string rsQuery, params string[] rsValues)
        {
            return clsOLEDB.DbExcute(rsQuery, Parameters(rsValues));
        }

        public static int Exec(string rsQuery, params string[] rsValues)
        {
            return clsOLEDB.ExecuteNonQuery(rsQuery, Parameters(rsValues));
        }

        private static ArrayList Parameters(string[] rsValues)
        {
            ArrayList listParameter = new ArrayList();
            foreach (string sValue in rsValues)
            {
                // A null becomes DBNull.Value so the column gets SQL NULL; every parameter shares
                // the name p, because binding goes by order.
                listParameter.Add(new OdbcParameter("p", OdbcType.VarChar) { Value = (object)sValue ?? DBNull.Value });
            }
            return listParameter;
        }
    }
}
