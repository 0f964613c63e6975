namespace ALTENIX.PL.CoponFolder
{
    partial class frmSaleCopon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaleCopon));
            this.label1 = new System.Windows.Forms.Label();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.txtEndNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSearchRemarks = new System.Windows.Forms.Button();
            this.lblPrd = new System.Windows.Forms.Label();
            this.txtCoponCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtStartNo
            // 
            resources.ApplyResources(this.txtStartNo, "txtStartNo");
            this.txtStartNo.BackColor = System.Drawing.Color.Yellow;
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.Leave += new System.EventHandler(this.txtStartNo_Leave);
            // 
            // txtEndNo
            // 
            resources.ApplyResources(this.txtEndNo, "txtEndNo");
            this.txtEndNo.Name = "txtEndNo";
            this.txtEndNo.Leave += new System.EventHandler(this.txtEndNo_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Gray;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // txtRemarks
            // 
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Name = "txtRemarks";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnSearchRemarks
            // 
            resources.ApplyResources(this.btnSearchRemarks, "btnSearchRemarks");
            this.btnSearchRemarks.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearchRemarks.Name = "btnSearchRemarks";
            this.btnSearchRemarks.TabStop = false;
            this.btnSearchRemarks.UseVisualStyleBackColor = false;
            this.btnSearchRemarks.Click += new System.EventHandler(this.btnSearchRemarks_Click);
            // 
            // lblPrd
            // 
            resources.ApplyResources(this.lblPrd, "lblPrd");
            this.lblPrd.BackColor = System.Drawing.Color.Gray;
            this.lblPrd.ForeColor = System.Drawing.Color.White;
            this.lblPrd.Name = "lblPrd";
            // 
            // txtCoponCount
            // 
            resources.ApplyResources(this.txtCoponCount, "txtCoponCount");
            this.txtCoponCount.Name = "txtCoponCount";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // frmSaleCopon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtCoponCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPrd);
            this.Controls.Add(this.btnSearchRemarks);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtEndNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtStartNo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaleCopon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSaleCopon_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSaleCopon_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStartNo;
        private System.Windows.Forms.TextBox txtEndNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSearchRemarks;
        public System.Windows.Forms.Label lblPrd;
        private System.Windows.Forms.TextBox txtCoponCount;
        private System.Windows.Forms.Label label3;
    }
}
