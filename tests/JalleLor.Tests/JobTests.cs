/*
 * Runs frmMain's send, receive and delete-and-resend jobs end to end against the database and the
 * institute's service. Report writes the institute's report for a receipt into
 * stubs/institute/reports.json, and each test writes its reports before sending. The tests then
 * read results back through QuataliaClient and expect them to carry both the sent slip's fields
 * and the report's texts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using InstituteInterface.NewClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalleLor.Tests
{
    // The buttons' jobs, on both stand-ins.
    public class JobTests
    {
        [Fact]
        public void Send_GivesTheInstituteTheListedSlips()
        {
            Db.Receipt("19990201", "00061");
            Db.Receipt("19990201", "00062", "M");
            Report("00061", "1999P0061");
            Report("00062", "1999P0062");

            // A null table is refused before any HTTP call is made.
            Assert.Equal("No receipts to send: search first.", frmMain.fnSend(null));
            Assert.Equal("2 slip(s) sent.", frmMain.fnSend(frmMain_BIZ.fnGetOCSCJubsuInfo("19990201", "19990201", "")));
            // Results carry the sent slip's fields; they are ordered here because the test does
            // not rely on the service's order.
            var results = new QuataliaClient().GetResults("19990201", "19990201").OrderBy(r => r.ReceiptNumber).ToList();
            Assert.Equal(new[] { Db.ReceiptNumber("00061"), Db.ReceiptNumber("00062") }, results.Select(r => r.ReceiptNumber));
            // Receipt 00061 (F) arrives as 2 and 00062 (M) arrives as 1.
            Assert.Equal(new[] { "2", "1" }, results.Select(r => r.Sex));
            Assert.Equal("C00062", results[1].ChartNumber);
            Assert.Equal("1999-02-01", results[1].ReceiptDate);
            Assert.Equal(Db.ExamCode, results[1].ExamCode);
        }

        [Fact]
        public void Receive_SavesEachResultOnce()
        {
            Db.Receipt("19990202", "00071");
            Report("00071", "1999P0071");
            frmMain.fnSend(frmMain_BIZ.fnGetOCSCJubsuInfo("19990202", "19990202", ""));

            Assert.Equal("Results saved: 1, skipped: 0, failed: 0.", frmMain.fnReceive("19990202", "19990202"));
            DataRow row = Db.Query("select c26jsdt, c26jsno, c26gscd, c26yyyy, c26bscd from sldblib.gc26mp where c26jjno = ?", "1999P0071").Rows[0];
            // The GC26MP row links the pathology number to the receipt date and number, the exam
            // code from gc01mp, the year (the date's first four characters) and the office code.
            Assert.Equal(new object[] { "19990202", "00071", "TA001", "1999", "TB1" }, row.ItemArray);
            DataTable dtLines = Db.Query("select c29text from sldblib.gc29mp where c29jjno = ? order by c29seqq", "1999P0071");
            // 'Gross 1\r\nGross 2' splits into two lines, followed by Micro and Dx, giving four
            // lines in order.
            Assert.Equal(new[] { "Gross 1", "Gross 2", "Micro", "Dx" }, FrmMainBizTests.Column(dtLines, "c29text", 0));
            Assert.Equal("Y", Db.Query("select c01dfyn from sldblib.gc01mp where c01jsdt = ?", "19990202").Rows[0][0]);

            // The second receive finds C01DFYN 'Y' and skips the result, so nothing is saved
            // twice.
            Assert.Equal("Results saved: 0, skipped: 1, failed: 0.", frmMain.fnReceive("19990202", "19990202"));
        }

        [Fact]
        public void DeleteAndResend_SendsTheReceiptAgain()
        {
            Db.Receipt("19990203", "00081");
            Db.Receipt("19990203", "00082");
            Report("00081", "1999P0081");
            // Only 00081 is sent; 00082 never reaches the institute.
            frmMain.fnSend(frmMain_BIZ.fnGetOCSCJubsuInfo("19990203", "19990203", "00081"));

            Assert.Equal("1 slip(s) sent.", frmMain.fnDeleteResend("19990203", "00081"));
            // After the delete and resend, the institute holds a single result for that date.
            Assert.Equal(Db.ReceiptNumber("00081"), Assert.Single(new QuataliaClient().GetResults("19990203", "19990203")).ReceiptNumber);
            // 00082 was never sent, so the delete's failure status throws straight out of
            // fnDeleteResend, which does not catch it the way fnShow does.
            Assert.Throws<HttpRequestException>(() => frmMain.fnDeleteResend("19990203", "00082"));
            Assert.Equal("Enter the receipt number to delete and resend.", frmMain.fnDeleteResend("19990203", ""));
        }

        // the institute's report for a receipt, in the stand-in's reports.json
        private static void Report(string rsJSNO, string rsPathology)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries to the first folder that holds stubs; if no such
            // folder exists, Parent reaches null and the loop throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            string sPath = Path.Combine(dir.FullName, "stubs", "institute", "reports.json");
            JArray reports = File.Exists(sPath) ? JArray.Parse(File.ReadAllText(sPath)) : new JArray();
            // ToList copies the matches first, because removing tokens while enumerating the array
            // would fail.
            foreach (JToken old in reports.Where(r => (string)r["ReceiptNumber"] == Db.ReceiptNumber(rsJSNO)).ToList())
            {
                old.Remove();
            }
            // Gross holds a CRLF so the test also covers the CR removal and line split in
            // fnReceive.
            reports.Add(JObject.FromObject(new { ReceiptNumber = Db.ReceiptNumber(rsJSNO), PahologyNumber = rsPathology, Gross = "Gross 1\r\nGross 2", Micro = "Micro", Dx = "Dx", Sign = "Dr. Test" }));
            File.WriteAllText(sPath, reports.ToString());
        }
    }
}
