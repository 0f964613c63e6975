/*
 * Loads one row of administrator settings into check boxes and writes all seven values back when
 * Save is pressed. The licence box and the licence check box are hidden by default. They become
 * visible only when the dongle's licence string contains a digit, and the box then shows that
 * dongle value. Cancel and Escape close the form without saving anything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmAdminOption : Form
    {
         ALTENIX.BL.DonglePermmision don = new ALTENIX.BL.DonglePermmision();
         ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

        public frmAdminOption()
        {
            InitializeComponent();
        }

        private void frmAdminOption_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            DataTable dt = new DataTable();
            // Columns are read by position 0 to 6, so the query's column order must match. An
            // empty table throws on Rows[0].
            dt = gen.get_admin_option();
            // Convert.ToBoolean on a string accepts only "True" or "False" in any letter case, so
            // a stored "1" throws FormatException.
            chkJunPass.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
            chkInsertDate.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
            chkPrintUnPost.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
            chkPrintMultiCopy.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
            chkJunkDB.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
            // Shows the stored licence first. The block below replaces it with the dongle value
            // when that value holds a digit.
            lblLicence.Text = dt.Rows[0][5].ToString();
            chkAllowDupAcc.Checked = Convert.ToBoolean(dt.Rows[0][6].ToString());
            // For example, "AB123" yields the match "123", which is not empty, so both controls
            // are shown. A string with no digit gives an empty match, and the controls stay
            // hidden. LicenceNo is called twice.
            if (System.Text.RegularExpressions.Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() != string.Empty)
            {
                lblLicence.Visible = true;
                chkJunkDB.Visible = true;
                lblLicence.Text = don.LicenceNo();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // lblLicence.Text is saved even while hidden, so in that case the stored licence is
            // written back unchanged.
            gen.update_admin_option(chkJunPass.Checked, chkInsertDate.Checked, chkPrintUnPost.Checked, chkPrintMultiCopy.Checked, 
                chkJunkDB.Checked, lblLicence.Text,chkAllowDupAcc.Checked);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAdminOption_KeyDown(object sender, KeyEventArgs e)
        {
           if(e.KeyCode==Keys.Escape)
               this.Close();
        }

        private void lblLicence_Enter(object sender, EventArgs e)
        {
            // Highlights the read-only licence box while it has focus, and Leave turns it white
            // again.
            lblLicence.BackColor = Color.Yellow;
        }

        private void lblLicence_Leave(object sender, EventArgs e)
        {
            lblLicence.BackColor = Color.White;
        }
        
    }
}
