/*
 * Edits the point-system options: an active flag, an amount and a point count. They are read from
 * acc.getPoinSysOptions when the form is first shown and written back through
 * acc.UpdatePointSystenOpt on save. Both text boxes are reformatted with thousands separators and
 * a decimal pattern from column 18 of gen.get_owner(), on show and whenever focus leaves them.
 * Saving is refused while column 4 of the current user's chech_admin_user row is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmPointSettings : Form
    {
        public frmPointSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Business-layer objects kept for the form's lifetime: gen supplies the owner row and the
        /// user check, and acc reads and writes the options.
        /// </summary>
        BL.Gen gen = new BL.Gen();
        BL.Sales acc = new BL.Sales();

        private void txtUnitVal12_Leave(object sender, EventArgs e)
        {
            // Non-numeric text becomes "1" first, so Convert.ToDecimal below cannot fail on it.
            // Text already shown as "1,234.50" still parses, because decimal.TryParse accepts
            // group separators by default.
            chk_numiric(txtAmount);
            // The owner value is spliced in after "#,0.", so if it held "00" then 1234.5 would
            // show as "1,234.50".
            txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
        }

        private void txtUnitVal22_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPoint);
            txtPoint.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPoint.Text)));
        }

        void chk_numiric(TextBox txt)
        {
            decimal n;
            bool isNumeric = decimal.TryParse(txt.Text, out n);
            if (!isNumeric)
                txt.Text = "1";
        }

        private void frmPointSettings_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPointSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void frmPointSettings_Shown(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt = acc.getPoinSysOptions();
            chkActive.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
            txtAmount.Text = dt.Rows[0][1].ToString();
            txtPoint.Text = dt.Rows[0][2].ToString();

            // The row reads above run outside the try, so only formatting failures are swallowed,
            // which leaves the stored text shown as it is.
            try
            {
                txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
                txtPoint.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPoint.Text)));
            }
            catch { }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Sends the displayed, separator-formatted text rather than parsed numbers.
                acc.UpdatePointSystenOpt(chkActive.Checked, txtAmount.Text, txtPoint.Text);
                Close();
            }
        }
    }
}
