/*
 * Asks for a source book number and copies that book into the book named by TargetBook for the
 * voucher in Voucher, through Gen. The caller sets TargetBook and Voucher, shows the form and
 * reads select, which is 1 only after a copy was requested and 0 otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    public partial class frmGetBookSetting : Form
    {
        public frmGetBookSetting()
        {
            InitializeComponent();
        }


        private void frmGetBookSetting_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtSourceBook;
        }

        private void frmGetBookSetting_Load(object sender, EventArgs e)
        {
            // Reset on each load so a cancel or Escape close leaves select at 0.
            select = 0;
            this.BringToFront();
            KeyPreview = true;
        }

        private void frmGetBookSetting_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
                btn1.PerformClick();
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Clears text that int.TryParse rejects, so "12a" becomes empty while "7" or "-3" stays.
        /// </summary>
        void chk_numiric(TextBox txt)
        {
            int Num;
            bool isNum = int.TryParse(txt.Text, out Num);

            if (!isNum)
                txt.Clear();

        }


        public string TargetBook = "";
        public string Voucher = "";
        public int select=0;
        Gen gen = new Gen();
        private void txtSourceBook_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtSourceBook);
            txtSourceBook.BackColor = Color.White;

        }

        private void btn1_Click(object sender, EventArgs e)
        {
            chk_numiric(txtSourceBook);
            // An empty or cleared number stops here without copying or closing.
            if (txtSourceBook.Text == string.Empty) return;


              gen.get_book_from_another(txtSourceBook.Text, TargetBook,this.Voucher);
          
            select = 1;
            this.Close();
            
            
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtSourceBook_Enter(object sender, EventArgs e)
        {
            txtSourceBook.BackColor = Color.Yellow;
        }
        }
}
