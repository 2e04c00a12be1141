namespace JalleLor
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblJSNO = new System.Windows.Forms.Label();
            this.txtJSNO = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnReceive = new System.Windows.Forms.Button();
            this.btnResend = new System.Windows.Forms.Button();
            this.grdList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 16);
            this.lblDate.Size = new System.Drawing.Size(80, 20);
            this.lblDate.Text = "Receipt date";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(95, 12);
            this.dtpFrom.Size = new System.Drawing.Size(110, 21);
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(215, 12);
            this.dtpTo.Size = new System.Drawing.Size(110, 21);
            // 
            // lblJSNO
            // 
            this.lblJSNO.Location = new System.Drawing.Point(340, 16);
            this.lblJSNO.Size = new System.Drawing.Size(95, 20);
            this.lblJSNO.Text = "Receipt number";
            // 
            // txtJSNO
            // 
            this.txtJSNO.Location = new System.Drawing.Point(440, 12);
            this.txtJSNO.MaxLength = 5;
            this.txtJSNO.Size = new System.Drawing.Size(70, 21);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(525, 10);
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(605, 10);
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.Location = new System.Drawing.Point(685, 10);
            this.btnReceive.Size = new System.Drawing.Size(110, 25);
            this.btnReceive.Text = "Receive results";
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // btnResend
            // 
            this.btnResend.Location = new System.Drawing.Point(800, 10);
            this.btnResend.Size = new System.Drawing.Size(110, 25);
            this.btnResend.Text = "Delete && resend";
            this.btnResend.Click += new System.EventHandler(this.btnResend_Click);
            // 
            // grdList
            // 
            this.grdList.AllowUserToAddRows = false;
            this.grdList.AllowUserToDeleteRows = false;
            this.grdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdList.Location = new System.Drawing.Point(12, 45);
            this.grdList.ReadOnly = true;
            this.grdList.Size = new System.Drawing.Size(900, 400);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(924, 457);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.lblJSNO);
            this.Controls.Add(this.txtJSNO);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.btnResend);
            this.Controls.Add(this.grdList);
            this.Text = "JalleLor";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblJSNO;
        private System.Windows.Forms.TextBox txtJSNO;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnReceive;
        private System.Windows.Forms.Button btnResend;
        private System.Windows.Forms.DataGridView grdList;
    }
}
