namespace ALTENIX.PL.Salary
{
    partial class frmInsertSalaryEntry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsertSalaryEntry));
            this.txtBookNo = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGenerateEntry = new System.Windows.Forms.Button();
            this.btnViewEntry = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAccID1 = new System.Windows.Forms.TextBox();
            this.txtAccName1 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtMonth = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBookNo
            // 
            this.txtBookNo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtBookNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.txtBookNo.Location = new System.Drawing.Point(142, 32);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new System.Drawing.Size(114, 28);
            this.txtBookNo.TabIndex = 100;
            this.txtBookNo.UseVisualStyleBackColor = false;
            this.txtBookNo.Click += new System.EventHandler(this.txtBookNo_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(64, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 99;
            this.label5.Text = "دفتر سند القيد";
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpDate.Location = new System.Drawing.Point(142, 72);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(0L);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 101;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(0L);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 102;
            this.label2.Text = "تاريخ القيد";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(64, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 134;
            this.label3.Text = "بيان القيد";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Location = new System.Drawing.Point(142, 102);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(587, 25);
            this.txtRemarks.TabIndex = 133;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(666, 133);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 24);
            this.btnSearch.TabIndex = 203;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Location = new System.Drawing.Point(332, 143);
            this.txtAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new System.Drawing.Size(397, 25);
            this.txtAccName.TabIndex = 202;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Location = new System.Drawing.Point(181, 143);
            this.txtAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(150, 25);
            this.txtAccID.TabIndex = 201;
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(100, 148);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(82, 17);
            this.label15.TabIndex = 204;
            this.label15.Text = "حساب الرواتب";
            // 
            // txtCostID
            // 
            this.txtCostID.BackColor = System.Drawing.Color.White;
            this.txtCostID.Location = new System.Drawing.Point(181, 217);
            this.txtCostID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Size = new System.Drawing.Size(150, 25);
            this.txtCostID.TabIndex = 205;
            this.txtCostID.Leave += new System.EventHandler(this.txtCostID_Leave);
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.White;
            this.txtCostName.Location = new System.Drawing.Point(332, 217);
            this.txtCostName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(397, 25);
            this.txtCostName.TabIndex = 206;
            this.txtCostName.TabStop = false;
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch3.Location = new System.Drawing.Point(666, 204);
            this.btnSearch3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(27, 24);
            this.btnSearch3.TabIndex = 207;
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(106, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 17);
            this.label1.TabIndex = 208;
            this.label1.Text = "كلفة الرواتب";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(469, 256);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 210;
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
            this.btnGenerateEntry.Location = new System.Drawing.Point(216, 256);
            this.btnGenerateEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGenerateEntry.Name = "btnGenerateEntry";
            this.btnGenerateEntry.Size = new System.Drawing.Size(115, 31);
            this.btnGenerateEntry.TabIndex = 209;
            this.btnGenerateEntry.TabStop = false;
            this.btnGenerateEntry.Text = "توليد القيد";
            this.btnGenerateEntry.UseVisualStyleBackColor = true;
            this.btnGenerateEntry.Click += new System.EventHandler(this.btnGenerateEntry_Click);
            // 
            // btnViewEntry
            // 
            this.btnViewEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnViewEntry.BackgroundImage")));
            this.btnViewEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnViewEntry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnViewEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnViewEntry.Location = new System.Drawing.Point(342, 256);
            this.btnViewEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewEntry.Name = "btnViewEntry";
            this.btnViewEntry.Size = new System.Drawing.Size(115, 31);
            this.btnViewEntry.TabIndex = 211;
            this.btnViewEntry.TabStop = false;
            this.btnViewEntry.Text = "عرض القيد";
            this.btnViewEntry.UseVisualStyleBackColor = true;
            this.btnViewEntry.Click += new System.EventHandler(this.btnViewEntry_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtAccID1);
            this.panel1.Controls.Add(this.txtAccName1);
            this.panel1.Controls.Add(this.btnSearch2);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.btnSearch3);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Location = new System.Drawing.Point(44, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 239);
            this.panel1.TabIndex = 212;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(576, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 17);
            this.label4.TabIndex = 212;
            this.label4.Text = "حـ صـ الجزاءات";
            // 
            // txtAccID1
            // 
            this.txtAccID1.BackColor = System.Drawing.Color.White;
            this.txtAccID1.Location = new System.Drawing.Point(424, 168);
            this.txtAccID1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID1.Name = "txtAccID1";
            this.txtAccID1.Size = new System.Drawing.Size(150, 25);
            this.txtAccID1.TabIndex = 209;
            this.txtAccID1.Leave += new System.EventHandler(this.txtAccID1_Leave);
            // 
            // txtAccName1
            // 
            this.txtAccName1.BackColor = System.Drawing.Color.White;
            this.txtAccName1.Location = new System.Drawing.Point(26, 168);
            this.txtAccName1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName1.Name = "txtAccName1";
            this.txtAccName1.ReadOnly = true;
            this.txtAccName1.Size = new System.Drawing.Size(397, 25);
            this.txtAccName1.TabIndex = 210;
            this.txtAccName1.TabStop = false;
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch2.Location = new System.Drawing.Point(666, 167);
            this.btnSearch2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(27, 24);
            this.btnSearch2.TabIndex = 211;
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtMonth);
            this.groupBox4.Location = new System.Drawing.Point(402, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(81, 60);
            this.groupBox4.TabIndex = 117;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "الشهر";
            // 
            // txtMonth
            // 
            this.txtMonth.Location = new System.Drawing.Point(4, 22);
            this.txtMonth.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(68, 25);
            this.txtMonth.TabIndex = 62;
            this.txtMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMonth.Leave += new System.EventHandler(this.txtMonth_Leave);
            // 
            // frmInsertSalaryEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 298);
            this.Controls.Add(this.btnViewEntry);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGenerateEntry);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCostID);
            this.Controls.Add(this.txtCostName);
            this.Controls.Add(this.txtAccName);
            this.Controls.Add(this.txtAccID);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsertSalaryEntry";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "توليد قيد الرواتب";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertSalaryEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmInsertSalaryEntry_Load);
            this.Shown += new System.EventHandler(this.frmInsertSalaryEntry_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInsertSalaryEntry_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Button txtBookNo;
        private System.Windows.Forms.Label label5;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGenerateEntry;
        private System.Windows.Forms.Button btnViewEntry;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtMonth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAccID1;
        private System.Windows.Forms.TextBox txtAccName1;
        private System.Windows.Forms.Button btnSearch2;
    }
}
