namespace ALTENIX.PL.Stock
{
    partial class frmPosGenEntry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosGenEntry));
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBookNo = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGenerateEntry = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(126, 88);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 105;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 106;
            this.label2.Text = "تاريخ القيد";
            // 
            // txtBookNo
            // 
            this.txtBookNo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtBookNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.txtBookNo.Location = new System.Drawing.Point(126, 48);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new System.Drawing.Size(114, 28);
            this.txtBookNo.TabIndex = 104;
            this.txtBookNo.UseVisualStyleBackColor = false;
            this.txtBookNo.Click += new System.EventHandler(this.txtBookNo_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(48, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 103;
            this.label5.Text = "دفتر سند القيد";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(154, 170);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 212;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGenerateEntry
            // 
            this.btnGenerateEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGenerateEntry.BackgroundImage")));
            this.btnGenerateEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGenerateEntry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGenerateEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGenerateEntry.Location = new System.Drawing.Point(23, 170);
            this.btnGenerateEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGenerateEntry.Name = "btnGenerateEntry";
            this.btnGenerateEntry.Size = new System.Drawing.Size(115, 31);
            this.btnGenerateEntry.TabIndex = 211;
            this.btnGenerateEntry.TabStop = false;
            this.btnGenerateEntry.Text = "توليد القيد";
            this.btnGenerateEntry.UseVisualStyleBackColor = true;
            this.btnGenerateEntry.Click += new System.EventHandler(this.btnGenerateEntry_Click);
            // 
            // frmPosGenEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(283, 212);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGenerateEntry);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPosGenEntry";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ترحيل فواتير نقطة البيع";
            this.Load += new System.EventHandler(this.frmPosGenEntry_Load);
            this.Shown += new System.EventHandler(this.frmPosGenEntry_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPosGenEntry_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button txtBookNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGenerateEntry;
    }
}
