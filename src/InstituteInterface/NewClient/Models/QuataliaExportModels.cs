/*
 * Holds data shapes for exported diagnosis results. DxResult is one flat record of an Id and text
 * fields. ResultSet<T> wraps a list of any record type under Value. Neither type contains any
 * logic.
 */
using System.Collections.Generic;

namespace InstituteInterface.NewClient.Models
{
    /// <summary>
    /// [garvenix]
    /// </summary>
    public class DxResult
    {
        public int Id { get; set; }
        public string ReceiptDate { get; set; }
        public string ReportedDate { get; set; }
        public string ReceiptNumber { get; set; }
        public string HospitalName { get; set; }
        public string PatientName { get; set; }
        public string ChartNumber { get; set; }
        public string ResidentRegistrationNumber { get; set; }
        public string Sex { get; set; }
        public string Age { get; set; }
        public string InsuranceCode { get; set; }
        public string ExamCode { get; set; }
        public string InsuranceCodeDescription { get; set; }
        public string SalesOfficeCode { get; set; }
        public string PahologyNumber { get; set; }
        public string Gross { get; set; }
        public string Micro { get; set; }
        public string Dx { get; set; }
        public string Sign { get; set; }
        public string SalesRep { get; set; }
        public string ExportedTime { get; set; }
    }

    /// <summary>
    /// Generic envelope whose only content is the Value list. It is never initialised here, so a
    /// new instance holds null until Value is assigned.
    /// </summary>
    public class ResultSet<T>
    {
        public List<T> Value { get; set; }
    }

}
