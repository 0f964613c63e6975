namespace ALTENIX.PL.AltenixSync
{
    partial class frmSyncSet1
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncSet1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbBrunch = new System.Windows.Forms.RadioButton();
            this.rdbMain = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.chkBrunchToCenter = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.txtBrunchTime = new System.Windows.Forms.TextBox();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.txtCenterTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkReadFromBrunch = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMainLic = new System.Windows.Forms.TextBox();
            this.btnDeleteSync = new System.Windows.Forms.Button();
            this.btnSyncLog = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCenterDB = new System.Windows.Forms.TextBox();
            this.chkBrunchLicNo = new System.Windows.Forms.CheckBox();
            this.txtBrunchLicNo = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnl1.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdbBrunch);
            this.panel1.Controls.Add(this.rdbMain);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(91, 68);
            this.panel1.TabIndex = 0;
            // 
            // rdbBrunch
            // 
            this.rdbBrunch.AutoSize = true;
            this.rdbBrunch.Location = new System.Drawing.Point(6, 41);
            this.rdbBrunch.Name = "rdbBrunch";
            this.rdbBrunch.Size = new System.Drawing.Size(75, 21);
            this.rdbBrunch.TabIndex = 2;
            this.rdbBrunch.TabStop = true;
            this.rdbBrunch.Text = "نمط الفرع";
            this.rdbBrunch.UseVisualStyleBackColor = true;
            // 
            // rdbMain
            // 
            this.rdbMain.AutoSize = true;
            this.rdbMain.Location = new System.Drawing.Point(2, 20);
            this.rdbMain.Name = "rdbMain";
            this.rdbMain.Size = new System.Drawing.Size(79, 21);
            this.rdbMain.TabIndex = 1;
            this.rdbMain.TabStop = true;
            this.rdbMain.Text = "نمط المركز";
            this.rdbMain.UseVisualStyleBackColor = true;
            this.rdbMain.CheckedChanged += new System.EventHandler(this.rdbMain_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Location = new System.Drawing.Point(-1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "نمط المزامنة";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(109, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "رقم رخصة المركز";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(276, 24);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(396, 258);
            this.dataGridView1.TabIndex = 194;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label3.Location = new System.Drawing.Point(276, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(396, 17);
            this.label3.TabIndex = 195;
            this.label3.Text = "بيانات الفروع";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBrunchToCenter
            // 
            this.chkBrunchToCenter.AutoSize = true;
            this.chkBrunchToCenter.Location = new System.Drawing.Point(12, 4);
            this.chkBrunchToCenter.Name = "chkBrunchToCenter";
            this.chkBrunchToCenter.Size = new System.Drawing.Size(240, 21);
            this.chkBrunchToCenter.TabIndex = 196;
            this.chkBrunchToCenter.Text = "تفعيل مزامنة سجلات الفروع الى المركز الياً";
            this.chkBrunchToCenter.UseVisualStyleBackColor = true;
            this.chkBrunchToCenter.CheckedChanged += new System.EventHandler(this.chkBrunchToCenter_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(143, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 17);
            this.label4.TabIndex = 197;
            this.label4.Text = "المزامنة الآلية كل";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(45, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 17);
            this.label5.TabIndex = 199;
            this.label5.Text = "دقيقة";
            // 
            // pnl1
            // 
            this.pnl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl1.Controls.Add(this.txtBrunchLicNo);
            this.pnl1.Controls.Add(this.chkBrunchLicNo);
            this.pnl1.Controls.Add(this.txtBrunchTime);
            this.pnl1.Controls.Add(this.label5);
            this.pnl1.Controls.Add(this.chkBrunchToCenter);
            this.pnl1.Controls.Add(this.label4);
            this.pnl1.Location = new System.Drawing.Point(12, 134);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(258, 85);
            this.pnl1.TabIndex = 200;
            this.pnl1.Visible = false;
            // 
            // txtBrunchTime
            // 
            this.txtBrunchTime.Enabled = false;
            this.txtBrunchTime.Location = new System.Drawing.Point(81, 25);
            this.txtBrunchTime.Name = "txtBrunchTime";
            this.txtBrunchTime.Size = new System.Drawing.Size(62, 25);
            this.txtBrunchTime.TabIndex = 198;
            this.txtBrunchTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBrunchTime.Leave += new System.EventHandler(this.txtBrunchTime_Leave);
            // 
            // pnl2
            // 
            this.pnl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl2.Controls.Add(this.txtCenterTime);
            this.pnl2.Controls.Add(this.label6);
            this.pnl2.Controls.Add(this.chkReadFromBrunch);
            this.pnl2.Controls.Add(this.label7);
            this.pnl2.Location = new System.Drawing.Point(12, 221);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(258, 56);
            this.pnl2.TabIndex = 201;
            this.pnl2.Visible = false;
            // 
            // txtCenterTime
            // 
            this.txtCenterTime.Enabled = false;
            this.txtCenterTime.Location = new System.Drawing.Point(81, 26);
            this.txtCenterTime.Name = "txtCenterTime";
            this.txtCenterTime.Size = new System.Drawing.Size(62, 25);
            this.txtCenterTime.TabIndex = 198;
            this.txtCenterTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCenterTime.Leave += new System.EventHandler(this.txtCenterTime_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(45, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 17);
            this.label6.TabIndex = 199;
            this.label6.Text = "دقيقة";
            // 
            // chkReadFromBrunch
            // 
            this.chkReadFromBrunch.AutoSize = true;
            this.chkReadFromBrunch.Location = new System.Drawing.Point(21, 4);
            this.chkReadFromBrunch.Name = "chkReadFromBrunch";
            this.chkReadFromBrunch.Size = new System.Drawing.Size(230, 21);
            this.chkReadFromBrunch.TabIndex = 196;
            this.chkReadFromBrunch.Text = "تفعيل جلب سجلات الفروع الى المركز الياً";
            this.chkReadFromBrunch.UseVisualStyleBackColor = true;
            this.chkReadFromBrunch.CheckedChanged += new System.EventHandler(this.chkReadFromBrunch_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(143, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 17);
            this.label7.TabIndex = 197;
            this.label7.Text = "الجلب الآلي كل";
            // 
            // txtMainLic
            // 
            this.txtMainLic.Location = new System.Drawing.Point(208, 6);
            this.txtMainLic.Name = "txtMainLic";
            this.txtMainLic.Size = new System.Drawing.Size(62, 25);
            this.txtMainLic.TabIndex = 2;
            this.txtMainLic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDeleteSync
            // 
            this.btnDeleteSync.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteSync.BackgroundImage")));
            this.btnDeleteSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteSync.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteSync.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSync.Image")));
            this.btnDeleteSync.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteSync.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteSync.Location = new System.Drawing.Point(12, 82);
            this.btnDeleteSync.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDeleteSync.Name = "btnDeleteSync";
            this.btnDeleteSync.Size = new System.Drawing.Size(258, 24);
            this.btnDeleteSync.TabIndex = 202;
            this.btnDeleteSync.TabStop = false;
            this.btnDeleteSync.Text = "تفريغ سجلات المزامنة في المركز";
            this.btnDeleteSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSync.UseVisualStyleBackColor = true;
            this.btnDeleteSync.Click += new System.EventHandler(this.btnDeleteSync_Click);
            // 
            // btnSyncLog
            // 
            this.btnSyncLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSyncLog.BackgroundImage")));
            this.btnSyncLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSyncLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyncLog.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncLog.Image")));
            this.btnSyncLog.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSyncLog.Location = new System.Drawing.Point(12, 108);
            this.btnSyncLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSyncLog.Name = "btnSyncLog";
            this.btnSyncLog.Size = new System.Drawing.Size(258, 24);
            this.btnSyncLog.TabIndex = 203;
            this.btnSyncLog.TabStop = false;
            this.btnSyncLog.Text = "سجلات مزامنة الرخصة";
            this.btnSyncLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncLog.UseVisualStyleBackColor = true;
            this.btnSyncLog.Click += new System.EventHandler(this.btnSyncLog_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(142, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 17);
            this.label8.TabIndex = 204;
            this.label8.Text = "قاعدة بيانات المركز";
            // 
            // txtCenterDB
            // 
            this.txtCenterDB.Location = new System.Drawing.Point(104, 56);
            this.txtCenterDB.Name = "txtCenterDB";
            this.txtCenterDB.Size = new System.Drawing.Size(168, 25);
            this.txtCenterDB.TabIndex = 205;
            this.txtCenterDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkBrunchLicNo
            // 
            this.chkBrunchLicNo.AutoSize = true;
            this.chkBrunchLicNo.Location = new System.Drawing.Point(61, 56);
            this.chkBrunchLicNo.Name = "chkBrunchLicNo";
            this.chkBrunchLicNo.Size = new System.Drawing.Size(191, 21);
            this.chkBrunchLicNo.TabIndex = 200;
            this.chkBrunchLicNo.Text = "حصر سجلات الفرع بالرخصة رقم";
            this.chkBrunchLicNo.UseVisualStyleBackColor = true;
            this.chkBrunchLicNo.CheckedChanged += new System.EventHandler(this.chkBrunchLicNo_CheckedChanged);
            // 
            // txtBrunchLicNo
            // 
            this.txtBrunchLicNo.Enabled = false;
            this.txtBrunchLicNo.Location = new System.Drawing.Point(3, 54);
            this.txtBrunchLicNo.Name = "txtBrunchLicNo";
            this.txtBrunchLicNo.Size = new System.Drawing.Size(58, 25);
            this.txtBrunchLicNo.TabIndex = 201;
            this.txtBrunchLicNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmSyncSet1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 293);
            this.Controls.Add(this.txtCenterDB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnSyncLog);
            this.Controls.Add(this.btnDeleteSync);
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtMainLic);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSyncSet1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "frmSyncSet1";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.RadioButton rdbBrunch;
        public System.Windows.Forms.RadioButton rdbMain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtCenterTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.CheckBox chkBrunchToCenter;
        public System.Windows.Forms.CheckBox chkReadFromBrunch;
        public System.Windows.Forms.TextBox txtBrunchTime;
        public System.Windows.Forms.TextBox txtMainLic;
        private System.Windows.Forms.Button btnDeleteSync;
        public System.Windows.Forms.Panel pnl1;
        public System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Button btnSyncLog;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtCenterDB;
        public System.Windows.Forms.TextBox txtBrunchLicNo;
        public System.Windows.Forms.CheckBox chkBrunchLicNo;
    }
}
