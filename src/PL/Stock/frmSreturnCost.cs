/*
 * A small dialog that asks for one decimal amount. Text that does not parse is cleared when the
 * box loses focus and again on OK. select becomes 1 only when OK finds a valid amount; callers
 * read select and txtAmt after it closes, and they fill lblTitle themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALTENIX.PL.Stock
{
    public class frmSreturnCost : Form
    {
        public Label lblTitle;
        public TextBox txtAmt;
        private Label label1;
        private Button btnCancel;
        private Button btnOk;
        /// <summary>
        /// 0 when the dialog was cancelled or closed with Escape; 1 when OK accepted a number.
        /// </summary>
        public int select = 0;
        private System.ComponentModel.IContainer components = null;

        public frmSreturnCost()
        {
            InitializeComponent();
        }

        void chk_numiric(TextBox txt)
        {
            decimal d; 
            bool res = decimal.TryParse(txt.Text, out d);
            if (!res) txt.Clear(); 
        }
        
        void txtAmt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt);
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void frmSreturnCost_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            select = 0;
        }

        /// <summary>
        /// Validating first means OK with text such as "abc" clears the box and leaves the dialog
        /// open, with select still 0.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            chk_numiric(txtAmt);
            if (txtAmt.Text == string.Empty) return;
            select = 1;
            Close();
        }

        void frmSreturnCost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.Return) btnOk.PerformClick();
        }

        void frmSreturnCost_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtAmt;
        }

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
            this.lblTitle = new Label();
            this.txtAmt = new TextBox();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblTitle.Location = new Point(2, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(449, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtAmt
            // 
            this.txtAmt.BackColor = Color.Yellow;
            this.txtAmt.Location = new Point(127, 40);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new Size(213, 25);
            this.txtAmt.TabIndex = 1;
            this.txtAmt.TextAlign = HorizontalAlignment.Center;
            this.txtAmt.Leave += new EventHandler(this.txtAmt_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(84, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "المبلغ";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Location = new Point(250, 78);
            this.btnCancel.Margin = new Padding(4, 2, 4, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 31);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ALTENIX.Properties.Resources.yes3;
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatStyle = FlatStyle.Popup;
            this.btnOk.Location = new Point(93, 78);
            this.btnOk.Margin = new Padding(4, 2, 4, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 31);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmSreturnCost
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(451, 114);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.lblTitle);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSreturnCost";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmSreturnCost_Load);
            this.Shown += new EventHandler(this.frmSreturnCost_Shown);
            this.KeyDown += new KeyEventHandler(this.frmSreturnCost_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
