namespace ALTENIX.PL.Account
{
    partial class frmInsertPrjOutlay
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsertPrjOutlay));
            this.label4 = new System.Windows.Forms.Label();
            this.txtAccID1 = new System.Windows.Forms.TextBox();
            this.txtAccName1 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.btnViewEntry = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGenerateEntry = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DtpSpTo = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.DtpSpFrom = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBookNo = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 173);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(276, 17);
            this.label4.TabIndex = 212;
            this.label4.Text = "حـ/نصيب المشاريع من المصاريف العمومية والأهلاكات";
            // 
            // txtAccID1
            // 
            this.txtAccID1.BackColor = System.Drawing.Color.White;
            this.txtAccID1.Enabled = false;
            this.txtAccID1.Location = new System.Drawing.Point(250, 169);
            this.txtAccID1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID1.Name = "txtAccID1";
            this.txtAccID1.Size = new System.Drawing.Size(134, 25);
            this.txtAccID1.TabIndex = 209;
            // 
            // txtAccName1
            // 
            this.txtAccName1.BackColor = System.Drawing.Color.White;
            this.txtAccName1.Location = new System.Drawing.Point(4, 168);
            this.txtAccName1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName1.Name = "txtAccName1";
            this.txtAccName1.ReadOnly = true;
            this.txtAccName1.Size = new System.Drawing.Size(240, 25);
            this.txtAccName1.TabIndex = 210;
            this.txtAccName1.TabStop = false;
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch2.Location = new System.Drawing.Point(677, 169);
            this.btnSearch2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(27, 24);
            this.btnSearch2.TabIndex = 211;
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // btnViewEntry
            // 
            this.btnViewEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnViewEntry.BackgroundImage")));
            this.btnViewEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnViewEntry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnViewEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnViewEntry.Location = new System.Drawing.Point(350, 256);
            this.btnViewEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewEntry.Name = "btnViewEntry";
            this.btnViewEntry.Size = new System.Drawing.Size(115, 31);
            this.btnViewEntry.TabIndex = 227;
            this.btnViewEntry.TabStop = false;
            this.btnViewEntry.Text = "عرض القيد";
            this.btnViewEntry.UseVisualStyleBackColor = true;
            this.btnViewEntry.Click += new System.EventHandler(this.btnViewEntry_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(477, 256);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 226;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGenerateEntry
            // 
            this.btnGenerateEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGenerateEntry.BackgroundImage")));
            this.btnGenerateEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGenerateEntry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGenerateEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGenerateEntry.Location = new System.Drawing.Point(224, 256);
            this.btnGenerateEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGenerateEntry.Name = "btnGenerateEntry";
            this.btnGenerateEntry.Size = new System.Drawing.Size(115, 31);
            this.btnGenerateEntry.TabIndex = 225;
            this.btnGenerateEntry.TabStop = false;
            this.btnGenerateEntry.Text = "توليد القيد";
            this.btnGenerateEntry.UseVisualStyleBackColor = true;
            this.btnGenerateEntry.Click += new System.EventHandler(this.btnGenerateEntry_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(285, 17);
            this.label1.TabIndex = 224;
            this.label1.Text = "كلفة نصيب المشروع من المصاريف العمومية والأهلاكات";
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch3.Location = new System.Drawing.Point(677, 206);
            this.btnSearch3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(27, 24);
            this.btnSearch3.TabIndex = 207;
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // txtCostID
            // 
            this.txtCostID.BackColor = System.Drawing.Color.White;
            this.txtCostID.Enabled = false;
            this.txtCostID.Location = new System.Drawing.Point(250, 205);
            this.txtCostID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Size = new System.Drawing.Size(134, 25);
            this.txtCostID.TabIndex = 222;
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.White;
            this.txtCostName.Location = new System.Drawing.Point(4, 204);
            this.txtCostName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(240, 25);
            this.txtCostName.TabIndex = 223;
            this.txtCostName.TabStop = false;
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Location = new System.Drawing.Point(4, 135);
            this.txtAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new System.Drawing.Size(240, 25);
            this.txtAccName.TabIndex = 220;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Enabled = false;
            this.txtAccID.Location = new System.Drawing.Point(250, 136);
            this.txtAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(134, 25);
            this.txtAccID.TabIndex = 219;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(503, 139);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(171, 17);
            this.label15.TabIndex = 221;
            this.label15.Text = "حـ/المصاريف العمومية و الأدارية";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(677, 135);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 24);
            this.btnSearch.TabIndex = 203;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(72, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 218;
            this.label3.Text = "بيان القيد";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Location = new System.Drawing.Point(150, 102);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(609, 25);
            this.txtRemarks.TabIndex = 217;
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(150, 72);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 215;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 216;
            this.label2.Text = "تاريخ القيد";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(72, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 213;
            this.label5.Text = "دفتر سند القيد";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.DtpSpTo);
            this.panel1.Controls.Add(this.DtpSpFrom);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtCostID);
            this.panel1.Controls.Add(this.txtCostName);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtAccName);
            this.panel1.Controls.Add(this.txtAccID);
            this.panel1.Controls.Add(this.txtAccID1);
            this.panel1.Controls.Add(this.txtAccName1);
            this.panel1.Controls.Add(this.btnSearch2);
            this.panel1.Controls.Add(this.btnSearch3);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(52, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 239);
            this.panel1.TabIndex = 228;
            // 
            // DtpSpTo
            // 
            this.DtpSpTo.DateFormat = "dd/MM/yyyy";
            this.DtpSpTo.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.DtpSpTo.Location = new System.Drawing.Point(323, 60);
            this.DtpSpTo.Margin = new System.Windows.Forms.Padding(4);
            this.DtpSpTo.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpSpTo.MinDate = new System.DateTime(((long)(0)));
            this.DtpSpTo.Name = "DtpSpTo";
            this.DtpSpTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpSpTo.SelectionLength = 0;
            this.DtpSpTo.SelectionStart = 0;
            this.DtpSpTo.Size = new System.Drawing.Size(131, 22);
            this.DtpSpTo.TabIndex = 217;
            this.DtpSpTo.TimeFormat = "";
            this.DtpSpTo.Value = new System.DateTime(((long)(0)));
            // 
            // DtpSpFrom
            // 
            this.DtpSpFrom.DateFormat = "dd/MM/yyyy";
            this.DtpSpFrom.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.DtpSpFrom.Location = new System.Drawing.Point(323, 32);
            this.DtpSpFrom.Margin = new System.Windows.Forms.Padding(4);
            this.DtpSpFrom.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpSpFrom.MinDate = new System.DateTime(((long)(0)));
            this.DtpSpFrom.Name = "DtpSpFrom";
            this.DtpSpFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpSpFrom.SelectionLength = 0;
            this.DtpSpFrom.SelectionStart = 0;
            this.DtpSpFrom.Size = new System.Drawing.Size(131, 22);
            this.DtpSpFrom.TabIndex = 216;
            this.DtpSpFrom.TimeFormat = "";
            this.DtpSpFrom.Value = new System.DateTime(((long)(0)));
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(461, 34);
            this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 17);
            this.label6.TabIndex = 214;
            this.label6.Text = "من";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(461, 62);
            this.label7.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 17);
            this.label7.TabIndex = 215;
            this.label7.Text = "الى";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(497, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 28);
            this.button1.TabIndex = 213;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label10);
            this.panel2.Location = new System.Drawing.Point(318, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(169, 74);
            this.panel2.TabIndex = 218;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Gray;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(0, -1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(169, 16);
            this.label10.TabIndex = 219;
            this.label10.Text = "الفترة";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBookNo
            // 
            this.txtBookNo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtBookNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.txtBookNo.Location = new System.Drawing.Point(150, 32);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new System.Drawing.Size(114, 28);
            this.txtBookNo.TabIndex = 214;
            this.txtBookNo.UseVisualStyleBackColor = false;
            // 
            // frmInsertPrjOutlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 298);
            this.Controls.Add(this.btnViewEntry);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGenerateEntry);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsertPrjOutlay";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "توزيع المصاريف الادارية على المشاريع";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertPrjOutlay_FormClosing);
            this.Load += new System.EventHandler(this.frmInsertPrjOutlay_Load);
            this.Shown += new System.EventHandler(this.frmInsertPrjOutlay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInsertPrjOutlay_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAccID1;
        private System.Windows.Forms.TextBox txtAccName1;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Button btnViewEntry;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGenerateEntry;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.TextBox txtCostName;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtRemarks;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button txtBookNo;
        public System.Windows.Forms.Button button1;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpSpTo;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpSpFrom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label10;
    }
}
