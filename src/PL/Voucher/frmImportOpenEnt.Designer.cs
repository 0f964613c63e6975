namespace ALTENIX.PL.Voucher
{
    partial class frmImportopenEnt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportopenEnt));
            this.lblSubject = new System.Windows.Forms.Label();
            this.chkManualPrice = new System.Windows.Forms.CheckBox();
            this.btnMunulaPriicing = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.DtpSpFrom = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.rdbSelectedDuty = new System.Windows.Forms.RadioButton();
            this.rdbAllDuty = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.rdbLIFO = new System.Windows.Forms.RadioButton();
            this.rdbFIFO = new System.Windows.Forms.RadioButton();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.Gray;
            this.lblSubject.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.ForeColor = System.Drawing.Color.White;
            this.lblSubject.Location = new System.Drawing.Point(-2, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(428, 16);
            this.lblSubject.TabIndex = 49;
            this.lblSubject.Text = "جلب القيد الافتتاحي من السنة السابقة";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkManualPrice
            // 
            this.chkManualPrice.AutoSize = true;
            this.chkManualPrice.Location = new System.Drawing.Point(24, 217);
            this.chkManualPrice.Name = "chkManualPrice";
            this.chkManualPrice.Size = new System.Drawing.Size(174, 21);
            this.chkManualPrice.TabIndex = 56;
            this.chkManualPrice.Text = "تطبيق التقييم اليدوي للبضاعة";
            this.chkManualPrice.UseVisualStyleBackColor = true;
            // 
            // btnMunulaPriicing
            // 
            this.btnMunulaPriicing.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnMunulaPriicing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMunulaPriicing.Location = new System.Drawing.Point(24, 235);
            this.btnMunulaPriicing.Name = "btnMunulaPriicing";
            this.btnMunulaPriicing.Size = new System.Drawing.Size(171, 27);
            this.btnMunulaPriicing.TabIndex = 55;
            this.btnMunulaPriicing.Text = "تقييم يدوي";
            this.btnMunulaPriicing.UseVisualStyleBackColor = true;
            this.btnMunulaPriicing.Click += new System.EventHandler(this.btnMunulaPriicing_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdbLIFO);
            this.panel1.Controls.Add(this.rdbFIFO);
            this.panel1.Controls.Add(this.rdbLastPrice);
            this.panel1.Controls.Add(this.rdbAvg);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(14, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(221, 167);
            this.panel1.TabIndex = 117;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(-1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 16);
            this.label1.TabIndex = 118;
            this.label1.Text = "السعر المعتمد عند التقييم الآلي للمخزون";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DtpSpFrom
            // 
            this.DtpSpFrom.DateFormat = "dd/MM/yyyy";
            this.DtpSpFrom.Enabled = false;
            this.DtpSpFrom.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpSpFrom.Location = new System.Drawing.Point(258, 196);
            this.DtpSpFrom.Margin = new System.Windows.Forms.Padding(4);
            this.DtpSpFrom.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpSpFrom.MinDate = new System.DateTime(((long)(0)));
            this.DtpSpFrom.Name = "DtpSpFrom";
            this.DtpSpFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpSpFrom.SelectionLength = 0;
            this.DtpSpFrom.SelectionStart = 0;
            this.DtpSpFrom.Size = new System.Drawing.Size(111, 23);
            this.DtpSpFrom.TabIndex = 120;
            this.DtpSpFrom.TimeFormat = "";
            this.DtpSpFrom.Value = new System.DateTime(((long)(0)));
            // 
            // rdbSelectedDuty
            // 
            this.rdbSelectedDuty.AutoSize = true;
            this.rdbSelectedDuty.Location = new System.Drawing.Point(254, 173);
            this.rdbSelectedDuty.Name = "rdbSelectedDuty";
            this.rdbSelectedDuty.Size = new System.Drawing.Size(84, 21);
            this.rdbSelectedDuty.TabIndex = 119;
            this.rdbSelectedDuty.Text = "لتاريخ محدد";
            this.rdbSelectedDuty.UseVisualStyleBackColor = true;
            this.rdbSelectedDuty.CheckedChanged += new System.EventHandler(this.rdbSelectedDuty_CheckedChanged);
            // 
            // rdbAllDuty
            // 
            this.rdbAllDuty.AutoSize = true;
            this.rdbAllDuty.Checked = true;
            this.rdbAllDuty.Location = new System.Drawing.Point(254, 147);
            this.rdbAllDuty.Name = "rdbAllDuty";
            this.rdbAllDuty.Size = new System.Drawing.Size(123, 21);
            this.rdbAllDuty.TabIndex = 118;
            this.rdbAllDuty.TabStop = true;
            this.rdbAllDuty.Text = "لنهاية الفترة المالية";
            this.rdbAllDuty.UseVisualStyleBackColor = true;
            this.rdbAllDuty.CheckedChanged += new System.EventHandler(this.rdbAllDuty_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(241, 100);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(173, 167);
            this.panel2.TabIndex = 121;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(-1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 16);
            this.label2.TabIndex = 118;
            this.label2.Text = "الفترة المالية";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Location = new System.Drawing.Point(12, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(398, 55);
            this.panel3.TabIndex = 122;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(14, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(363, 37);
            this.lblTitle.TabIndex = 116;
            this.lblTitle.Text = "جلب القيد الختامي من قاعدة البيانات السابقة المحدةة في اعدادات البرنامج وتركيبه كقيد افتتاحي للسنة الحالية";
            // 
            // btnEmportFromExel
            // 
            this.btnEmportFromExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmportFromExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmportFromExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmportFromExel.Image = ((System.Drawing.Image)(resources.GetObject("btnEmportFromExel.Image")));
            this.btnEmportFromExel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmportFromExel.Location = new System.Drawing.Point(224, 282);
            this.btnEmportFromExel.Name = "btnEmportFromExel";
            this.btnEmportFromExel.Size = new System.Drawing.Size(188, 35);
            this.btnEmportFromExel.TabIndex = 124;
            this.btnEmportFromExel.TabStop = false;
            this.btnEmportFromExel.Tag = "";
            this.btnEmportFromExel.Text = "مباشرة الجلب";
            this.btnEmportFromExel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmportFromExel.UseVisualStyleBackColor = true;
            this.btnEmportFromExel.Click += new System.EventHandler(this.btnEmportFromExel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.Location = new System.Drawing.Point(20, 282);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(178, 35);
            this.btnDelete.TabIndex = 123;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.btnDelete.Text = "خروج";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // rdbLIFO
            // 
            this.rdbLIFO.AutoSize = true;
            this.rdbLIFO.Location = new System.Drawing.Point(60, 89);
            this.rdbLIFO.Name = "rdbLIFO";
            this.rdbLIFO.Size = new System.Drawing.Size(150, 21);
            this.rdbLIFO.TabIndex = 122;
            this.rdbLIFO.Text = "الـداخـل أخـيراً يخرج أولاً";
            this.rdbLIFO.UseVisualStyleBackColor = true;
            // 
            // rdbFIFO
            // 
            this.rdbFIFO.AutoSize = true;
            this.rdbFIFO.Location = new System.Drawing.Point(71, 66);
            this.rdbFIFO.Name = "rdbFIFO";
            this.rdbFIFO.Size = new System.Drawing.Size(139, 21);
            this.rdbFIFO.TabIndex = 121;
            this.rdbFIFO.Text = "الـداخـل أولاً يخرج أولاً";
            this.rdbFIFO.UseVisualStyleBackColor = true;
            // 
            // rdbLastPrice
            // 
            this.rdbLastPrice.AutoSize = true;
            this.rdbLastPrice.Location = new System.Drawing.Point(89, 42);
            this.rdbLastPrice.Name = "rdbLastPrice";
            this.rdbLastPrice.Size = new System.Drawing.Size(121, 21);
            this.rdbLastPrice.TabIndex = 120;
            this.rdbLastPrice.Text = "آخـر سعــر الشــراء";
            this.rdbLastPrice.UseVisualStyleBackColor = true;
            // 
            // rdbAvg
            // 
            this.rdbAvg.AutoSize = true;
            this.rdbAvg.Checked = true;
            this.rdbAvg.Location = new System.Drawing.Point(76, 19);
            this.rdbAvg.Name = "rdbAvg";
            this.rdbAvg.Size = new System.Drawing.Size(134, 21);
            this.rdbAvg.TabIndex = 119;
            this.rdbAvg.TabStop = true;
            this.rdbAvg.Text = "متوسط سعــر الشــراء";
            this.rdbAvg.UseVisualStyleBackColor = true;
            // 
            // frmImportopenEnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 341);
            this.Controls.Add(this.btnEmportFromExel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.DtpSpFrom);
            this.Controls.Add(this.rdbSelectedDuty);
            this.Controls.Add(this.rdbAllDuty);
            this.Controls.Add(this.chkManualPrice);
            this.Controls.Add(this.btnMunulaPriicing);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportopenEnt";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جلب القيد الافتتاحي";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportopenEnt_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportopenEnt_FormClosed);
            this.Load += new System.EventHandler(this.frmImportopenEnt_Load);
            this.Shown += new System.EventHandler(this.frmImportopenEnt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImportopenEnt_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpSpFrom;
        public System.Windows.Forms.RadioButton rdbSelectedDuty;
        private System.Windows.Forms.RadioButton rdbAllDuty;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblSubject;
        public System.Windows.Forms.CheckBox chkManualPrice;
        public System.Windows.Forms.Button btnMunulaPriicing;
        private System.Windows.Forms.RadioButton rdbLIFO;
        private System.Windows.Forms.RadioButton rdbFIFO;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
    }
}
