namespace ALTENIX.PL.Voucher
{
    partial class frmDeleteGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeleteGroup));
            this.txtBookNo = new System.Windows.Forms.Button();
            this.lblVoucher = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblEntCount = new System.Windows.Forms.Label();
            this.lblFrom1 = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtBookNo
            // 
            this.txtBookNo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtBookNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.txtBookNo.Location = new System.Drawing.Point(163, 195);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new System.Drawing.Size(114, 28);
            this.txtBookNo.TabIndex = 111;
            this.txtBookNo.UseVisualStyleBackColor = false;
            this.txtBookNo.Click += new System.EventHandler(this.txtBookNo_Click);
            // 
            // lblVoucher
            // 
            this.lblVoucher.Location = new System.Drawing.Point(-1, 12);
            this.lblVoucher.Name = "lblVoucher";
            this.lblVoucher.Size = new System.Drawing.Size(405, 18);
            this.lblVoucher.TabIndex = 109;
            this.lblVoucher.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(231, 290);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 31);
            this.btnCancel.TabIndex = 108;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Location = new System.Drawing.Point(73, 290);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(116, 31);
            this.btnOk.TabIndex = 107;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(99, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 105;
            this.label5.Text = "رقم الدفتر";
            // 
            // lblEntCount
            // 
            this.lblEntCount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblEntCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEntCount.Location = new System.Drawing.Point(164, 111);
            this.lblEntCount.Name = "lblEntCount";
            this.lblEntCount.Size = new System.Drawing.Size(114, 16);
            this.lblEntCount.TabIndex = 104;
            this.lblEntCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFrom1
            // 
            this.lblFrom1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblFrom1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFrom1.Location = new System.Drawing.Point(164, 50);
            this.lblFrom1.Name = "lblFrom1";
            this.lblFrom1.Size = new System.Drawing.Size(114, 16);
            this.lblFrom1.TabIndex = 103;
            this.lblFrom1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chkAll.Location = new System.Drawing.Point(108, 232);
            this.chkAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 106;
            this.chkAll.UseVisualStyleBackColor = false;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(164, 133);
            this.txtTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(114, 25);
            this.txtTo.TabIndex = 102;
            this.txtTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTo.Enter += new System.EventHandler(this.txtTo_Enter);
            this.txtTo.Leave += new System.EventHandler(this.txtTo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(101, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 17);
            this.label2.TabIndex = 101;
            this.label2.Text = "الى الرقم";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(164, 73);
            this.txtFrom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(114, 25);
            this.txtFrom.TabIndex = 100;
            this.txtFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFrom.Enter += new System.EventHandler(this.txtFrom_Enter);
            this.txtFrom.Leave += new System.EventHandler(this.txtFrom_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(104, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 17);
            this.label1.TabIndex = 99;
            this.label1.Text = "من الرقم";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(42, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(326, 206);
            this.label3.TabIndex = 110;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(-1, 263);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(405, 18);
            this.label4.TabIndex = 112;
            this.label4.Text = "ملاحظة : السجلات المرحًلة مستثناه من هذا الإجراء";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDeleteGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 332);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.lblVoucher);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblEntCount);
            this.Controls.Add(this.lblFrom1);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteGroup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "حذف جماعي";
            this.Load += new System.EventHandler(this.frmDeleteGroup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDeleteGroup_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button txtBookNo;
        public System.Windows.Forms.Label lblVoucher;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblEntCount;
        public System.Windows.Forms.Label lblFrom1;
        public System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
    }
}
