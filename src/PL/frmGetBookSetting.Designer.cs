namespace ALTENIX.PL
{
    partial class frmGetBookSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetBookSetting));
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtSourceBook = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Location = new System.Drawing.Point(0, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(542, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSourceBook
            // 
            this.txtSourceBook.BackColor = System.Drawing.Color.Yellow;
            this.txtSourceBook.Location = new System.Drawing.Point(0, 80);
            this.txtSourceBook.Name = "txtSourceBook";
            this.txtSourceBook.Size = new System.Drawing.Size(542, 25);
            this.txtSourceBook.TabIndex = 1;
            this.txtSourceBook.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSourceBook.Enter += new System.EventHandler(this.txtSourceBook_Enter);
            this.txtSourceBook.Leave += new System.EventHandler(this.txtSourceBook_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(542, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "من الدفتر رقم";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn2
            // 
            this.btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2.BackgroundImage")));
            this.btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn2.Location = new System.Drawing.Point(287, 124);
            this.btn2.Margin = new System.Windows.Forms.Padding(4);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(116, 31);
            this.btn2.TabIndex = 6;
            this.btn2.Text = "الغاء الأمر";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1.BackgroundImage")));
            this.btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn1.Location = new System.Drawing.Point(138, 124);
            this.btn1.Margin = new System.Windows.Forms.Padding(4);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(116, 31);
            this.btn1.TabIndex = 5;
            this.btn1.Text = "مباشرة الجلب";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // frmGetBookSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 168);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSourceBook);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetBookSetting";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmGetBookSetting_Load);
            this.Shown += new System.EventHandler(this.frmGetBookSetting_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGetBookSetting_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtSourceBook;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btn2;
        public System.Windows.Forms.Button btn1;
    }
}
