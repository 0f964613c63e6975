/*
 * A modal dialog for picking one product by ID and entering an integer quantity and a decimal
 * price. The ID is either typed or chosen through frmPrdSearch, and it is checked against
 * frmMain.get_main.PrdCard when the ID box loses focus and again on OK. Numeric boxes are cleared
 * when their text does not parse. OK sets select to 1 and closes the form only when the ID matches
 * a product and the quantity is not empty; the values stay in the public text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALTENIX;
using ALTENIX.PL;
using System.Data.SqlClient;

namespace ALTENIX.PL.Stock
{
    public class frmAddPrdQtySn : Form
    {
        public TextBox txtPrdName;
        public TextBox txtPrdID;
        private Label label32;
        private Button btnSearch2;
        public TextBox txtQty;
        private Label label1;
        public TextBox txtPrice;
        private Label label2;
        private Button btnCancel;
        private Button btnOk;

        public frmAddPrdQtySn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the current ID through Properties.Settings.Default.PrdID before showing the
        /// search dialog, then copies cells 0 and 1 of its current row only if that dialog set
        /// select to 1; the empty catch ignores failures such as a missing current row.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            frmPrdSearch fr = new frmPrdSearch();
            if (txtPrdID.Text != string.Empty) Properties.Settings.Default.PrdID = txtPrdID.Text;
            fr.ShowDialog();
            try
            {
                if (fr.select == 1)
                {
                    txtPrdID.Text = fr.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtPrdName.Text = fr.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch { }
        }
      
        /// <summary>
        /// Invalid text is cleared rather than reported, so an empty box afterwards means nothing
        /// usable was entered.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal num;
            bool success = decimal.TryParse(txt.Text, out num);
            if (!success) txt.Clear();
        }
        /// <summary>
        /// For example, "2.5" fails int.TryParse and the quantity box is emptied.
        /// </summary>
        private void chk_int(TextBox txt)
        {
            int num;
            bool success = int.TryParse(txt.Text, out num);
            if (!success) txt.Clear();
        }
        private void txtQty_Leave(object sender, EventArgs e)
        {
            chk_int(txtQty);
        }

        private void txtPrice_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice);
        }

        private void frmAddPrdQtySn_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmAddPrdQtySn_KeyDown see Escape and Enter before the focused
            // control does.
            this.KeyPreview = true;
            select = 0;
        }

        /// <summary>
        /// Stays 0 on Cancel, Escape or closing the window; only btnOk_Click sets it to 1.
        /// </summary>
        public int select = 0;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            chk_int(txtQty);
            chk_numiric(txtPrice);

            // Quotes are doubled so an ID containing ' does not break the filter expression; an ID
            // with no matching row clears both ID and name, which then blocks the close below.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + txtPrdID.Text.Replace("'", "''") + "'").Length == 0)
            { txtPrdID.Clear(); txtPrdName.Clear(); }
            // Price may still be empty here; only ID and quantity are required.
            if (txtPrdID.Text != string.Empty && txtQty.Text != string.Empty)
            {
                select = 1;
                this.Close();
            }
        }

        private void frmAddPrdQtySn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
            if (e.KeyCode == Keys.Enter) btnOk.PerformClick();
        }

        private void txtPrdID_Leave(object sender, EventArgs e)
        {
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + txtPrdID.Text.Replace("'", "''") + "'").Length == 0)
            { txtPrdID.Clear(); txtPrdName.Clear(); }
        }

        private IContainer components = null;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddPrdQtySn));
            this.txtPrdName = new TextBox();
            this.txtPrdID = new TextBox();
            this.label32 = new Label();
            this.btnSearch2 = new Button();
            this.txtQty = new TextBox();
            this.label1 = new Label();
            this.txtPrice = new TextBox();
            this.label2 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // txtPrdName
            // 
            this.txtPrdName.BackColor = Color.White;
            this.txtPrdName.Location = new Point(275, 30);
            this.txtPrdName.Margin = new Padding(1, 3, 1, 3);
            this.txtPrdName.Name = "txtPrdName";
            this.txtPrdName.ReadOnly = true;
            this.txtPrdName.Size = new Size(267, 25);
            this.txtPrdName.TabIndex = 130;
            this.txtPrdName.TabStop = false;
            // 
            // txtPrdID
            // 
            this.txtPrdID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtPrdID.Location = new Point(124, 30);
            this.txtPrdID.Margin = new Padding(1, 3, 1, 3);
            this.txtPrdID.Name = "txtPrdID";
            this.txtPrdID.Size = new Size(149, 25);
            this.txtPrdID.TabIndex = 129;
            this.txtPrdID.Leave += new EventHandler(this.txtPrdID_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = SystemColors.ButtonFace;
            this.label32.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label32.Location = new Point(57, 35);
            this.label32.Margin = new Padding(1, 0, 1, 0);
            this.label32.Name = "label32";
            this.label32.Size = new Size(36, 18);
            this.label32.TabIndex = 132;
            this.label32.Text = "المادة";
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackColor = SystemColors.Control;
            this.btnSearch2.BackgroundImage = ((Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearch2.Location = new Point(95, 32);
            this.btnSearch2.Margin = new Padding(1, 3, 1, 3);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new Size(27, 23);
            this.btnSearch2.TabIndex = 131;
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = false;
            this.btnSearch2.Click += new EventHandler(this.btnSearch2_Click);
            // 
            // txtQty
            // 
            this.txtQty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtQty.Location = new Point(212, 76);
            this.txtQty.Margin = new Padding(1, 3, 1, 3);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(149, 25);
            this.txtQty.TabIndex = 133;
            this.txtQty.TextAlign = HorizontalAlignment.Center;
            this.txtQty.Leave += new EventHandler(this.txtQty_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.ButtonFace;
            this.label1.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new Point(174, 79);
            this.label1.Margin = new Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 18);
            this.label1.TabIndex = 134;
            this.label1.Text = "الكمية";
            // 
            // txtPrice
            // 
            this.txtPrice.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtPrice.Location = new Point(212, 107);
            this.txtPrice.Margin = new Padding(1, 3, 1, 3);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(149, 25);
            this.txtPrice.TabIndex = 135;
            this.txtPrice.TextAlign = HorizontalAlignment.Center;
            this.txtPrice.Leave += new EventHandler(this.txtPrice_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = SystemColors.ButtonFace;
            this.label2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new Point(174, 110);
            this.label2.Margin = new Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(36, 18);
            this.label2.TabIndex = 136;
            this.label2.Text = "السعر";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(306, 142);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 31);
            this.btnCancel.TabIndex = 138;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatStyle = FlatStyle.Popup;
            this.btnOk.ImeMode = ImeMode.NoControl;
            this.btnOk.Location = new Point(147, 142);
            this.btnOk.Margin = new Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 31);
            this.btnOk.TabIndex = 137;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmAddPrdQtySn
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(582, 184);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrdName);
            this.Controls.Add(this.txtPrdID);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.btnSearch2);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddPrdQtySn";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "اضافة مادة في عدة سطور";
            this.Load += new EventHandler(this.frmAddPrdQtySn_Load);
            this.KeyDown += new KeyEventHandler(this.frmAddPrdQtySn_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
