namespace ALTENIX.PL.OwnerExtract
{
    partial class frmAddFreeOwnerExtract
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddFreeOwnerExtract));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtHajezAccID = new System.Windows.Forms.TextBox();
            this.btnSearchHajez = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHajezAccName = new System.Windows.Forms.TextBox();
            this.txtContractorID = new System.Windows.Forms.TextBox();
            this.btnSearchContractor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtContractorName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrj = new System.Windows.Forms.TextBox();
            this.btnSearchPrj = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHajezPercent = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkAmtIncTax = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbValue = new System.Windows.Forms.RadioButton();
            this.rdbQty = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtExtractNo = new System.Windows.Forms.TextBox();
            this.txtIncomingAccID = new System.Windows.Forms.TextBox();
            this.btnSearchOwner = new System.Windows.Forms.Button();
            this.txtIncomingAccName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(355, 270);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(196, 270);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(115, 31);
            this.btnOk.TabIndex = 4;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtHajezAccID
            // 
            this.txtHajezAccID.BackColor = System.Drawing.Color.White;
            this.txtHajezAccID.Location = new System.Drawing.Point(52, 138);
            this.txtHajezAccID.Name = "txtHajezAccID";
            this.txtHajezAccID.Size = new System.Drawing.Size(159, 25);
            this.txtHajezAccID.TabIndex = 2;
            this.txtHajezAccID.Leave += new System.EventHandler(this.txtHajezAccID_Leave);
            // 
            // btnSearchHajez
            // 
            this.btnSearchHajez.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchHajez.BackgroundImage")));
            this.btnSearchHajez.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchHajez.Location = new System.Drawing.Point(19, 138);
            this.btnSearchHajez.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchHajez.Name = "btnSearchHajez";
            this.btnSearchHajez.Size = new System.Drawing.Size(27, 25);
            this.btnSearchHajez.TabIndex = 480;
            this.btnSearchHajez.TabStop = false;
            this.btnSearchHajez.UseVisualStyleBackColor = true;
            this.btnSearchHajez.Click += new System.EventHandler(this.btnSearchHajez_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(49, 118);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(145, 17);
            this.label21.TabIndex = 479;
            this.label21.Text = "حساب حجوزات حسن التفيذ";
            // 
            // txtHajezAccName
            // 
            this.txtHajezAccName.BackColor = System.Drawing.Color.White;
            this.txtHajezAccName.Location = new System.Drawing.Point(212, 138);
            this.txtHajezAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtHajezAccName.Name = "txtHajezAccName";
            this.txtHajezAccName.ReadOnly = true;
            this.txtHajezAccName.Size = new System.Drawing.Size(280, 25);
            this.txtHajezAccName.TabIndex = 478;
            // 
            // txtContractorID
            // 
            this.txtContractorID.BackColor = System.Drawing.Color.White;
            this.txtContractorID.Location = new System.Drawing.Point(52, 81);
            this.txtContractorID.Name = "txtContractorID";
            this.txtContractorID.Size = new System.Drawing.Size(159, 25);
            this.txtContractorID.TabIndex = 1;
            this.txtContractorID.Leave += new System.EventHandler(this.txtContractorID_Leave);
            // 
            // btnSearchContractor
            // 
            this.btnSearchContractor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchContractor.BackgroundImage")));
            this.btnSearchContractor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchContractor.Location = new System.Drawing.Point(19, 81);
            this.btnSearchContractor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchContractor.Name = "btnSearchContractor";
            this.btnSearchContractor.Size = new System.Drawing.Size(27, 25);
            this.btnSearchContractor.TabIndex = 477;
            this.btnSearchContractor.TabStop = false;
            this.btnSearchContractor.UseVisualStyleBackColor = true;
            this.btnSearchContractor.Click += new System.EventHandler(this.btnSearchContractor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 17);
            this.label2.TabIndex = 475;
            this.label2.Text = "حساب الايرادات المستحقة/ذمة المالك";
            // 
            // txtContractorName
            // 
            this.txtContractorName.BackColor = System.Drawing.Color.White;
            this.txtContractorName.Location = new System.Drawing.Point(212, 81);
            this.txtContractorName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtContractorName.Name = "txtContractorName";
            this.txtContractorName.ReadOnly = true;
            this.txtContractorName.Size = new System.Drawing.Size(280, 25);
            this.txtContractorName.TabIndex = 476;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 17);
            this.label1.TabIndex = 474;
            this.label1.Text = "المشروع";
            // 
            // txtPrj
            // 
            this.txtPrj.BackColor = System.Drawing.Color.White;
            this.txtPrj.Location = new System.Drawing.Point(53, 24);
            this.txtPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPrj.Name = "txtPrj";
            this.txtPrj.Size = new System.Drawing.Size(439, 25);
            this.txtPrj.TabIndex = 0;
            this.txtPrj.Leave += new System.EventHandler(this.txtPrj_Leave);
            // 
            // btnSearchPrj
            // 
            this.btnSearchPrj.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchPrj.BackgroundImage")));
            this.btnSearchPrj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchPrj.Location = new System.Drawing.Point(19, 24);
            this.btnSearchPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchPrj.Name = "btnSearchPrj";
            this.btnSearchPrj.Size = new System.Drawing.Size(27, 25);
            this.btnSearchPrj.TabIndex = 473;
            this.btnSearchPrj.TabStop = false;
            this.btnSearchPrj.UseVisualStyleBackColor = true;
            this.btnSearchPrj.Click += new System.EventHandler(this.btnSearchPrj_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.txtHajezPercent);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Location = new System.Drawing.Point(508, 137);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(155, 51);
            this.panel3.TabIndex = 483;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 17);
            this.label17.TabIndex = 74;
            this.label17.Text = "%";
            // 
            // txtHajezPercent
            // 
            this.txtHajezPercent.BackColor = System.Drawing.Color.White;
            this.txtHajezPercent.Location = new System.Drawing.Point(40, 20);
            this.txtHajezPercent.Name = "txtHajezPercent";
            this.txtHajezPercent.Size = new System.Drawing.Size(105, 25);
            this.txtHajezPercent.TabIndex = 9;
            this.txtHajezPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHajezPercent.Leave += new System.EventHandler(this.txtHajezPercent_Leave);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Silver;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(154, 17);
            this.label16.TabIndex = 72;
            this.label16.Text = "نسبة حجوزات حسن التنفيذ";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.chkAmtIncTax);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Location = new System.Drawing.Point(507, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(155, 51);
            this.panel2.TabIndex = 482;
            // 
            // chkAmtIncTax
            // 
            this.chkAmtIncTax.AutoSize = true;
            this.chkAmtIncTax.Location = new System.Drawing.Point(12, 20);
            this.chkAmtIncTax.Name = "chkAmtIncTax";
            this.chkAmtIncTax.Size = new System.Drawing.Size(129, 21);
            this.chkAmtIncTax.TabIndex = 73;
            this.chkAmtIncTax.Text = "السعر شامل الضريبة";
            this.chkAmtIncTax.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Silver;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(154, 17);
            this.label15.TabIndex = 72;
            this.label15.Text = "نمط الضريبة";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdbValue);
            this.panel1.Controls.Add(this.rdbQty);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Location = new System.Drawing.Point(507, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 51);
            this.panel1.TabIndex = 481;
            // 
            // rdbValue
            // 
            this.rdbValue.AutoSize = true;
            this.rdbValue.Location = new System.Drawing.Point(5, 20);
            this.rdbValue.Name = "rdbValue";
            this.rdbValue.Size = new System.Drawing.Size(66, 21);
            this.rdbValue.TabIndex = 74;
            this.rdbValue.Text = "مقطوعة";
            this.rdbValue.UseVisualStyleBackColor = true;
            // 
            // rdbQty
            // 
            this.rdbQty.AutoSize = true;
            this.rdbQty.Checked = true;
            this.rdbQty.Location = new System.Drawing.Point(99, 20);
            this.rdbQty.Name = "rdbQty";
            this.rdbQty.Size = new System.Drawing.Size(47, 21);
            this.rdbQty.TabIndex = 73;
            this.rdbQty.TabStop = true;
            this.rdbQty.Text = "كميًة";
            this.rdbQty.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Silver;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(154, 17);
            this.label13.TabIndex = 72;
            this.label13.Text = "نمط المقاولة";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(529, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 17);
            this.label4.TabIndex = 487;
            this.label4.Text = "رقم المستخلص";
            // 
            // txtExtractNo
            // 
            this.txtExtractNo.BackColor = System.Drawing.Color.White;
            this.txtExtractNo.Location = new System.Drawing.Point(520, 218);
            this.txtExtractNo.Name = "txtExtractNo";
            this.txtExtractNo.Size = new System.Drawing.Size(105, 25);
            this.txtExtractNo.TabIndex = 3;
            this.txtExtractNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtExtractNo.Leave += new System.EventHandler(this.txtExtractNo_Leave);
            // 
            // txtIncomingAccID
            // 
            this.txtIncomingAccID.BackColor = System.Drawing.Color.White;
            this.txtIncomingAccID.Location = new System.Drawing.Point(53, 196);
            this.txtIncomingAccID.Name = "txtIncomingAccID";
            this.txtIncomingAccID.Size = new System.Drawing.Size(159, 25);
            this.txtIncomingAccID.TabIndex = 3;
            this.txtIncomingAccID.Leave += new System.EventHandler(this.txtIncomingAccID_Leave);
            // 
            // btnSearchOwner
            // 
            this.btnSearchOwner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchOwner.BackgroundImage")));
            this.btnSearchOwner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchOwner.Location = new System.Drawing.Point(19, 196);
            this.btnSearchOwner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchOwner.Name = "btnSearchOwner";
            this.btnSearchOwner.Size = new System.Drawing.Size(27, 25);
            this.btnSearchOwner.TabIndex = 495;
            this.btnSearchOwner.TabStop = false;
            this.btnSearchOwner.UseVisualStyleBackColor = true;
            this.btnSearchOwner.Click += new System.EventHandler(this.btnSearchOwner_Click);
            // 
            // txtIncomingAccName
            // 
            this.txtIncomingAccName.BackColor = System.Drawing.Color.White;
            this.txtIncomingAccName.Location = new System.Drawing.Point(212, 196);
            this.txtIncomingAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtIncomingAccName.Name = "txtIncomingAccName";
            this.txtIncomingAccName.ReadOnly = true;
            this.txtIncomingAccName.Size = new System.Drawing.Size(280, 25);
            this.txtIncomingAccName.TabIndex = 494;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 17);
            this.label3.TabIndex = 493;
            this.label3.Text = "حساب ايرادات المشروع";
            // 
            // frmAddFreeOwnerExtract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 315);
            this.Controls.Add(this.txtIncomingAccID);
            this.Controls.Add(this.btnSearchOwner);
            this.Controls.Add(this.txtIncomingAccName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtExtractNo);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtHajezAccID);
            this.Controls.Add(this.btnSearchHajez);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtHajezAccName);
            this.Controls.Add(this.txtContractorID);
            this.Controls.Add(this.btnSearchContractor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtContractorName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrj);
            this.Controls.Add(this.btnSearchPrj);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddFreeOwnerExtract";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmAddFreeExtract_Load);
            this.Shown += new System.EventHandler(this.frmAddFreeExtract_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddFreeExtract_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox txtHajezAccID;
        private System.Windows.Forms.Button btnSearchHajez;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txtContractorID;
        private System.Windows.Forms.Button btnSearchContractor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearchPrj;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbValue;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtPrj;
        public System.Windows.Forms.TextBox txtHajezPercent;
        public System.Windows.Forms.CheckBox chkAmtIncTax;
        public System.Windows.Forms.RadioButton rdbQty;
        public System.Windows.Forms.TextBox txtHajezAccName;
        public System.Windows.Forms.TextBox txtContractorName;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtExtractNo;
        public System.Windows.Forms.TextBox txtIncomingAccID;
        private System.Windows.Forms.Button btnSearchOwner;
        private System.Windows.Forms.TextBox txtIncomingAccName;
        private System.Windows.Forms.Label label3;
    }
}
