using System;
using System.Drawing;

namespace ALTENIX.PL.Voucher
{
    // The payment note's New button, as the receipt note and the journal voucher have it.
    public partial class frmPayNot
    {
        /// <summary>A new note in the current book: its number, Doc and header row, empty fields.</summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("4", 2)) return;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.ShowDialog();
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                en = 1;
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                txtLastRecNotID.Text = acc.get_last_pay_no_ID(txtDoc.Text).Rows[0][0].ToString();
                // A next number of 1 means the book has no notes yet, so the book's start number is used.
                if (Convert.ToInt32(acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtRecNotNo.Text = acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtRecNotNo.Text = txtStartNo.Text;
                if (Einvoice.IsDocStartFromOne()) txtRecNotNo.Text = Einvoice.LastDocSerial(txtLastRecNotID.Text);
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtRecNotNo.Text;
                txtRemarks.Clear(); txtAccID.Clear(); txtAccName.Clear(); txtAmount.Clear(); txtDeteles.Clear();
                txtCostID.Clear(); txtCostName.Clear(); txtPrj.Clear(); txtSno.Clear();
                txtAccIDDesc.Clear(); txtAccNameDesc.Clear(); txtDescAmt.Clear();
                // The cash account of the book's options is the note's other account.
                txtAccID1.Text = txtCashID.Text; txtAccName1.Text = txtCashName.Text;
                btnCrn.Text = DefultCrn; lblDescCrn.Text = DefultCrn; txtCrnEq.Text = "1";
                ChkPeriod.Checked = false; chkChecked.Checked = false;
                acc.add_pay_not_no(Convert.ToInt32(txtRecNotNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
                    Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastRecNotID.Text), txtBookName.Text, txtStartNo.Text);
                dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                position = dt.Rows.Count - 1;
                txtPosition.Text = dt.Rows.Count.ToString();
                btnDisable();
                txtAccID.Focus();
            }
        }
    }
}
