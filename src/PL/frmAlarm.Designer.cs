namespace ALTENIX.PL
{
    partial class frmAlarm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlarm));
            this.lblMenu = new System.Windows.Forms.Label();
            this.lblchecCount = new System.Windows.Forms.Label();
            this.lblChic2 = new System.Windows.Forms.Label();
            this.lblchc = new System.Windows.Forms.Label();
            this.lblDoc = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDocCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAltenixMail = new System.Windows.Forms.Label();
            this.lblPrd = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPrdCount = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDocPeriodCount = new System.Windows.Forms.Label();
            this.lblChic1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            resources.ApplyResources(this.lblMenu, "lblMenu");
            this.lblMenu.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblMenu.ForeColor = System.Drawing.Color.White;
            this.lblMenu.Name = "lblMenu";
            // 
            // lblchecCount
            // 
            resources.ApplyResources(this.lblchecCount, "lblchecCount");
            this.lblchecCount.BackColor = System.Drawing.Color.White;
            this.lblchecCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblchecCount.ForeColor = System.Drawing.Color.Black;
            this.lblchecCount.Name = "lblchecCount";
            // 
            // lblChic2
            // 
            resources.ApplyResources(this.lblChic2, "lblChic2");
            this.lblChic2.Name = "lblChic2";
            // 
            // lblchc
            // 
            resources.ApplyResources(this.lblchc, "lblchc");
            this.lblchc.BackColor = System.Drawing.Color.White;
            this.lblchc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblchc.ForeColor = System.Drawing.Color.Black;
            this.lblchc.Name = "lblchc";
            this.lblchc.Click += new System.EventHandler(this.lblchc_Click);
            // 
            // lblDoc
            // 
            resources.ApplyResources(this.lblDoc, "lblDoc");
            this.lblDoc.BackColor = System.Drawing.Color.White;
            this.lblDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDoc.ForeColor = System.Drawing.Color.Black;
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Click += new System.EventHandler(this.lblDoc_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblDocCount
            // 
            resources.ApplyResources(this.lblDocCount, "lblDocCount");
            this.lblDocCount.BackColor = System.Drawing.Color.White;
            this.lblDocCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDocCount.ForeColor = System.Drawing.Color.Black;
            this.lblDocCount.Name = "lblDocCount";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label2.Name = "label2";
            // 
            // lblAltenixMail
            // 
            resources.ApplyResources(this.lblAltenixMail, "lblAltenixMail");
            this.lblAltenixMail.ForeColor = System.Drawing.Color.Blue;
            this.lblAltenixMail.Name = "lblAltenixMail";
            // 
            // lblPrd
            // 
            resources.ApplyResources(this.lblPrd, "lblPrd");
            this.lblPrd.BackColor = System.Drawing.Color.White;
            this.lblPrd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrd.ForeColor = System.Drawing.Color.Black;
            this.lblPrd.Name = "lblPrd";
            this.lblPrd.Click += new System.EventHandler(this.lblPrd_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblPrdCount
            // 
            resources.ApplyResources(this.lblPrdCount, "lblPrdCount");
            this.lblPrdCount.BackColor = System.Drawing.Color.White;
            this.lblPrdCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrdCount.ForeColor = System.Drawing.Color.Black;
            this.lblPrdCount.Name = "lblPrdCount";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label8.Name = "label8";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label4.Name = "label4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // lblDocPeriodCount
            // 
            resources.ApplyResources(this.lblDocPeriodCount, "lblDocPeriodCount");
            this.lblDocPeriodCount.BackColor = System.Drawing.Color.White;
            this.lblDocPeriodCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDocPeriodCount.ForeColor = System.Drawing.Color.Black;
            this.lblDocPeriodCount.Name = "lblDocPeriodCount";
            // 
            // lblChic1
            // 
            resources.ApplyResources(this.lblChic1, "lblChic1");
            this.lblChic1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblChic1.Name = "lblChic1";
            // 
            // frmAlarm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblChic1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblDocPeriodCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPrd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblPrdCount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblAltenixMail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDoc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDocCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblchc);
            this.Controls.Add(this.lblChic2);
            this.Controls.Add(this.lblchecCount);
            this.Controls.Add(this.lblMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAlarm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlarm_FormClosing);
            this.Load += new System.EventHandler(this.frmAlarm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMenu;
        public System.Windows.Forms.Label lblchecCount;
        private System.Windows.Forms.Label lblChic2;
        private System.Windows.Forms.Label lblchc;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblDocCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblAltenixMail;
        private System.Windows.Forms.Label lblPrd;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lblPrdCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lblDocPeriodCount;
        private System.Windows.Forms.Label lblChic1;
    }
}
