namespace ALTENIX.PL.Subcontractor
{
    partial class frmExtrarctSerachOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExtrarctSerachOptions));
            this.txtContractID = new System.Windows.Forms.TextBox();
            this.btnSearchContractor = new System.Windows.Forms.Button();
            this.txtContractName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPrj = new System.Windows.Forms.TextBox();
            this.btnSearchPrj = new System.Windows.Forms.Button();
            this.DtpSpFrom = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.DtpSpTo = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.txtContNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMonth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtExtractNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSubExtractNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.btnSearchCostCenter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtContractID
            // 
            this.txtContractID.BackColor = System.Drawing.Color.White;
            this.txtContractID.Location = new System.Drawing.Point(43, 31);
            this.txtContractID.Name = "txtContractID";
            this.txtContractID.Size = new System.Drawing.Size(159, 25);
            this.txtContractID.TabIndex = 78;
            this.txtContractID.Leave += new System.EventHandler(this.txtExistContractID_Leave);
            // 
            // btnSearchContractor
            // 
            this.btnSearchContractor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchContractor.BackgroundImage")));
            this.btnSearchContractor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchContractor.Location = new System.Drawing.Point(10, 31);
            this.btnSearchContractor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchContractor.Name = "btnSearchContractor";
            this.btnSearchContractor.Size = new System.Drawing.Size(27, 25);
            this.btnSearchContractor.TabIndex = 81;
            this.btnSearchContractor.TabStop = false;
            this.btnSearchContractor.UseVisualStyleBackColor = true;
            this.btnSearchContractor.Click += new System.EventHandler(this.btnSearchContractor_Click);
            // 
            // txtContractName
            // 
            this.txtContractName.BackColor = System.Drawing.Color.White;
            this.txtContractName.Location = new System.Drawing.Point(202, 31);
            this.txtContractName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtContractName.Name = "txtContractName";
            this.txtContractName.ReadOnly = true;
            this.txtContractName.Size = new System.Drawing.Size(413, 25);
            this.txtContractName.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 17);
            this.label1.TabIndex = 80;
            this.label1.Text = "حساب مقاول الباطن";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 84;
            this.label3.Text = "المشروع";
            // 
            // txtPrj
            // 
            this.txtPrj.BackColor = System.Drawing.Color.White;
            this.txtPrj.Location = new System.Drawing.Point(43, 82);
            this.txtPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPrj.Name = "txtPrj";
            this.txtPrj.Size = new System.Drawing.Size(572, 25);
            this.txtPrj.TabIndex = 82;
            // 
            // btnSearchPrj
            // 
            this.btnSearchPrj.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchPrj.BackgroundImage")));
            this.btnSearchPrj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchPrj.Location = new System.Drawing.Point(10, 82);
            this.btnSearchPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchPrj.Name = "btnSearchPrj";
            this.btnSearchPrj.Size = new System.Drawing.Size(27, 25);
            this.btnSearchPrj.TabIndex = 83;
            this.btnSearchPrj.TabStop = false;
            this.btnSearchPrj.UseVisualStyleBackColor = true;
            this.btnSearchPrj.Click += new System.EventHandler(this.btnSearchPrj_Click);
            // 
            // DtpSpFrom
            // 
            this.DtpSpFrom.DateFormat = "dd/MM/yyyy";
            this.DtpSpFrom.Enabled = false;
            this.DtpSpFrom.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpSpFrom.Location = new System.Drawing.Point(10, 187);
            this.DtpSpFrom.Margin = new System.Windows.Forms.Padding(4);
            this.DtpSpFrom.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpSpFrom.MinDate = new System.DateTime(((long)(0)));
            this.DtpSpFrom.Name = "DtpSpFrom";
            this.DtpSpFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpSpFrom.SelectionLength = 0;
            this.DtpSpFrom.SelectionStart = 0;
            this.DtpSpFrom.Size = new System.Drawing.Size(111, 23);
            this.DtpSpFrom.TabIndex = 85;
            this.DtpSpFrom.TimeFormat = "";
            this.DtpSpFrom.Value = new System.DateTime(((long)(0)));
            // 
            // DtpSpTo
            // 
            this.DtpSpTo.DateFormat = "dd/MM/yyyy";
            this.DtpSpTo.Enabled = false;
            this.DtpSpTo.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpSpTo.Location = new System.Drawing.Point(10, 218);
            this.DtpSpTo.Margin = new System.Windows.Forms.Padding(4);
            this.DtpSpTo.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpSpTo.MinDate = new System.DateTime(((long)(0)));
            this.DtpSpTo.Name = "DtpSpTo";
            this.DtpSpTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpSpTo.SelectionLength = 0;
            this.DtpSpTo.SelectionStart = 0;
            this.DtpSpTo.Size = new System.Drawing.Size(111, 23);
            this.DtpSpTo.TabIndex = 86;
            this.DtpSpTo.TimeFormat = "";
            this.DtpSpTo.Value = new System.DateTime(((long)(0)));
            // 
            // chkPeriod
            // 
            this.chkPeriod.AutoSize = true;
            this.chkPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPeriod.Location = new System.Drawing.Point(10, 163);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(47, 21);
            this.chkPeriod.TabIndex = 95;
            this.chkPeriod.Text = "فترة";
            this.chkPeriod.UseVisualStyleBackColor = true;
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDate.Location = new System.Drawing.Point(129, 163);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(53, 21);
            this.chkDate.TabIndex = 97;
            this.chkDate.Text = "تاريخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged_1);
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Enabled = false;
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(129, 187);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 96;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // txtContNo
            // 
            this.txtContNo.BackColor = System.Drawing.Color.White;
            this.txtContNo.Location = new System.Drawing.Point(301, 185);
            this.txtContNo.Name = "txtContNo";
            this.txtContNo.Size = new System.Drawing.Size(114, 25);
            this.txtContNo.TabIndex = 98;
            this.txtContNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 17);
            this.label2.TabIndex = 99;
            this.label2.Text = "رقم العقد";
            // 
            // txtMonth
            // 
            this.txtMonth.BackColor = System.Drawing.Color.White;
            this.txtMonth.Location = new System.Drawing.Point(301, 218);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(114, 25);
            this.txtMonth.TabIndex = 100;
            this.txtMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMonth.Leave += new System.EventHandler(this.txtMonth_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(255, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 17);
            this.label4.TabIndex = 101;
            this.label4.Text = "الشهر";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(355, 274);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 39);
            this.btnCancel.TabIndex = 112;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(156, 274);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(115, 39);
            this.btnOk.TabIndex = 111;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtExtractNo
            // 
            this.txtExtractNo.BackColor = System.Drawing.Color.White;
            this.txtExtractNo.Location = new System.Drawing.Point(500, 183);
            this.txtExtractNo.Name = "txtExtractNo";
            this.txtExtractNo.Size = new System.Drawing.Size(114, 25);
            this.txtExtractNo.TabIndex = 113;
            this.txtExtractNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(442, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 17);
            this.label5.TabIndex = 114;
            this.label5.Text = "رقم السند";
            // 
            // txtSubExtractNo
            // 
            this.txtSubExtractNo.BackColor = System.Drawing.Color.White;
            this.txtSubExtractNo.Location = new System.Drawing.Point(501, 219);
            this.txtSubExtractNo.Name = "txtSubExtractNo";
            this.txtSubExtractNo.Size = new System.Drawing.Size(114, 25);
            this.txtSubExtractNo.TabIndex = 115;
            this.txtSubExtractNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(416, 225);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 17);
            this.label6.TabIndex = 116;
            this.label6.Text = "رقم المستخلص";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 17);
            this.label11.TabIndex = 478;
            this.label11.Text = "مركز الكلفة";
            // 
            // txtCostID
            // 
            this.txtCostID.BackColor = System.Drawing.Color.White;
            this.txtCostID.Location = new System.Drawing.Point(43, 133);
            this.txtCostID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Size = new System.Drawing.Size(159, 25);
            this.txtCostID.TabIndex = 475;
            this.txtCostID.Leave += new System.EventHandler(this.txtCostID_Leave);
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.White;
            this.txtCostName.Location = new System.Drawing.Point(202, 133);
            this.txtCostName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(413, 25);
            this.txtCostName.TabIndex = 476;
            this.txtCostName.TabStop = false;
            // 
            // btnSearchCostCenter
            // 
            this.btnSearchCostCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchCostCenter.BackgroundImage")));
            this.btnSearchCostCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchCostCenter.Location = new System.Drawing.Point(12, 134);
            this.btnSearchCostCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchCostCenter.Name = "btnSearchCostCenter";
            this.btnSearchCostCenter.Size = new System.Drawing.Size(27, 24);
            this.btnSearchCostCenter.TabIndex = 477;
            this.btnSearchCostCenter.TabStop = false;
            this.btnSearchCostCenter.UseVisualStyleBackColor = true;
            this.btnSearchCostCenter.Click += new System.EventHandler(this.btnSearchCostCenter_Click);
            // 
            // frmExtrarctSerachOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 325);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtCostID);
            this.Controls.Add(this.txtCostName);
            this.Controls.Add(this.btnSearchCostCenter);
            this.Controls.Add(this.txtSubExtractNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtExtractNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtMonth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtContNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.chkPeriod);
            this.Controls.Add(this.DtpSpTo);
            this.Controls.Add(this.DtpSpFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPrj);
            this.Controls.Add(this.btnSearchPrj);
            this.Controls.Add(this.txtContractID);
            this.Controls.Add(this.btnSearchContractor);
            this.Controls.Add(this.txtContractName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExtrarctSerachOptions";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmConExtrarctSerachOptions_Load);
            this.Shown += new System.EventHandler(this.frmConExtrarctSerachOptions_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConExtrarctSerachOptions_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtContractID;
        private System.Windows.Forms.Button btnSearchContractor;
        public System.Windows.Forms.TextBox txtContractName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtPrj;
        private System.Windows.Forms.Button btnSearchPrj;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpSpFrom;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpSpTo;
        public System.Windows.Forms.CheckBox chkPeriod;
        public System.Windows.Forms.CheckBox chkDate;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        public System.Windows.Forms.TextBox txtContNo;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtMonth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox txtExtractNo;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtSubExtractNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnSearchCostCenter;
        public System.Windows.Forms.TextBox txtCostID;
    }
}
