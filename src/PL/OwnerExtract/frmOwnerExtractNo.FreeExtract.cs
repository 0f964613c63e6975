/*
 * Handles the free owner-extract part of the form. AddNewFree checks the user's permission and
 * gathers header values from the add dialog. It then draws a new number and ID, saves the header
 * and the grid's detail rows, and locks navigation while the new record is edited. The other
 * handlers fill and validate the tax cost-center and account fields, format the retention percent
 * before recalculating totals, switch the grid in and out of full screen, and save the checked
 * flag for the current record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.Properties;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo : Form
    {
        void AddNewFree()
        {
            // A true value in the fifth column of the first row of the user's record blocks the
            // action and shows a read-only permission error instead.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmAddFreeOwnerExtract frmAddFreeOwnerExtract = new frmAddFreeOwnerExtract();
                frmAddFreeOwnerExtract.ShowDialog();
                // Nothing changes when the dialog is closed without confirming.
                if (!frmAddFreeOwnerExtract.IsOk)
                    return;
                clearText();
                contID = "";
                ContractorID = frmAddFreeOwnerExtract.txtContractorID.Text;
                txtContractorName.Text = frmAddFreeOwnerExtract.txtContractorName.Text;
                HajezID = frmAddFreeOwnerExtract.txtHajezAccID.Text;
                txtPrj.Text = frmAddFreeOwnerExtract.txtPrj.Text;
                rdbQty = frmAddFreeOwnerExtract.rdbQty.Checked;
                chkAmtIncTax = frmAddFreeOwnerExtract.chkAmtIncTax.Checked;
                // Without a retention account the percent is not taken from the dialog, so
                // HajezPercent keeps its earlier value.
                if (HajezID != string.Empty)
                    HajezPercent = frmAddFreeOwnerExtract.txtHajezPercent.Text;
                txtHajezPersent.Text = HajezPercent;
                txtExtraxtNo.Text = frmAddFreeOwnerExtract.txtExtractNo.Text;
                IncomingAcc = frmAddFreeOwnerExtract.txtIncomingAccID.Text;
                edit = 1;
                // Totals are recalculated from the new header values before the record is saved,
                // because the label totals are written into the header.
                call_balance();
                // The date is reset to now only when the thirteenth column of the first Point_DT
                // row is true.
                if (System.Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                    dtpDate.Value = DateTime.Now;
                mode = 0;
                edit = 1;
                txtNo.Text = Extract.get_last_OwnerExtract_No().Rows[0][0].ToString();
                txtID.Text = Extract.get_last_OwnerExtract_ID().Rows[0][0].ToString();
                // Details are loaded for the freshly drawn ID, so normally none exist and three
                // blank rows are added to give the grid editable lines.
                dt1 = Extract.getOwnerExtractDetales(txtID.Text);
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    row_num(dataGridView1);
                }
                dataGridView1.DataSource = dt1;
                IsFree = true;
                // The document text is built as prefix/number/extract number; for example, number
                // 15 and extract 3 give the prefix followed by /15/3.
                txtDoc.Text = "مستخلص مشروع/" + txtNo.Text + "/" + txtExtraxtNo.Text;
                // The header must be saved before the detail rows and before the checked flag is
                // cleared below, so that both writes refer to an existing record with this ID.
                Extract.AddOwnerExtractNo(txtID.Text, txtNo.Text, contID, dtpDate.Value, dtpStartDate.Value, dtpEndDate.Value
                    , txtDoc.Text, txtExtraxtNo.Text, ContractorID, HajezID, txtPrj.Text, txtRemarks.Text,
                    txtDetales.Text, txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text, txtCostID.Text,
                    this.rdbQty, this.chkAmtIncTax, HajezPercent, lblNet.Text, lblTotal.Text, lblHajezTotal.Text, lblTaxTotal.Text, IsFree, IncomingAcc);
                Cursor.Current = Cursors.WaitCursor;
                // Clearing the box fires chkChecked_CheckedChanged only if it was checked, which
                // then writes the unchecked state for the new ID.
                chkChecked.Checked = false;
                dt = Extract.getLastOwnerExtractNo();
                // Every grid row except the last is saved.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    // The arguments do not follow column order: cells 11 and 12 are passed before
                    // cells 7 to 10.
                    Extract.addOwnerExtractDetales(
                        txtID.Text, txtNo.Text,
                        dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[11].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[12].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[8].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[9].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[10].FormattedValue.ToString());
                }
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                write();
                try
                {
                    // The position shows how many rows getLastOwnerExtractNo returned, and falls
                    // back to 1 if reading that count throws.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                // Record navigation stays disabled while the new extract is being edited.
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                enable_btn();
                // Attachments are reloaded for the new document text only when the attachment tab
                // is shown.
                if (this.tabControl2.Visible)
                {
                    DocNovigatAttach.isCash = false;
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        private void bySearchCostAcc_Click(object sender, EventArgs e)
        {
            // The current account ID is handed to the search form through Settings so the search
            // can start from it, and select equal to 1 means a row was picked.
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtCostTaxAccID.Text != string.Empty)
                Settings.Default.AccID = txtCostTaxAccID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtCostTaxAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtCostTaxAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
            // Any exception from the search form is ignored and the cost fields stay unchanged.
            try
            {
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostTaxID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostTaxName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostTaxID.Focus();
                }
            }
            catch
            {
            }
        }

        private void txtCostTaxAccID_Leave(object sender, EventArgs e)
        {
            // An account ID with no matching account is cleared along with its name, so the pair
            // never holds an unknown ID.
            if (rec.Search_acc_name(txtCostTaxAccID.Text).Rows.Count == 0)
            {
                txtCostTaxAccID.Clear();
                txtCostTaxAccName.Clear();
            }
        }

        private void txtCostTaxID_Leave(object sender, EventArgs e)
        {
            // The same rule applies to cost centers: an ID that is not found clears both the ID
            // and the name.
            if (cst.get_coast_search1(txtCostTaxID.Text).Rows.Count == 0)
            {
                txtCostTaxID.Clear();
                txtCostTaxName.Clear();
            }
        }

        private void txtHajezPersent_Leave(object sender, EventArgs e)
        {
            decimal n1;
            // The percent is cleared when it is not a number or when no retention account is set.
            if (!decimal.TryParse(txtHajezPersent.Text, out n1) || HajezID == string.Empty)
                txtHajezPersent.Clear();
            if (txtHajezPersent.Text != string.Empty)
                txtHajezPersent.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtHajezPersent.Text)));
            HajezPercent = txtHajezPersent.Text;
            // The formatted text is stored in HajezPercent before the totals are recalculated.
            call_balance();
        }

        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // Size and location are saved before docking, because Fill overwrites them and the
                // restore branch needs the saved values.
                dgvW = dataGridView1.Width;
                dgvH = dataGridView1.Height;
                dgvLocX = dataGridView1.Location.X;
                dgvLocY = dataGridView1.Location.Y;
                dataGridView1.Dock = DockStyle.Fill;
                dataGridView1.BringToFront();
                IsFallScreen = true;
                // The tooltip and icon are switched so the button shows the action the next click
                // will take.
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                dataGridView1.Dock = DockStyle.None;
                IsFallScreen = false;
                dataGridView1.Size = new Size(dgvW, dgvH);
                dataGridView1.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
                lblChecked.Visible = true;
            else
                lblChecked.Visible = false;
            if (chkChecked.Checked)
                chkChecked.BackColor = Color.Green;
            else
                chkChecked.BackColor = Color.Transparent;
            // Every change is saved at once for the current ID and document, using the form's Name
            // to identify the source.
            gen.UpdateVocherChecked(txtID.Text, Name, chkChecked.Checked, txtDoc.Text, txtNo.Text, "0");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
