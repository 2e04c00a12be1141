/*
 * Handles the window's four buttons. Search fills the grid with the receipts of the date range, or
 * with one receipt when a number is given. Send, Receive and Delete-and-resend each run a job that
 * returns a message. fnShow wraps each job and shows either its text or the innermost exception's
 * message. The jobs are public static, so they run without the window, with frmMain_BIZ for the
 * database and QuataliaClient for the institute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using InstituteInterface.NewClient;
using InstituteInterface.NewClient.Models;
using Newtonsoft.Json;

namespace JalleLor
{
    partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        // < 조회 > ///////////////////////////////////////
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Dates go as yyyyMMdd text; an empty receipt number lists the whole range.
            grdList.DataSource = frmMain_BIZ.fnGetOCSCJubsuInfo(dtpFrom.Value.ToString("yyyyMMdd"), dtpTo.Value.ToString("yyyyMMdd"), txtJSNO.Text.Trim());
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Sends whatever the grid holds; before any search DataSource is null, and fnSend
            // reports that case.
            fnShow(() => fnSend(grdList.DataSource as DataTable));
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            fnShow(() => fnReceive(dtpFrom.Value.ToString("yyyyMMdd"), dtpTo.Value.ToString("yyyyMMdd")));
        }

        private void btnResend_Click(object sender, EventArgs e)
        {
            // Only the From date is used as the receipt date; the To date plays no part here.
            fnShow(() => fnDeleteResend(dtpFrom.Value.ToString("yyyyMMdd"), txtJSNO.Text.Trim()));
        }

        private static void fnShow(Func<string> rfnJob)
        {
            try
            {
                MessageBox.Show(rfnJob());
            }
            catch (Exception ex)
            {
                // GetBaseException reaches the innermost exception, such as the one inside an
                // AggregateException raised by a task's Result.
                MessageBox.Show(ex.GetBaseException().Message);
            }
        }

        // < 의뢰지 전송 : 조회 결과의 컬럼명이 Slip 의 속성명 > ///////////////////////////////////////
        public static string fnSend(DataTable rdtList)
        {
            if (rdtList == null || rdtList.Rows.Count == 0)
            {
                return "No receipts to send: search first.";
            }
            // Round-trips through JSON: the table serializes as an array of row objects keyed by
            // column name, so each column fills the Slip property of that name, and columns with
            // no matching property are dropped.
            List<Slip> listSlip = JsonConvert.DeserializeObject<List<Slip>>(JsonConvert.SerializeObject(rdtList));
            new QuataliaClient().SendSlips(listSlip);
            return listSlip.Count + " slip(s) sent.";
        }

        // < 결과 수신 , 저장 > ///////////////////////////////////////
        public static string fnReceive(string rsFrom, string rsTo)
        {
            int iSaved = 0, iSkipped = 0, iFailed = 0;
            foreach (DxResult result in new QuataliaClient().GetResults(rsFrom, rsTo))
            {
                // For example, 1999-02-02 becomes 19990202, the local receipt date.
                string sJSDT = result.ReceiptDate.Replace("-", "");
                // The last five characters are the local receipt number; for example, 73247000071
                // gives 00071. A number shorter than five characters throws.
                string sJSNO = result.ReceiptNumber.Substring(result.ReceiptNumber.Length - 5);
                DataTable dt1Output = frmMain_BIZ.fnGetJubsuInfo(sJSDT, sJSNO, result.ExamCode);
                // a receipt that is not found, or whose result is saved already (C01DFYN 'Y'), is skipped
                if (dt1Output.Rows.Count == 0 || dt1Output.Rows[0]["C01DFYN"].ToString() == "Y")
                {
                    iSkipped++;
                    continue;
                }
                string sGSCD = dt1Output.Rows[0]["C01GSCD"].ToString();
                // Joins the gross, micro and diagnosis texts into one list of lines with CR
                // removed; 'Gross 1\r\nGross 2', 'Micro' and 'Dx' give four lines.
                string[] sRTxt = (result.Gross + "\n" + result.Micro + "\n" + result.Dx).Replace("\r", "").Split('\n');
                // the receipt is marked only when both of its rows are saved
                if (frmMain_BIZ.delete_InsertGC26MP(result.PahologyNumber, sJSDT, sJSNO, sGSCD, sJSDT.Substring(0, 4), dt1Output.Rows[0]["B01BSCD"].ToString()) > 0
                    && frmMain_BIZ.delete_InsertGC29MP(result.PahologyNumber, sRTxt) > 0
                    && frmMain_BIZ.updateGC01MP(sJSDT, sJSNO, sGSCD) > 0)
                {
                    iSaved++;
                }
                else
                {
                    // && stops at the first step that returns 0, and rows written before it stay
                    // in place; C01DFYN is not set to 'Y', so a later Receive tries the receipt
                    // again.
                    iFailed++;
                }
            }
            return "Results saved: " + iSaved + ", skipped: " + iSkipped + ", failed: " + iFailed + ".";
        }

        // < 삭제 재 전송 > ///////////////////////////////////////
        public static string fnDeleteResend(string rsJSDT, string rsJSNO)
        {
            // Only an empty number is refused; the text box already caps it at five characters.
            if (rsJSNO == "")
            {
                return "Enter the receipt number to delete and resend.";
            }
            // Reads the receipt number the institute holds for this receipt, the same one the
            // search lists.
            DataTable dt1Output = frmMain_BIZ.fnGetChangeQuataliaJabsuNo(rsJSDT, rsJSNO);
            if (dt1Output.Rows.Count == 0)
            {
                return "Receipt " + rsJSNO + " of " + rsJSDT + " is not found.";
            }
            // The deletion runs first, and a failure status throws before anything is resent.
            new QuataliaClient().DeleteSlip(dt1Output.Rows[0]["ReceiptNumber"].ToString());
            // With From and To both set to the receipt date plus the one number, the search
            // returns this receipt alone, and fnSend posts it again.
            return fnSend(frmMain_BIZ.fnGetOCSCJubsuInfo(rsJSDT, rsJSDT, rsJSNO));
        }
    }
}
