namespace ALTENIX.PL
{
    partial class frmStratUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStratUp));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblProramName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblLicence = new System.Windows.Forms.Label();
            this.lblShareWareCopy = new System.Windows.Forms.Label();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblLimtCopy = new System.Windows.Forms.Label();
            this.lblAciveEn = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblALTENIXSoft = new System.Windows.Forms.Label();
            this.lblUrl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblProramName
            // 
            resources.ApplyResources(this.lblProramName, "lblProramName");
            this.lblProramName.ForeColor = System.Drawing.Color.White;
            this.lblProramName.Name = "lblProramName";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Name = "lblVersion";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.btnOk_MouseEnter);
            this.btnOk.MouseLeave += new System.EventHandler(this.btnOk_MouseLeave);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblLicence
            // 
            resources.ApplyResources(this.lblLicence, "lblLicence");
            this.lblLicence.BackColor = System.Drawing.Color.Transparent;
            this.lblLicence.ForeColor = System.Drawing.Color.White;
            this.lblLicence.Name = "lblLicence";
            // 
            // lblShareWareCopy
            // 
            resources.ApplyResources(this.lblShareWareCopy, "lblShareWareCopy");
            this.lblShareWareCopy.BackColor = System.Drawing.Color.Yellow;
            this.lblShareWareCopy.Name = "lblShareWareCopy";
            // 
            // lblActive
            // 
            resources.ApplyResources(this.lblActive, "lblActive");
            this.lblActive.BackColor = System.Drawing.Color.Transparent;
            this.lblActive.ForeColor = System.Drawing.Color.White;
            this.lblActive.Name = "lblActive";
            // 
            // lblLimtCopy
            // 
            resources.ApplyResources(this.lblLimtCopy, "lblLimtCopy");
            this.lblLimtCopy.BackColor = System.Drawing.Color.Yellow;
            this.lblLimtCopy.Name = "lblLimtCopy";
            // 
            // lblAciveEn
            // 
            resources.ApplyResources(this.lblAciveEn, "lblAciveEn");
            this.lblAciveEn.BackColor = System.Drawing.Color.Transparent;
            this.lblAciveEn.ForeColor = System.Drawing.Color.White;
            this.lblAciveEn.Name = "lblAciveEn";
            // 
            // lblExpiryDate
            // 
            resources.ApplyResources(this.lblExpiryDate, "lblExpiryDate");
            this.lblExpiryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDate.ForeColor = System.Drawing.Color.White;
            this.lblExpiryDate.Name = "lblExpiryDate";
            // 
            // lblALTENIXSoft
            // 
            resources.ApplyResources(this.lblALTENIXSoft, "lblALTENIXSoft");
            this.lblALTENIXSoft.BackColor = System.Drawing.Color.Transparent;
            this.lblALTENIXSoft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblALTENIXSoft.Name = "lblALTENIXSoft";
            // 
            // lblUrl
            // 
            resources.ApplyResources(this.lblUrl, "lblUrl");
            this.lblUrl.BackColor = System.Drawing.Color.Transparent;
            this.lblUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblUrl_MouseClick);
            // 
            // frmStratUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.lblALTENIXSoft);
            this.Controls.Add(this.lblExpiryDate);
            this.Controls.Add(this.lblAciveEn);
            this.Controls.Add(this.lblLimtCopy);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.lblShareWareCopy);
            this.Controls.Add(this.lblLicence);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProramName);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmStratUp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmStratUp_Load);
            this.Shown += new System.EventHandler(this.frmStratUp_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStratUp_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblProramName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblLicence;
        private System.Windows.Forms.Label lblShareWareCopy;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.Label lblLimtCopy;
        private System.Windows.Forms.Label lblAciveEn;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label lblALTENIXSoft;
        private System.Windows.Forms.Label lblUrl;
    }
}
