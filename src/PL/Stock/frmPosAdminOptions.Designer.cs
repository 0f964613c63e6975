namespace ALTENIX.PL.Stock {
    partial class frmPosAdminOptions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosAdminOptions));
            this.btnShowEntry = new System.Windows.Forms.Button();
            this.btnClosPostPos = new System.Windows.Forms.Button();
            this.btnClosePos = new System.Windows.Forms.Button();
            this.brtRefCreditVoch = new System.Windows.Forms.Button();
            this.btnSalesReturn = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnShowEntry
            // 
            this.btnShowEntry.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowEntry.BackgroundImage")));
            this.btnShowEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowEntry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowEntry.Image = ((System.Drawing.Image)(resources.GetObject("btnShowEntry.Image")));
            this.btnShowEntry.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowEntry.Location = new System.Drawing.Point(36, 65);
            this.btnShowEntry.Margin = new System.Windows.Forms.Padding(4);
            this.btnShowEntry.Name = "btnShowEntry";
            this.btnShowEntry.Size = new System.Drawing.Size(255, 31);
            this.btnShowEntry.TabIndex = 223;
            this.btnShowEntry.TabStop = false;
            this.btnShowEntry.Text = "عرض القيد";
            this.btnShowEntry.UseVisualStyleBackColor = false;
            this.btnShowEntry.Click += new System.EventHandler(this.btnShowEntry_Click);
            // 
            // btnClosPostPos
            // 
            this.btnClosPostPos.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClosPostPos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClosPostPos.BackgroundImage")));
            this.btnClosPostPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClosPostPos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClosPostPos.Image = ((System.Drawing.Image)(resources.GetObject("btnClosPostPos.Image")));
            this.btnClosPostPos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClosPostPos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClosPostPos.Location = new System.Drawing.Point(36, 104);
            this.btnClosPostPos.Margin = new System.Windows.Forms.Padding(4);
            this.btnClosPostPos.Name = "btnClosPostPos";
            this.btnClosPostPos.Size = new System.Drawing.Size(255, 31);
            this.btnClosPostPos.TabIndex = 224;
            this.btnClosPostPos.TabStop = false;
            this.btnClosPostPos.Text = "اغلاق وترحيل نقطة البيع";
            this.btnClosPostPos.UseVisualStyleBackColor = false;
            this.btnClosPostPos.Click += new System.EventHandler(this.btnClosPostPos_Click);
            // 
            // btnClosePos
            // 
            this.btnClosePos.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClosePos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClosePos.BackgroundImage")));
            this.btnClosePos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClosePos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClosePos.Image = ((System.Drawing.Image)(resources.GetObject("btnClosePos.Image")));
            this.btnClosePos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClosePos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClosePos.Location = new System.Drawing.Point(36, 143);
            this.btnClosePos.Margin = new System.Windows.Forms.Padding(4);
            this.btnClosePos.Name = "btnClosePos";
            this.btnClosePos.Size = new System.Drawing.Size(255, 31);
            this.btnClosePos.TabIndex = 225;
            this.btnClosePos.TabStop = false;
            this.btnClosePos.Text = "اغلاق نقطة البيع";
            this.btnClosePos.UseVisualStyleBackColor = false;
            this.btnClosePos.Click += new System.EventHandler(this.btnClosePos_Click);
            // 
            // brtRefCreditVoch
            // 
            this.brtRefCreditVoch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.brtRefCreditVoch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("brtRefCreditVoch.BackgroundImage")));
            this.brtRefCreditVoch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.brtRefCreditVoch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.brtRefCreditVoch.Image = ((System.Drawing.Image)(resources.GetObject("brtRefCreditVoch.Image")));
            this.brtRefCreditVoch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.brtRefCreditVoch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.brtRefCreditVoch.Location = new System.Drawing.Point(36, 182);
            this.brtRefCreditVoch.Margin = new System.Windows.Forms.Padding(4);
            this.brtRefCreditVoch.Name = "brtRefCreditVoch";
            this.brtRefCreditVoch.Size = new System.Drawing.Size(255, 31);
            this.brtRefCreditVoch.TabIndex = 226;
            this.brtRefCreditVoch.TabStop = false;
            this.brtRefCreditVoch.Text = "تسجيل فاتورة آجلة";
            this.brtRefCreditVoch.UseVisualStyleBackColor = false;
            this.brtRefCreditVoch.Click += new System.EventHandler(this.brtRefCreditVoch_Click);
            // 
            // btnSalesReturn
            // 
            this.btnSalesReturn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSalesReturn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalesReturn.BackgroundImage")));
            this.btnSalesReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalesReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSalesReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnSalesReturn.Image")));
            this.btnSalesReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalesReturn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSalesReturn.Location = new System.Drawing.Point(37, 220);
            this.btnSalesReturn.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalesReturn.Name = "btnSalesReturn";
            this.btnSalesReturn.Size = new System.Drawing.Size(255, 31);
            this.btnSalesReturn.TabIndex = 227;
            this.btnSalesReturn.TabStop = false;
            this.btnSalesReturn.Text = "مرتجع مبيع";
            this.btnSalesReturn.UseVisualStyleBackColor = false;
            this.btnSalesReturn.Click += new System.EventHandler(this.btnSalesReturn_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(36, 259);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(255, 31);
            this.btnClose.TabIndex = 228;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "اغـــــلاق";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(23, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 271);
            this.panel1.TabIndex = 229;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(-3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(331, 19);
            this.label1.TabIndex = 230;
            this.label1.Text = "خيارات المشرف";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmPosAdminOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 337);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSalesReturn);
            this.Controls.Add(this.brtRefCreditVoch);
            this.Controls.Add(this.btnClosePos);
            this.Controls.Add(this.btnClosPostPos);
            this.Controls.Add(this.btnShowEntry);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPosAdminOptions";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خيارات المشرف";
            this.Load += new System.EventHandler(this.frmPosAdminOptions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPosAdminOptions_KeyDown);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Button btnShowEntry;
        public System.Windows.Forms.Button btnClosPostPos;
        public System.Windows.Forms.Button btnClosePos;
        public System.Windows.Forms.Button brtRefCreditVoch;
        public System.Windows.Forms.Button btnSalesReturn;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
