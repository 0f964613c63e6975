namespace ALTENIX.PL
{
    partial class frmAdminOption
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
            this.chkJunPass = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkInsertDate = new System.Windows.Forms.CheckBox();
            this.chkPrintUnPost = new System.Windows.Forms.CheckBox();
            this.chkPrintMultiCopy = new System.Windows.Forms.CheckBox();
            this.chkJunkDB = new System.Windows.Forms.CheckBox();
            this.lblLicence = new System.Windows.Forms.TextBox();
            this.chkAllowDupAcc = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // chkJunPass
            // 
            this.chkJunPass.AutoSize = true;
            this.chkJunPass.Location = new System.Drawing.Point(34, 28);
            this.chkJunPass.Name = "chkJunPass";
            this.chkJunPass.Size = new System.Drawing.Size(263, 21);
            this.chkJunPass.TabIndex = 0;
            this.chkJunPass.Text = "التعرف على اسم المستخدم من خلال كلمة المرور";
            this.chkJunPass.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(215, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 31);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.Location = new System.Drawing.Point(63, 234);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(116, 31);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "حفظ";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkInsertDate
            // 
            this.chkInsertDate.AutoSize = true;
            this.chkInsertDate.Location = new System.Drawing.Point(34, 55);
            this.chkInsertDate.Name = "chkInsertDate";
            this.chkInsertDate.Size = new System.Drawing.Size(204, 21);
            this.chkInsertDate.TabIndex = 7;
            this.chkInsertDate.Text = "السماح بحشر عملية في تاريخ سابق";
            this.chkInsertDate.UseVisualStyleBackColor = true;
            // 
            // chkPrintUnPost
            // 
            this.chkPrintUnPost.AutoSize = true;
            this.chkPrintUnPost.Location = new System.Drawing.Point(34, 82);
            this.chkPrintUnPost.Name = "chkPrintUnPost";
            this.chkPrintUnPost.Size = new System.Drawing.Size(206, 21);
            this.chkPrintUnPost.TabIndex = 8;
            this.chkPrintUnPost.Text = "السماح بطباعة السندات الغير مرحلة";
            this.chkPrintUnPost.UseVisualStyleBackColor = true;
            // 
            // chkPrintMultiCopy
            // 
            this.chkPrintMultiCopy.AutoSize = true;
            this.chkPrintMultiCopy.Location = new System.Drawing.Point(34, 109);
            this.chkPrintMultiCopy.Name = "chkPrintMultiCopy";
            this.chkPrintMultiCopy.Size = new System.Drawing.Size(205, 21);
            this.chkPrintMultiCopy.TabIndex = 9;
            this.chkPrintMultiCopy.Text = "السماح بطباعة الفواتير أكثر من مره";
            this.chkPrintMultiCopy.UseVisualStyleBackColor = true;
            // 
            // chkJunkDB
            // 
            this.chkJunkDB.AutoSize = true;
            this.chkJunkDB.Location = new System.Drawing.Point(34, 163);
            this.chkJunkDB.Name = "chkJunkDB";
            this.chkJunkDB.Size = new System.Drawing.Size(186, 21);
            this.chkJunkDB.TabIndex = 11;
            this.chkJunkDB.Text = "ربط قاعدة البيانات برقم الرخصة";
            this.chkJunkDB.UseVisualStyleBackColor = true;
            this.chkJunkDB.Visible = false;
            // 
            // lblLicence
            // 
            this.lblLicence.BackColor = System.Drawing.Color.White;
            this.lblLicence.Location = new System.Drawing.Point(250, 161);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.ReadOnly = true;
            this.lblLicence.Size = new System.Drawing.Size(100, 25);
            this.lblLicence.TabIndex = 12;
            this.lblLicence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblLicence.Visible = false;
            this.lblLicence.Enter += new System.EventHandler(this.lblLicence_Enter);
            this.lblLicence.Leave += new System.EventHandler(this.lblLicence_Leave);
            // 
            // chkAllowDupAcc
            // 
            this.chkAllowDupAcc.AutoSize = true;
            this.chkAllowDupAcc.Location = new System.Drawing.Point(34, 136);
            this.chkAllowDupAcc.Name = "chkAllowDupAcc";
            this.chkAllowDupAcc.Size = new System.Drawing.Size(181, 21);
            this.chkAllowDupAcc.TabIndex = 13;
            this.chkAllowDupAcc.Text = "السماح بتكرار اسماء الحسابات";
            this.chkAllowDupAcc.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 198);
            this.panel1.TabIndex = 14;
            // 
            // frmAdminOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 277);
            this.Controls.Add(this.chkAllowDupAcc);
            this.Controls.Add(this.lblLicence);
            this.Controls.Add(this.chkJunkDB);
            this.Controls.Add(this.chkPrintMultiCopy);
            this.Controls.Add(this.chkPrintUnPost);
            this.Controls.Add(this.chkInsertDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkJunPass);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdminOption";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خيارات المدير";
            this.Load += new System.EventHandler(this.frmAdminOption_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAdminOption_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkJunPass;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkInsertDate;
        private System.Windows.Forms.CheckBox chkPrintUnPost;
        private System.Windows.Forms.CheckBox chkPrintMultiCopy;
        private System.Windows.Forms.CheckBox chkJunkDB;
        private System.Windows.Forms.TextBox lblLicence;
        private System.Windows.Forms.CheckBox chkAllowDupAcc;
        private System.Windows.Forms.Panel panel1;
    }
}
