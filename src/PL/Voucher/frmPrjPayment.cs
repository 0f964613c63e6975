/*
 * Handles data entry on a project payment voucher form. Pressing Enter in an account, project or
 * cost-center box resolves the typed text through the lookup objects rec, prj, acc and cst, or
 * through a search dialog when the match is not unique; it then moves focus on and calls
 * call_balance. Choosing a project fills owner, value, stage and account ID/name pairs from a
 * project details row kept in prjdt, while pair 6 takes the tax account fields. Lookups run only
 * while the form-level edit flag is 1, and function and arrow keys are mapped to toolbar buttons.
 * Leave handlers clear unmatched account and project boxes and reformat amount boxes with a
 * decimal pattern from Point_DT, and on first show the date is defaulted and a tab may be hidden
 * by a permission check.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace ALTENIX.PL.Voucher
{
    public partial class frmPrjPayment : Form
    {
        /// <summary>
        /// Form-wide key handler. For Enter it first runs the lookup block of whichever box has
        /// focus, each block checking its own Focused flag, then applies the shared Enter handling
        /// and shortcut keys further down. Lookup errors in the seven account blocks are swallowed
        /// by their empty catches.
        /// </summary>
        private void frmPrjPayment_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is compared here, so Enter counts only with no modifier held; the shortcut
            // keys below compare KeyCode and fire even with Shift, Ctrl or Alt held.
            if (e.KeyData == Keys.Return)
            {
              

                try
                {
                    // Account 1 lookup: exactly one match from Search_acc_name resolves the box in
                    // place, otherwise the account search dialog is offered.
                    if (txtAccID1.Focused && edit == 1)
                    {
                        // One row means the typed text identifies a single account. For example,
                        // typing part of an ID that matches only the account "1201" turns the box
                        // into "1201". An empty box still runs the query but then goes to the else
                        // branch, where the empty guard stops it.
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                        {
                            // Column 1 is the name and column 0 the full ID. The name is read
                            // while the box still holds the typed text, and the type check below
                            // then uses the resolved ID.
                            txtaccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                            txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();
                            try
                            {
                                // Column 2 of the account record holds its type label, and
                                // anything other than the detail-account label is rejected. If the
                                // ID query returns no rows, Rows[0] throws and the catch clears
                                // the pair, so a pair whose type cannot be read is also emptied.
                                if (rec.searach_acc_by_ID(txtAccID1.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    // The frmOK.get_Ok form serves as a message box: its label
                                    // text and colours are set before ShowDialog, with red text
                                    // for this rejection.
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName1.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    // Both boxes are cleared after the message so the rejected
                                    // account does not stay on this voucher line.
                                    txtaccName1.Clear();
                                    txtAccID1.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName1.Clear();
                                txtAccID1.Clear();
                            }
                        }
                        else
                        {
                            // Zero or several matches: when text is present, the account search
                            // dialog opens in mode 1 with the typed text as its search; an empty
                            // box is left untouched.
                            if (txtAccID1.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                // select == 1 means the user confirmed a row, whose first two
                                // cells give ID and name as formatted text. On cancel the typed
                                // text stays as it was.
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID1.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName1.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }

                //###########################################
                try
                {
                    // Same resolution steps as account 1, applied to the txtAccID7/txtaccName7
                    // pair.
                    if (txtAccID7.Focused && edit == 1)
                    {
                        if (rec.Search_acc_name(txtAccID7.Text).Rows.Count == 1 && txtAccID7.Text != string.Empty)
                        {
                            txtaccName7.Text = rec.Search_acc_name(txtAccID7.Text).Rows[0][1].ToString();
                            txtAccID7.Text = rec.Search_acc_name(txtAccID7.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID7.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName7.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtaccName7.Clear();
                                    txtAccID7.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName7.Clear();
                                txtAccID7.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID7.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID7.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID7.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName7.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }









                //#################################

                try
                {
                    // Account 2 block, with the same steps for the txtAccID2/txtaccName2 pair.
                    if (txtAccID2.Focused && edit == 1)
                    {
                        if (rec.Search_acc_name(txtAccID2.Text).Rows.Count == 1 && txtAccID2.Text != string.Empty)
                        {
                            txtaccName2.Text = rec.Search_acc_name(txtAccID2.Text).Rows[0][1].ToString();
                            txtAccID2.Text = rec.Search_acc_name(txtAccID2.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID2.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName2.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtaccName2.Clear();
                                    txtAccID2.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName2.Clear();
                                txtAccID2.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID2.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID2.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID2.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName2.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }
                //--------------------------
                try
                {
                    // Account 3 block, with the same steps for the txtAccID3/txtaccName3 pair.
                    if (txtAccID3.Focused && edit == 1)
                    {
                        if (rec.Search_acc_name(txtAccID3.Text).Rows.Count == 1 && txtAccID3.Text != string.Empty)
                        {
                            txtaccName3.Text = rec.Search_acc_name(txtAccID3.Text).Rows[0][1].ToString();
                            txtAccID3.Text = rec.Search_acc_name(txtAccID3.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID3.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName3.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtaccName3.Clear();
                                    txtAccID3.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName3.Clear();
                                txtAccID3.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID3.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID3.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID3.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName3.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }
                //----------------------------
                try
                {
                    // Account 4 block, with the same steps for the txtAccID4/txtaccName4 pair.
                    if (txtAccID4.Focused && edit == 1)
                    {
                        if (rec.Search_acc_name(txtAccID4.Text).Rows.Count == 1 && txtAccID4.Text != string.Empty)
                        {
                            txtaccName4.Text = rec.Search_acc_name(txtAccID4.Text).Rows[0][1].ToString();
                            txtAccID4.Text = rec.Search_acc_name(txtAccID4.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID4.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName4.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtaccName4.Clear();
                                    txtAccID4.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName4.Clear();
                                txtAccID4.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID4.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID4.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID4.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName4.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }
                //--------------------------------
                try
                {
                    // Account 5 block. Choosing a project below also fills this pair from one of
                    // three candidate columns.
                    if (txtAccID5.Focused && edit == 1)
                    {
                        if (rec.Search_acc_name(txtAccID5.Text).Rows.Count == 1 && txtAccID5.Text != string.Empty)
                        {
                            txtaccName5.Text = rec.Search_acc_name(txtAccID5.Text).Rows[0][1].ToString();
                            txtAccID5.Text = rec.Search_acc_name(txtAccID5.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID5.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName5.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtaccName5.Clear();
                                    txtAccID5.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName5.Clear();
                                txtAccID5.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID5.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID5.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID5.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName5.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }
                //----------------------------
                try
                {
                    // Account 6 block. Each project selection below overwrites this pair with the
                    // tax account shown in txtTaxID/txtTaxName.
                    if (txtAccID6.Focused && edit == 1)
                    {
                        if (rec.Search_acc_name(txtAccID6.Text).Rows.Count == 1 && txtAccID6.Text != string.Empty)
                        {
                            txtaccName6.Text = rec.Search_acc_name(txtAccID6.Text).Rows[0][1].ToString();
                            txtAccID6.Text = rec.Search_acc_name(txtAccID6.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID6.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtaccName6.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtaccName6.Clear();
                                    txtAccID6.Clear();
                                }
                            }
                            catch
                            {
                                txtaccName6.Clear();
                                txtAccID6.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID6.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID6.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID6.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtaccName6.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch { }

                // Project lookup: a single match from get_all_prj_gen_search resolves the box
                // directly, otherwise the project search dialog decides. This block and the
                // cost-center block sit outside any try, so a lookup error here leaves the
                // handler.
                if (btnPrj.Focused && edit == 1)
                {
                    if (prj.get_all_prj_gen_search(btnPrj.Text).Rows.Count == 1 && btnPrj.Text != string.Empty)
                    {
                        // Focus moves to txtPrjVal before the fields are filled. When the handler
                        // falls through to the Enter handling below, GetNextControl therefore
                        // starts from the newly focused control.
                        txtPrjVal.Focus();
                        // Column 0 of the search result is the stored project name, and every
                        // query after this is keyed on that resolved text.
                        btnPrj.Text = prj.get_all_prj_gen_search(btnPrj.Text).Rows[0][0].ToString();
                        // prjdt is a form-level table, so this details row is still held after the
                        // handler returns.
                        prjdt = acc.getPrjDetalesPayment(btnPrj.Text);
                        // Pair 6 is set from the tax fields before the project row is read,
                        // whether or not that row exists.
                        txtAccID6.Text = txtTaxID.Text;
                        txtaccName6.Text = txtTaxName.Text;
                        // txtStageNo and txtPrevPrec take columns 0 and 1 of the first stage row.
                        // With no rows, both boxes keep their earlier text.
                        if (acc.getPrjPaymentStageNo(btnPrj.Text).Rows.Count > 0)
                        {
                            txtStageNo.Text = acc.getPrjPaymentStageNo(btnPrj.Text).Rows[0][0].ToString();
                            txtPrevPrec.Text = acc.getPrjPaymentStageNo(btnPrj.Text).Rows[0][1].ToString();
                        }

                        // With no details row, owner, value and account boxes keep their earlier
                        // text. Fields are read by fixed column position: 2 into txtOwner, 5 into
                        // txtPrjVal, 45 into txtAdv, then ID/name columns 27/29, 19/21, 20/22,
                        // 39/40 and 46/47 for accounts 1, 2, 3, 4 and 7.
                        if (prjdt.Rows.Count > 0)
                        {
                            txtOwner.Text = prjdt.Rows[0][2].ToString();
                            txtPrjVal.Text = prjdt.Rows[0][5].ToString();
                            txtAdv.Text = prjdt.Rows[0][45].ToString();


                            txtAccID1.Text = prjdt.Rows[0][27].ToString();
                            txtaccName1.Text = prjdt.Rows[0][29].ToString();

                            txtAccID2.Text = prjdt.Rows[0][19].ToString();
                            txtaccName2.Text = prjdt.Rows[0][21].ToString();

                            txtAccID3.Text = prjdt.Rows[0][20].ToString();
                            txtaccName3.Text = prjdt.Rows[0][22].ToString();

                            txtAccID4.Text = prjdt.Rows[0][39].ToString();
                            txtaccName4.Text = prjdt.Rows[0][40].ToString();
                            txtAccID7.Text = prjdt.Rows[0][46].ToString();
                            txtaccName7.Text = prjdt.Rows[0][47].ToString();


                            // Account 5 takes the first candidate pair whose ID is not empty,
                            // checked in the order 41/42, 15/17, 24/26. For example, if 41 is
                            // empty and 15 holds an ID, the pair comes from 15 and 17. If all
                            // three IDs are empty, the pair keeps its old text.
                            if (prjdt.Rows[0][41].ToString() != string.Empty)
                            {
                                txtAccID5.Text = prjdt.Rows[0][41].ToString();
                                txtaccName5.Text = prjdt.Rows[0][42].ToString();
                                // This return, and the one after the second candidate, ends the
                                // whole handler, so the focus move, SuppressKeyPress and
                                // call_balance below do not run for that keypress. Only the third
                                // candidate, or no candidate, falls through to them.
                                return;
                            }
                            else
                                if (prjdt.Rows[0][15].ToString() != string.Empty)
                            {
                                txtAccID5.Text = prjdt.Rows[0][15].ToString();
                                txtaccName5.Text = prjdt.Rows[0][17].ToString();
                                return;
                            }
                            else
                                if (prjdt.Rows[0][24].ToString() != string.Empty)
                            {
                                txtAccID5.Text = prjdt.Rows[0][24].ToString();
                                txtaccName5.Text = prjdt.Rows[0][26].ToString();

                            }
                        }

                    }
                    else
                    {
                        // The dialog path also runs for an empty box, opening the search with no
                        // text. A confirmed pick (select == 1) supplies the project through
                        // prjName instead of a grid cell.
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = btnPrj.Text;
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            txtPrjVal.Focus();
                            btnPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                            // From here the fill repeats the single-match branch step for step,
                            // including the tax pair, the stage row, the column positions and the
                            // early returns for account 5.
                            prjdt = acc.getPrjDetalesPayment(btnPrj.Text);
                            txtAccID6.Text = txtTaxID.Text;
                            txtaccName6.Text = txtTaxName.Text;

                            if (acc.getPrjPaymentStageNo(btnPrj.Text).Rows.Count > 0)
                            {
                                txtStageNo.Text = acc.getPrjPaymentStageNo(btnPrj.Text).Rows[0][0].ToString();
                                txtPrevPrec.Text = acc.getPrjPaymentStageNo(btnPrj.Text).Rows[0][1].ToString();
                            }

                            if (prjdt.Rows.Count > 0)
                            {
                                txtOwner.Text = prjdt.Rows[0][2].ToString();
                                txtPrjVal.Text = prjdt.Rows[0][5].ToString();
                                txtAdv.Text = prjdt.Rows[0][45].ToString();
                                txtAccID1.Text = prjdt.Rows[0][27].ToString();
                                txtaccName1.Text = prjdt.Rows[0][29].ToString();

                                txtAccID2.Text = prjdt.Rows[0][19].ToString();
                                txtaccName2.Text = prjdt.Rows[0][21].ToString();

                                txtAccID3.Text = prjdt.Rows[0][20].ToString();
                                txtaccName3.Text = prjdt.Rows[0][22].ToString();

                                txtAccID4.Text = prjdt.Rows[0][39].ToString();
                                txtaccName4.Text = prjdt.Rows[0][40].ToString();
                                txtAccID7.Text = prjdt.Rows[0][46].ToString();
                                txtaccName7.Text = prjdt.Rows[0][47].ToString();

                                if (prjdt.Rows[0][41].ToString() != string.Empty)
                                {
                                    txtAccID5.Text = prjdt.Rows[0][41].ToString();
                                    txtaccName5.Text = prjdt.Rows[0][42].ToString();
                                    return;
                                }
                                else
                                    if (prjdt.Rows[0][15].ToString() != string.Empty)
                                {
                                    txtAccID5.Text = prjdt.Rows[0][15].ToString();
                                    txtaccName5.Text = prjdt.Rows[0][17].ToString();
                                    return;
                                }
                                else
                                    if (prjdt.Rows[0][24].ToString() != string.Empty)
                                {
                                    txtAccID5.Text = prjdt.Rows[0][24].ToString();
                                    txtaccName5.Text = prjdt.Rows[0][26].ToString();

                                }
                            }

                        }
                    }

                }
                //--------------------------------


                if (txtCostID.Focused && edit == 1)
                {
                    // Cost-center lookup. Unlike the account boxes there is no empty-text guard,
                    // so Enter on an empty box opens frmSearchCoast in mode 1 with an empty
                    // search.
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        // The ID is replaced first, so the name query on the next line runs with
                        // the resolved ID rather than the typed text.
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        Account.frmSearchCoast.get_Coast.mode = 1;
                        Account.frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;

                        Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (Account.frmSearchCoast.get_Coast.select == 1)
                        {

                            txtCostID.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                }
            }

            // For Enter outside the side-entries grid that was not ended by an early return above,
            // this moves focus to the next control in tab order. It also suppresses the key so the
            // text box gets no Enter character, then calls call_balance.
            if (e.KeyData == Keys.Return && !dgvSideEnt.Focused)
            {
                // GetNextControl can return null when no further control exists, and the
                // null-conditional call then skips the Focus call.
                GetNextControl(ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
                call_balance();
            }
            // Inside dgvSideEnt, Enter is only suppressed: focus does not move, the grid does not
            // act on the key, and call_balance is not called.
            if (e.KeyData == Keys.Return && dgvSideEnt.Focused) e.SuppressKeyPress = true;

            // F3 clicks the closing-balance button that belongs to the selected tab: index 0 uses
            // txtCloseBalance and index 1 uses btnCloseBalanceTableSideEnt. F3 does nothing on any
            // other tab.
            if (e.KeyCode == Keys.F3)
            {
                if (tabControl1.SelectedIndex == 0) txtCloseBalance.PerformClick();
                if (tabControl1.SelectedIndex == 1) btnCloseBalanceTableSideEnt.PerformClick();
            }
            // Escape, F6, F7, F8 and F10 map to the exit, new, edit, save and print buttons
            // through PerformClick, so those buttons' own click handlers do the work.
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            // Right and Left click next and previous only while those buttons are enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // With edit at 0, both arrow keys are marked handled after any navigation click above.
            // While editing they are left unhandled for the focused control.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0))
                e.Handled = true;
        }

        /// <summary>
        /// Double-click opens the account search for pair 1, but only while editing. The current ID
        /// is written to the AccID application setting instead of txtSearch, and an empty box
        /// leaves the setting at its earlier value. On a pick, the raw cell Values fill ID and name
        /// and focus returns to the ID box.
        /// </summary>
        private void txtAccID1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID1.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID1.Text;

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID1.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName1.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID1.Focus();
            }
        }

        /// <summary>
        /// Same double-click search for pair 2.
        /// </summary>
        private void txtAccID2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID2.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID2.Text;

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID2.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName2.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID2.Focus();
            }
        }

        /// <summary>
        /// Same double-click search for pair 3.
        /// </summary>
        private void txtAccID3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID3.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID3.Text;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID3.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName3.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID3.Focus();
            }
        }

        /// <summary>
        /// Same double-click search for pair 4.
        /// </summary>
        private void txtAccID4_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID4.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID4.Text;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID4.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName4.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID4.Focus();
            }
        }

        /// <summary>
        /// Same double-click search for pair 5.
        /// </summary>
        private void txtAccID5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID5.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID5.Text;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID5.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName5.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID5.Focus();
            }
        }

        /// <summary>
        /// Same double-click search for pair 6.
        /// </summary>
        private void txtAccID6_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID6.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID6.Text;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID6.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName6.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID6.Focus();
            }
        }

        /// <summary>
        /// On leaving, only a zero match count clears ID and name. Text that matches one or more
        /// accounts stays as typed, even if it was never resolved with Enter.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear(); txtaccName1.Clear();
            }
        }

        private void txtAccID2_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID2.Text).Rows.Count == 0)
            {
                txtAccID2.Clear(); txtaccName2.Clear();
            }
        }

        private void txtAccID3_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID3.Text).Rows.Count == 0)
            {
                txtAccID3.Clear(); txtaccName3.Clear();
            }
        }

        private void txtAccID4_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID4.Text).Rows.Count == 0)
            {
                txtAccID4.Clear(); txtaccName4.Clear();
            }
        }

        private void txtAccID5_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID5.Text).Rows.Count == 0)
            {
                txtAccID5.Clear(); txtaccName5.Clear();
            }
        }

        /// <summary>
        /// Pair 6 is checked in the same way, including a tax account copied in by the project
        /// selection.
        /// </summary>
        private void txtAccID6_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID6.Text).Rows.Count == 0)
            {
                txtAccID6.Clear(); txtaccName6.Clear();
            }
        }

        /// <summary>
        /// Leaving the project box clears it when get_prj_in_voucher returns no rows. This is a
        /// different query from the Enter lookup, so a name accepted there is checked again here.
        /// </summary>
        private void btnPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(btnPrj.Text).Rows.Count == 0)
            {
                btnPrj.Clear();
            }
        }
        /// <summary>
        /// Runs on first show: the date is defaulted, Load1 runs, and then a permission row decides
        /// whether tabPage3 stays visible. The flag is column 5 of the first row returned for
        /// command "35", parsed as a Boolean, so a missing row or non-Boolean text throws here.
        /// </summary>
        private void frmPrjPayment_Shown(object sender, EventArgs e)
        {
            dateTextValidate(dtpDate);
            Load1();
            // myTabControl is never added to the form; it only takes ownership of tabPage3 below.
            System.Windows.Forms.TabControl myTabControl = new TabControl();
            //تعطيل التبويب الخاص بتحديد كود المشروع في حالة عدم امتلاك الهوية الخاصة بالحركة
            if (Convert.ToBoolean(gen.getUserSecureCmdPermission("35").Rows[0][5].ToString()) == false)
            {
                // Re-parenting tabPage3 to the unseen control removes it from tabControl1, which
                // hides the tab without disposing it.
                tabPage3.Parent = myTabControl;
                tabControl1.Refresh();
            }
        }
        /// <summary>
        /// Replaces an empty or "00/00/0000" date text with the current date and time; any other
        /// text is left unchanged.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if ((dtp.Text == "00/00/0000") | (dtp.Text == string.Empty)) dtp.Value = System.DateTime.Now;
        }
        /// <summary>
        /// Clears the box when its text does not parse as a decimal in the current culture, so
        /// non-numeric input ends up empty. Grouped text such as "1,234.50" still parses, so an
        /// amount already formatted by the Leave handlers survives this check.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal n;
            bool isN = decimal.TryParse(txt.Text, out n);
            if (!isN) txt.Clear();
        }
        /// <summary>
        /// Validates and reformats amount 1. The decimal part of the format pattern comes from
        /// column 18 of Point_DT. If that cell holds "00", the pattern is {0:#,0.00} and 1234.5
        /// becomes "1,234.50" with the culture's separators. An empty box makes Convert.ToDecimal
        /// throw, and the catch leaves the box empty.
        /// </summary>
        private void txtAmt1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt1);
            try
            {
                txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt1.Text)));
            }
            catch { }
        }

        /// <summary>
        /// Same check and formatting for amount 2. Because the formatted text parses again, later
        /// visits to the box keep the value.
        /// </summary>
        private void txtAmt2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt2);
            try
            {
                txtAmt2.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt2.Text)));
            }
            catch { }
        }

        /// <summary>
        /// Same check and formatting for amount 3. A missing Point_DT row also ends in the catch,
        /// leaving the validated text unformatted.
        /// </summary>
        private void txtAmt3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt3);
            try
            {
                txtAmt3.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt3.Text)));
            }
            catch { }
        }

        /// <summary>
        /// Same check and formatting for amount 4, using the same Point_DT column for the number of
        /// decimal places.
        /// </summary>
        private void txtAmt4_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt4);
            try
            {
                txtAmt4.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt4.Text)));
            }
            catch { }
        }
    }
}
