/*
 * Checks frmMain_BIZ's queries and writes against the database, with each test seeding its own
 * 1999 rows through Db. The assembly attribute turns off parallel runs, because all tests share
 * one database and one institute service. Column flattens one column into trimmed strings for
 * comparison.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalleLor.Tests
{
    public class FrmMainBizTests
    {
        [Fact]
        public void Search_ListsTheRangeOrOneReceipt()
        {
            Db.Receipt("19990101", "00011", "M");
            Db.Receipt("19990102", "00012", "F");
            Db.Receipt("19990102", "00013", " ");
            // Its status code 11000 differs from the default 11344, and that keeps this receipt
            // out of the search.
            Db.Receipt("19990102", "00014", "F", "11000");

            DataTable dtAll = frmMain_BIZ.fnGetOCSCJubsuInfo("19990101", "19990102", "");
            // Sorted here because the test does not rely on the order the search returns.
            dtAll.DefaultView.Sort = "ReceiptNumber";
            dtAll = dtAll.DefaultView.ToTable();
            // Only the last five characters are compared, because the full number contains the
            // current year.
            Assert.Equal(new[] { "00011", "00012", "00013" }, Column(dtAll, "ReceiptNumber", 5));
            // The search maps sex M to 1, F to 2 and blank to 3.
            Assert.Equal(new[] { "1", "2", "3" }, Column(dtAll, "Sex", 0));

            DataTable dtOne = frmMain_BIZ.fnGetOCSCJubsuInfo("19990101", "19990102", "00012");
            DataRow row = Assert.Single(dtOne.Rows.Cast<DataRow>());
            // The search returns the date as yyyy-MM-dd text, not the stored yyyyMMdd.
            Assert.Equal("1999-01-02", row["ReceiptDate"]);
            Assert.Equal(Db.ReceiptNumber("00012"), row["ReceiptNumber"]);
            Assert.Equal("C00012", row["ChartNumber"]);
            Assert.Equal("Test clinic", row["HospitalName"]);
        }

        [Fact]
        public void FnGetJubsuInfo_FindsTheReceiptByDateNumberAndExamCode()
        {
            Db.Receipt("19990103", "00021");

            DataRow row = Assert.Single(frmMain_BIZ.fnGetJubsuInfo("19990103", "00021", Db.ExamCode).Rows.Cast<DataRow>());
            Assert.Equal("TA001", row["C01GSCD"]);
            Assert.Equal("N", row["C01DFYN"]);
            Assert.Equal("TB1", row["B01BSCD"]);
            // A different exam code or a different date finds nothing, so the lookup needs all
            // three keys.
            Assert.Empty(frmMain_BIZ.fnGetJubsuInfo("19990103", "00021", "P001").Rows);
            Assert.Empty(frmMain_BIZ.fnGetJubsuInfo("19990104", "00021", Db.ExamCode).Rows);
        }

        [Fact]
        public void SavingAResult_ReplacesTheOlderRows()
        {
            Assert.Equal(1, frmMain_BIZ.delete_InsertGC26MP("1999S0031", "19990105", "00031", "TA001", "1999", "TB1"));
            // The second call also returns 1 and the count stays at 1, so each save removes the
            // older row first.
            Assert.Equal(1, frmMain_BIZ.delete_InsertGC26MP("1999S0031", "19990105", "00031", "TA001", "1999", "TB1"));
            Assert.Equal("1", Db.Query("select count(*) from sldblib.gc26mp where c26jjno = ?", "1999S0031").Rows[0][0].ToString());

            frmMain_BIZ.delete_InsertGC29MP("1999S0031", new[] { "old 1", "old 2", "old 3" });
            // Two lines replace three: the third old line must be gone and the sequence must
            // restart at 1.
            frmMain_BIZ.delete_InsertGC29MP("1999S0031", new[] { "gross", "dx" });
            DataTable dtLines = Db.Query("select c29seqq, c29text from sldblib.gc29mp where c29jjno = ? order by c29seqq", "1999S0031");
            Assert.Equal(new[] { "1", "2" }, Column(dtLines, "c29seqq", 0));
            Assert.Equal(new[] { "gross", "dx" }, Column(dtLines, "c29text", 0));
        }

        [Fact]
        public void UpdateGC01MP_MarksTheReceiptAndKeepsR2()
        {
            Db.Receipt("19990106", "00041");
            Db.Receipt("19990106", "00042", rsTYNO: "R2");

            Assert.Equal(1, frmMain_BIZ.updateGC01MP("19990106", "00041", "TA001"));
            Assert.Equal(1, frmMain_BIZ.updateGC01MP("19990106", "00042", "TA001"));
            DataTable dt = Db.Query("select c01dfyn, c01tyno from sldblib.gc01mp where c01jsdt = ? order by c01jsno", "19990106");
            Assert.Equal(new[] { "Y", "Y" }, Column(dt, "c01dfyn", 0));
            // A receipt with no type code gets R1, while an existing R2 is kept.
            Assert.Equal(new[] { "R1", "R2" }, Column(dt, "c01tyno", 0));
        }

        [Fact]
        public void FnGetChangeQuataliaJabsuNo_GivesTheNumberOfTheList()
        {
            Db.Receipt("19990107", "00051");

            // The delete must use the same number the search lists, the one the institute
            // received.
            Assert.Equal(frmMain_BIZ.fnGetOCSCJubsuInfo("19990107", "19990107", "00051").Rows[0]["ReceiptNumber"],
                frmMain_BIZ.fnGetChangeQuataliaJabsuNo("19990107", "00051").Rows[0]["ReceiptNumber"]);
        }

        // the column's values in row order, each cut to its last iLast characters (0: whole)
        internal static string[] Column(DataTable rdt, string rsColumn, int iLast)
        {
            // Trim removes padding, and iLast 5 turns 73247000011 into 00011; a value shorter than
            // iLast throws.
            return rdt.Rows.Cast<DataRow>().Select(row => row[rsColumn].ToString().Trim())
                .Select(s => iLast == 0 ? s : s.Substring(s.Length - iLast)).ToArray();
        }
    }
}
