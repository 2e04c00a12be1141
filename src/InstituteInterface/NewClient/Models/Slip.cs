/*
 * Holds one record of receipt, patient and exam details as plain mutable properties, each reading
 * and writing its own private field with no checks, conversion or shared state, so any value,
 * including null, is stored and returned exactly as assigned and calls may come in any order.
 */
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;

namespace InstituteInterface.NewClient.Models
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so a new instance starts with Id at zero,
    /// ReceiptNumber at null and every string property null until set.
    /// </summary>
    public class Slip
    {
		private int _id;
        private string _receiptDate;
        private double? _receiptNumber;
        private string _salesOfficeName;
        private string _hospitalName;
        private string _patientName;
        private string _chartNumber;
        private string _residentRegistrationNumber;
        private string _sex;
        private string _age;
        private string _insuranceCode;
        private string _insuranceCodeDescription;
        private string _examCode;
        private string _examClassification;
        private string _salesRep;

		public int Id
        {
			get { return _id; }
            set { _id = value; }
        }
		public string ReceiptDate
        {
			get { return _receiptDate; }
			set { _receiptDate = value; }
		}
        /// <summary>
        /// Nullable, so null stays distinct from zero; a caller reading this must handle the
        /// missing case, for example by checking HasValue before using Value.
        /// </summary>
        public double? ReceiptNumber
        {
			get { return _receiptNumber; }
			set { _receiptNumber = value; }
		}
        public string SalesOfficeName
        {
			get { return _salesOfficeName; }
			set { _salesOfficeName = value; }
		}
        public string HospitalName
        {
			get { return _hospitalName; }
			set { _hospitalName = value; }
		}
        public string PatientName
        {
			get { return _patientName; }
			set { _patientName = value; }
		}
        public string ChartNumber
        {
			get { return _chartNumber; }
			set { _chartNumber = value; }
		}
        public string ResidentRegistrationNumber
        {
			get { return _residentRegistrationNumber; }
			set { _residentRegistrationNumber = value; }
		}
        public string Sex
        {
			get { return _sex; }
			set { _sex = value; }
		}
        /// <summary>
        /// Kept as text, so the class does no numeric parsing or range check on age.
        /// </summary>
        public string Age
        {
			get { return _age; }
			set { _age = value; }
		}
        public string InsuranceCode
        {
			get { return _insuranceCode; }
			set { _insuranceCode = value; }
		}
        public string InsuranceCodeDescription
        {
			get { return _insuranceCodeDescription; }
			set { _insuranceCodeDescription = value; }
		}
        public string ExamCode
        {
			get { return _examCode; }
			set { _examCode = value; }
		}
        public string ExamClassification
        {
			get { return _examClassification; }
			set { _examClassification = value; }
		}
        public string SalesRep
        {
			get { return _salesRep; }
			set { _salesRep = value; }
		}
    }
}
