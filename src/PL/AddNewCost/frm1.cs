/*
 * Collects a cost-centre code in txtAcc, typed in or picked through a search dialog, and shows the
 * centre's name in lblAcc. On leaving, text that is not a number is cleared. On validation, a code
 * must exist in BL.Coast.get_cost_setting and must not be of the detailed type. A static singleton
 * exposes the form with its public txtAcc and lblAcc, and focused text and combo boxes turn
 * yellow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ALTENIX.PL.AddNewCost
{
    public partial class frm1 : Form
    {
        public frm1()
        {
            InitializeComponent();
            if (frm == null)
                frm = this;

            // GetAll compares exact types, so only plain TextBox and ComboBox controls, at any
            // depth, get the focus highlight.
            IEnumerable<Control> ctrl1 = GetAll(this, typeof(TextBox));
            IEnumerable<Control> ctrl2 = GetAll(this, typeof(ComboBox));

            foreach (Control c in ctrl1) //text box Events
            {
                if (c is TextBox)
                {
                    (c as TextBox).LostFocus += new EventHandler(txt_leave);
                    (c as TextBox).Enter += new EventHandler(txt_enter);
                }

            }
            foreach (Control c in ctrl2) //combo box Events
            {
                if (c is ComboBox)
                {
                    (c as ComboBox).LostFocus += new EventHandler(cmb_leave);
                    (c as ComboBox).Enter += new EventHandler(cmb_enter);
                }

            }
        }

        #region singelton

        public static frm1 frm;
        private static void frm_closed(object sender, FormClosedEventArgs e) { frm = null; }
        /// <summary>
        /// Builds the shared instance when none exists; the FormClosed hook resets frm so a closed
        /// form is replaced on the next call. The constructor also claims frm when it is empty, so
        /// a form made with new becomes the shared one.
        /// </summary>
        public static frm1 get_wizard
        {
            get {
                if (frm == null)
                {
                    frm = new frm1();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
        
            }
        
        }

        #endregion
        #region enter&leave
        /// <summary>
        /// Focused boxes turn yellow and go back to white on losing focus, whatever colour they had
        /// before.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }

        void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }
        void cmb_enter(object sender, EventArgs e)
        {
            (sender as ComboBox).BackColor = Color.Yellow;
        }

        void cmb_leave(object sender, EventArgs e)
        {
            (sender as ComboBox).BackColor = Color.White;
        }
        #endregion
        ALTENIX.BL.Coast acc = new BL.Coast();
        /// <summary>
        /// Opens the cost search dialog modally in mode 2. When it reports select 1, copies the
        /// code and name from the first two cells of its current row; errors such as no current row
        /// are ignored.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmSearchCoast s = new PL.Account.frmSearchCoast(); s.mode = 2;
                s.ShowDialog();
                if (s.select == 1)
                {
                    txtAcc.Text = s.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblAcc.Text = s.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Leave runs before Validating, so non-numeric text is already cleared and skips this
        /// check. An unknown code, or one whose column 3 holds the detailed type, is rejected by
        /// clearing and refocusing the box; e.Cancel is not set.
        /// </summary>
        private void txtAcc_Validating(object sender, CancelEventArgs e)
        {
            if (txtAcc.Text != string.Empty)
            {
                if (acc.get_cost_setting(txtAcc.Text).Rows.Count == 0)
                {
                    frmOK.get_Ok.lblText.Text = "رمز المركز المدخل غير صالح";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtAcc.Focus();
                    txtAcc.Clear();
                    lblAcc.Text = "";
                }
                else
                {
                    if (acc.get_cost_setting(txtAcc.Text).Rows[0][3].ToString() == "حساب تفصيلي")
                    {
                        frmOK.get_Ok.lblText.Text = "يجب ادخال حساب عام رئيسي";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        txtAcc.Focus();
                        txtAcc.Clear();
                        lblAcc.Text = "";
                    }
                }
            }

        }

        /// <summary>
        /// Return shows column 1 of the first matching row in lblAcc. An empty box first clears the
        /// label and frm2's txtID, and an unknown code leaves the label unchanged.
        /// </summary>
        private void txtAcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtAcc.Text == string.Empty)
                { lblAcc.Text = ""; frm2.get_wizard.txtID.Clear(); }

              if (acc.get_cost_setting(txtAcc.Text).Rows.Count == 0) return;
              lblAcc.Text = acc.get_cost_setting(txtAcc.Text).Rows[0][1].ToString();
            }
        }

        private void txtAcc_Leave(object sender, EventArgs e)
        {
            if (txtAcc.Text == string.Empty) lblAcc.Text = "";
            chk_numiric(txtAcc);
        }
        /// <summary>
        /// Keeps only text that decimal.TryParse accepts in the current culture: 12a is cleared,
        /// 12.5 stays.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal a;
            bool b = decimal.TryParse(txt.Text, out a);
            if (!b) txt.Clear();
        }

        /// <summary>
        /// Puts the caret in txtAcc each time the form is shown.
        /// </summary>
        private void frm1_Shown(object sender, EventArgs e)
        {
           this.ActiveControl=  txtAcc;
        }
        /// <summary>
        /// Walks all descendants depth-first, then the direct children, keeping controls whose
        /// runtime type equals type exactly, so subclasses are left out. The result is lazy and
        /// walks the tree again on each enumeration.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }

    }
}
