namespace ALTENIX.PL
{
    partial class frmFastReportVoucher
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFastReportVoucher));
            this.lblRpt1 = new System.Windows.Forms.Label();
            this.lblRbtTitle1 = new System.Windows.Forms.Label();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblRpt2 = new System.Windows.Forms.Label();
            this.lblRbtTitle2 = new System.Windows.Forms.Label();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.lblRpt3 = new System.Windows.Forms.Label();
            this.lblRbtTitle3 = new System.Windows.Forms.Label();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDesgin1 = new System.Windows.Forms.Button();
            this.btnDesgin2 = new System.Windows.Forms.Button();
            this.btnDesgin3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRpt1
            // 
            this.lblRpt1.BackColor = System.Drawing.Color.White;
            this.lblRpt1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRpt1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRpt1.Location = new System.Drawing.Point(125, 39);
            this.lblRpt1.Name = "lblRpt1";
            this.lblRpt1.Size = new System.Drawing.Size(192, 22);
            this.lblRpt1.TabIndex = 10;
            this.lblRpt1.Visible = false;
            // 
            // lblRbtTitle1
            // 
            this.lblRbtTitle1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRbtTitle1.Location = new System.Drawing.Point(1, 40);
            this.lblRbtTitle1.Name = "lblRbtTitle1";
            this.lblRbtTitle1.Size = new System.Drawing.Size(118, 17);
            this.lblRbtTitle1.TabIndex = 9;
            this.lblRbtTitle1.Text = "ف مبيع";
            this.lblRbtTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRbtTitle1.Visible = false;
            // 
            // btnSearch1
            // 
            this.btnSearch1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch1.BackgroundImage")));
            this.btnSearch1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch1.Location = new System.Drawing.Point(323, 39);
            this.btnSearch1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.Size = new System.Drawing.Size(29, 18);
            this.btnSearch1.TabIndex = 11;
            this.toolTip1.SetToolTip(this.btnSearch1, "استعراض");
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Visible = false;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(88, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(116, 31);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "حفظ";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(234, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 31);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblRpt2
            // 
            this.lblRpt2.BackColor = System.Drawing.Color.White;
            this.lblRpt2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRpt2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRpt2.Location = new System.Drawing.Point(125, 70);
            this.lblRpt2.Name = "lblRpt2";
            this.lblRpt2.Size = new System.Drawing.Size(192, 22);
            this.lblRpt2.TabIndex = 15;
            this.lblRpt2.Visible = false;
            // 
            // lblRbtTitle2
            // 
            this.lblRbtTitle2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRbtTitle2.Location = new System.Drawing.Point(1, 71);
            this.lblRbtTitle2.Name = "lblRbtTitle2";
            this.lblRbtTitle2.Size = new System.Drawing.Size(118, 17);
            this.lblRbtTitle2.TabIndex = 14;
            this.lblRbtTitle2.Text = "ف مبيع";
            this.lblRbtTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRbtTitle2.Visible = false;
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch2.Location = new System.Drawing.Point(323, 70);
            this.btnSearch2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(29, 18);
            this.btnSearch2.TabIndex = 16;
            this.toolTip1.SetToolTip(this.btnSearch2, "استعراض");
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Visible = false;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // lblRpt3
            // 
            this.lblRpt3.BackColor = System.Drawing.Color.White;
            this.lblRpt3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRpt3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRpt3.Location = new System.Drawing.Point(125, 102);
            this.lblRpt3.Name = "lblRpt3";
            this.lblRpt3.Size = new System.Drawing.Size(192, 22);
            this.lblRpt3.TabIndex = 18;
            this.lblRpt3.Visible = false;
            // 
            // lblRbtTitle3
            // 
            this.lblRbtTitle3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRbtTitle3.Location = new System.Drawing.Point(1, 103);
            this.lblRbtTitle3.Name = "lblRbtTitle3";
            this.lblRbtTitle3.Size = new System.Drawing.Size(118, 17);
            this.lblRbtTitle3.TabIndex = 17;
            this.lblRbtTitle3.Text = "ف مبيع";
            this.lblRbtTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRbtTitle3.Visible = false;
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch3.Location = new System.Drawing.Point(323, 102);
            this.btnSearch3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(29, 18);
            this.btnSearch3.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btnSearch3, "استعراض");
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Visible = false;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(419, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "يجب تفعيل اعتمادة تقارير الفاست ريبورت من اعدادات البرنامج لتفعيل هذه الخاصية";
            // 
            // btnDesgin1
            // 
            this.btnDesgin1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDesgin1.BackgroundImage")));
            this.btnDesgin1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDesgin1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDesgin1.Location = new System.Drawing.Point(352, 39);
            this.btnDesgin1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDesgin1.Name = "btnDesgin1";
            this.btnDesgin1.Size = new System.Drawing.Size(29, 18);
            this.btnDesgin1.TabIndex = 21;
            this.toolTip1.SetToolTip(this.btnDesgin1, "تصميم التقرير");
            this.btnDesgin1.UseVisualStyleBackColor = true;
            this.btnDesgin1.Visible = false;
            this.btnDesgin1.Click += new System.EventHandler(this.btnDesgin1_Click);
            // 
            // btnDesgin2
            // 
            this.btnDesgin2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDesgin2.BackgroundImage")));
            this.btnDesgin2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDesgin2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDesgin2.Location = new System.Drawing.Point(352, 70);
            this.btnDesgin2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDesgin2.Name = "btnDesgin2";
            this.btnDesgin2.Size = new System.Drawing.Size(29, 18);
            this.btnDesgin2.TabIndex = 22;
            this.toolTip1.SetToolTip(this.btnDesgin2, "تصميم التقرير");
            this.btnDesgin2.UseVisualStyleBackColor = true;
            this.btnDesgin2.Visible = false;
            this.btnDesgin2.Click += new System.EventHandler(this.btnDesgin2_Click);
            // 
            // btnDesgin3
            // 
            this.btnDesgin3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDesgin3.BackgroundImage")));
            this.btnDesgin3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDesgin3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDesgin3.Location = new System.Drawing.Point(352, 102);
            this.btnDesgin3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDesgin3.Name = "btnDesgin3";
            this.btnDesgin3.Size = new System.Drawing.Size(29, 18);
            this.btnDesgin3.TabIndex = 23;
            this.toolTip1.SetToolTip(this.btnDesgin3, "تصميم التقرير");
            this.btnDesgin3.UseVisualStyleBackColor = true;
            this.btnDesgin3.Visible = false;
            this.btnDesgin3.Click += new System.EventHandler(this.btnDesgin3_Click);
            // 
            // frmFastReportVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 168);
            this.Controls.Add(this.btnDesgin3);
            this.Controls.Add(this.btnDesgin2);
            this.Controls.Add(this.btnDesgin1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRpt3);
            this.Controls.Add(this.lblRbtTitle3);
            this.Controls.Add(this.btnSearch3);
            this.Controls.Add(this.lblRpt2);
            this.Controls.Add(this.lblRbtTitle2);
            this.Controls.Add(this.btnSearch2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblRpt1);
            this.Controls.Add(this.lblRbtTitle1);
            this.Controls.Add(this.btnSearch1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFastReportVoucher";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تقارير الفاست ريبورت";
            this.Load += new System.EventHandler(this.frmFastReportVoucher_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFastReportVoucher_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblRpt1;
        public System.Windows.Forms.Label lblRbtTitle1;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblRpt2;
        public System.Windows.Forms.Label lblRbtTitle2;
        private System.Windows.Forms.Button btnSearch2;
        public System.Windows.Forms.Label lblRpt3;
        public System.Windows.Forms.Label lblRbtTitle3;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDesgin1;
        private System.Windows.Forms.Button btnDesgin2;
        private System.Windows.Forms.Button btnDesgin3;
    }
}
