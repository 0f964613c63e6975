using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ALTENIX.PL.Account.AccStatment
{
 public partial class frmPrvSheetSummery: Form
    
    {

        public frmPrvSheetSummery()
        {
            InitializeComponent();
        }

        private void frmPrvSheetSummery_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
        }

        private void frmPrvSheetSummery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnOpenEnt_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnOpenEnt;
        private Label label1;
        public Label lblDetales;
        public Label lblPeriod;
        private Label label3;
        public Label lblResult;
        private Label label4;
        public  Label lblSavedDate;
        private Label label6;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnOpenEnt = new Button();
            label1 = new Label();
            lblDetales = new Label();
            lblPeriod = new Label();
            label3 = new Label();
            lblResult = new Label();
            label4 = new Label();
            lblSavedDate = new Label();
            label6 = new Label();
            SuspendLayout();
            // 
            // btnOpenEnt
            // 
            btnOpenEnt.BackgroundImage = Properties.Resources.yes3;
            btnOpenEnt.BackgroundImageLayout = ImageLayout.Stretch;
            btnOpenEnt.Location = new System.Drawing.Point(152, 276);
            btnOpenEnt.Name = "btnOpenEnt";
            btnOpenEnt.Size = new System.Drawing.Size(129, 27);
            btnOpenEnt.TabIndex = 8;
            btnOpenEnt.Text = "اغلاق";
            btnOpenEnt.UseVisualStyleBackColor = true;
            btnOpenEnt.Click += new System.EventHandler(btnOpenEnt_Click);
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Times New Roman", 11.25F, FontStyle.Bold | FontStyle.Underline,GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(7, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(197, 17);
            label1.TabIndex = 9;
            label1.Text = "البيـــــــــان";
            // 
            // lblDetales
            // 
            lblDetales.BorderStyle = BorderStyle.Fixed3D;
            lblDetales.Location = new System.Drawing.Point(0, 49);
            lblDetales.Name = "lblDetales";
            lblDetales.Size = new System.Drawing.Size(417, 27);
            lblDetales.TabIndex = 10;
            // 
            // lblPeriod
            // 
            lblPeriod.BorderStyle = BorderStyle.Fixed3D;
            lblPeriod.Location = new System.Drawing.Point(0, 107);
            lblPeriod.Name = "lblPeriod";
            lblPeriod.Size = new System.Drawing.Size(417, 27);
            lblPeriod.TabIndex = 12;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Times New Roman", 11.25F, FontStyle.Bold | FontStyle.Underline,GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(7, 83);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(225, 21);
            label3.TabIndex = 11;
            label3.Text = "الفتـــــرة";
            // 
            // lblResult
            // 
            lblResult.BorderStyle = BorderStyle.Fixed3D;
            lblResult.Location = new System.Drawing.Point(0, 169);
            lblResult.Name = "lblResult";
            lblResult.Size = new System.Drawing.Size(417, 27);
            lblResult.TabIndex = 14;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Times New Roman", 11.25F, FontStyle.Bold | FontStyle.Underline,GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(7, 145);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(213, 21);
            label4.TabIndex = 13;
            label4.Text = "النتيجــة";
            // 
            // lblSavedDate
            // 
            lblSavedDate.BorderStyle = BorderStyle.Fixed3D;
            lblSavedDate.Location = new System.Drawing.Point(0, 227);
            lblSavedDate.Name = "lblSavedDate";
            lblSavedDate.Size = new System.Drawing.Size(417, 27);
            lblSavedDate.TabIndex = 16;
            // 
            // label6
            // 
            label6.Font = new System.Drawing.Font("Times New Roman", 11.25F, FontStyle.Bold | FontStyle.Underline,GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(7, 206);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(210, 21);
            label6.TabIndex = 15;
            label6.Text = "تاريخ الحفظ";
            // 
            // frmPrvSheetSummery
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(415, 318);
            Controls.Add(lblSavedDate);
            Controls.Add(label6);
            Controls.Add(lblResult);
            Controls.Add(label4);
            Controls.Add(lblPeriod);
            Controls.Add(label3);
            Controls.Add(lblDetales);
            Controls.Add(label1);
            Controls.Add(btnOpenEnt);
            Font = new System.Drawing.Font("Times New Roman", 11.25F, FontStyle.Bold,GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrvSheetSummery";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new System.EventHandler(frmPrvSheetSummery_Load);
            KeyDown += new KeyEventHandler(frmPrvSheetSummery_KeyDown);
            ResumeLayout(false);

        }

        #endregion

       

       
    }
}
