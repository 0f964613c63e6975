using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CompleteDateTimePicker;

namespace ALTENIX.PL.Account
{
    partial class frmCrnDiffProcess
    {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrnDiffProcess));
            this.btnViewEntry = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGenerateEntry = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtBookNo = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnViewEntry
            // 
            this.btnViewEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnViewEntry.BackgroundImage")));
            this.btnViewEntry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnViewEntry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnViewEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnViewEntry.Location = new System.Drawing.Point(311, 155);
            this.btnViewEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewEntry.Name = "btnViewEntry";
            this.btnViewEntry.Size = new System.Drawing.Size(115, 31);
            this.btnViewEntry.TabIndex = 237;
            this.btnViewEntry.TabStop = false;
            this.btnViewEntry.Text = "عرض القيد";
            this.btnViewEntry.UseVisualStyleBackColor = true;
            this.btnViewEntry.Click += new System.EventHandler(this.btnViewEntry_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(438, 155);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 236;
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
            this.btnGenerateEntry.Location = new System.Drawing.Point(185, 155);
            this.btnGenerateEntry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGenerateEntry.Name = "btnGenerateEntry";
            this.btnGenerateEntry.Size = new System.Drawing.Size(115, 31);
            this.btnGenerateEntry.TabIndex = 235;
            this.btnGenerateEntry.TabStop = false;
            this.btnGenerateEntry.Text = "توليد القيد";
            this.btnGenerateEntry.UseVisualStyleBackColor = true;
            this.btnGenerateEntry.Click += new System.EventHandler(this.btnGenerateEntry_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 234;
            this.label3.Text = "بيان القيد";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Location = new System.Drawing.Point(101, 68);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(587, 25);
            this.txtRemarks.TabIndex = 233;
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(298, 21);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 231;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(414, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 232;
            this.label2.Text = "تاريخ القيد";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(23, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 229;
            this.label5.Text = "دفتر سند القيد";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.txtAccName);
            this.panel1.Controls.Add(this.txtAccID);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 138);
            this.panel1.TabIndex = 238;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(473, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(204, 17);
            this.label15.TabIndex = 221;
            this.label15.Text = "حـ/ تسوية فروقات اسعار صرف العملات";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(497, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 28);
            this.button1.TabIndex = 213;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Location = new System.Drawing.Point(26, 99);
            this.txtAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new System.Drawing.Size(303, 25);
            this.txtAccName.TabIndex = 220;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Location = new System.Drawing.Point(329, 99);
            this.txtAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(140, 25);
            this.txtAccID.TabIndex = 219;
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(677, 101);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 24);
            this.btnSearch.TabIndex = 203;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtBookNo
            // 
            this.txtBookNo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtBookNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.txtBookNo.Location = new System.Drawing.Point(101, 32);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new System.Drawing.Size(114, 28);
            this.txtBookNo.TabIndex = 230;
            this.txtBookNo.UseVisualStyleBackColor = false;
            // 
            // frmCrnDiffProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 195);
            this.Controls.Add(this.btnViewEntry);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGenerateEntry);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtBookNo);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCrnDiffProcess";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تسوية فروقات سعر صرف العملات";
            this.Load += new System.EventHandler(this.frmCrnDiffProcess_Load);
            this.Shown += new System.EventHandler(this.frmCrnDiffProcess_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCrnDiffProcess_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private string EntID;
        private string EntNo;
        private string Doc;
        private string DocName;
        private string BookName;
        private Button btnViewEntry;
        private Button btnCancel;
        private Button btnGenerateEntry;
        private Label label3;
        public TextBox txtRemarks;
        public CompleteDateTimePickerControl dtpDate;
        private Label label2;
        private Label label5;
        private Panel panel1;
        private Label label15;
        public Button button1;
        public TextBox txtAccName;
        public TextBox txtAccID;
        private Button btnSearch;
        public Button txtBookNo;
    }
}
