namespace ALTENIX.PL
{
    partial class frmCurve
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCurve));
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevew = new System.Windows.Forms.Button();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.chkShowLenged = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // zg1
            // 
            this.zg1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zg1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zg1.Location = new System.Drawing.Point(4, 44);
            this.zg1.Name = "zg1";
            this.zg1.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zg1.ScrollGrace = 0D;
            this.zg1.ScrollMaxX = 0D;
            this.zg1.ScrollMaxY = 0D;
            this.zg1.ScrollMaxY2 = 0D;
            this.zg1.ScrollMinX = 0D;
            this.zg1.ScrollMinY = 0D;
            this.zg1.ScrollMinY2 = 0D;
            this.zg1.Size = new System.Drawing.Size(677, 349);
            this.zg1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOK.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(4, 1);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOK.Size = new System.Drawing.Size(114, 44);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "معاينة";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrevew
            // 
            this.btnPrevew.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrevew.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnPrevew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrevew.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPrevew.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnPrevew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevew.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevew.Image")));
            this.btnPrevew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrevew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrevew.Location = new System.Drawing.Point(139, 1);
            this.btnPrevew.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrevew.Name = "btnPrevew";
            this.btnPrevew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPrevew.Size = new System.Drawing.Size(114, 44);
            this.btnPrevew.TabIndex = 18;
            this.btnPrevew.Text = "طباعة";
            this.btnPrevew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrevew.UseVisualStyleBackColor = false;
            this.btnPrevew.Click += new System.EventHandler(this.btnPrevew_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // chkShowLenged
            // 
            this.chkShowLenged.AutoSize = true;
            this.chkShowLenged.Checked = true;
            this.chkShowLenged.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowLenged.Location = new System.Drawing.Point(319, 13);
            this.chkShowLenged.Name = "chkShowLenged";
            this.chkShowLenged.Size = new System.Drawing.Size(88, 17);
            this.chkShowLenged.TabIndex = 19;
            this.chkShowLenged.Text = "اظهار الفهرس";
            this.chkShowLenged.UseVisualStyleBackColor = true;
            this.chkShowLenged.CheckedChanged += new System.EventHandler(this.chkShowLenged_CheckedChanged);
            // 
            // frmCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 391);
            this.Controls.Add(this.chkShowLenged);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPrevew);
            this.Controls.Add(this.zg1);
            this.Name = "frmCurve";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مخطط بياني";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCurve_Load);
            this.Resize += new System.EventHandler(this.frmCurve_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZedGraph.ZedGraphControl zg1;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnPrevew;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.CheckBox chkShowLenged;
    }
}
