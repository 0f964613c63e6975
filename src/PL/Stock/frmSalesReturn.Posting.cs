/*
 * Posts a sales-return document and writes its journal lines. post asks the user to confirm, runs
 * chk_date_validate, then stamps the return header and its entry details with one of two status
 * strings through acc. save_cont_acc builds the voucher by calling acc.update_Sreturn_acc once per
 * line, each call tagged with a numeric line-code string, for the sale and payment, discounts,
 * optional stock-cost lines from Call_continue_jard, and up to five taxes. The methods share form
 * state: txtDoc is the document key, txtLastIntID is passed to every line, get_selected_rdb sets
 * the field select, and the edit flag is read by reload and closing. Dialog answers come from the
 * shared frmTowBtn and frmOK instances through their select field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Returns 1 to block posting and 0 to allow it. The user-rights check comes first, and a
        /// false value in column 5 of the current user's row stops everything before any date
        /// prompt is shown.
        /// </summary>
        private int chk_date_validate()
        {

            ALTENIX.BL.Gen co_gen = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {


                bool date_ = false;
                bool CorrectDate_ = false;
                // The right side is today at midnight, built by a round trip through a short date
                // string. Any earlier day therefore triggers the prompt, while a time later today
                // does not. For example, yesterday at 15:00 is earlier than today at 00:00, so the
                // prompt appears.
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {



                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    // Declining returns 1 at once, so the financial-period prompt and the
                    // permission check below are skipped.
                    if ((frmTowBtn.get_TowBtn.select != 1)) return 1;
                    date_ = true;
                }
                // The period bounds come from columns 1 and 2 of the first row of get_co_name.
                // Only the upper bound compares .Date, so any time on the last day of the period
                // still passes. The lower bound compares the full value.
                if ((dtpDate.Value < Convert.ToDateTime(co_gen.get_co_name().Rows[0][1].ToString()) || (dtpDate.Value.Date > Convert.ToDateTime(co_gen.get_co_name().Rows[0][2].ToString()))))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if ((frmTowBtn.get_TowBtn.select != 1)) return 1;
                    CorrectDate_ = true;
                }

                // Accepting a prompt is not enough. When column 1 of the admin option is false,
                // any accepted back-dated or out-of-period prompt still blocks posting with a
                // security message.
                if (Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) == false && (date_ || CorrectDate_))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;

                }
                else return 0;
            }
        }

        /// <summary>
        /// Asks for confirmation, then writes a status string to both the return header and its
        /// detail entries, keyed by txtDoc.
        /// </summary>
        private void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // A failed date check leaves both statuses untouched.
                if (chk_date_validate() == 1) return;
                // The header and the details always receive the same status string, with the
                // header written first.
                acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
            }
            else
            {
                // Declining the dialog is not a no-op: it writes the other status string to both
                // the header and the details.
                acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
            }
        }

        /// <summary>
        /// Maps the pricing radio buttons to the codes "1" to "4". If none is checked, select keeps
        /// its previous value. If several were checked, the later test wins.
        /// </summary>
        private void get_selected_rdb()
        {
            if (rdbAvg.Checked == true) @select = "1";
            if (rdbLastPrice.Checked == true) @select = "2";
            if (rdbFIFO.Checked == true) @select = "3";
            if (rdbLIFO.Checked == true) @select = "4";
        }

        /// <summary>
        /// Adds up the cost values that str.get_pric_continue returns for each row of
        /// get_qty_out_continue_jard_S_Return. Row columns 0, 1 and 2 are passed along with the
        /// pricing code and the cost center.
        /// </summary>
        private decimal Call_continue_jard()
        {
            get_selected_rdb();
            DataTable get_pic_continue = new DataTable();
            Decimal stock_balance_from_continue_jard = 0;
            get_pic_continue = str.get_qty_out_continue_jard_S_Return(txtDoc.Text);
            for (int x = 0; x < get_pic_continue.Rows.Count; x++)
            {
                try
                {
                    // The price query runs twice, once to test for rows and once to read row 0,
                    // column 0. A row with no result adds nothing, and any exception is swallowed,
                    // so that row counts as zero. For example, results of 10, none and 5.5 give
                    // 15.5.
                    if (str.get_pric_continue(select, get_pic_continue.Rows[x][0].ToString(), get_pic_continue.Rows[x][1].ToString(), txtCostCenterID.Text, get_pic_continue.Rows[x][2].ToString()).Rows.Count > 0)
                        stock_balance_from_continue_jard = stock_balance_from_continue_jard + Convert.ToDecimal(((((str.get_pric_continue(select, get_pic_continue.Rows[x][0].ToString(), get_pic_continue.Rows[x][1].ToString(), txtCostCenterID.Text, get_pic_continue.Rows[x][2].ToString()).Rows[0][0].ToString())))));

                }
                catch { }

            }
            return stock_balance_from_continue_jard;
        }

        /// <summary>
        /// In every call, the second and third arguments carry the amount on one side and "0" on
        /// the other. The eighth argument is the line code and the last is the counter-account.
        /// </summary>
        private void save_cont_acc()
        {
            string creditor = "";
            string creditor2 = "";
            string voucher = "";
            string voucher2 = "";
            // With no voucher info, the two descriptions are built from txtDetles and txtDetles1
            // plus the document number. Otherwise both descriptions use the voucher info text.
            if (txtVoucherInfo.Text == string.Empty)
            {
                voucher = txtDetles.Text + " " + txtDoc.Text;
                voucher2 = txtDetles1.Text + " " + txtDoc.Text;
            }
            else
            {
                voucher = txtVoucherInfo.Text;
                voucher2 = txtVoucherInfo.Text;
            }


            // creditor is the cash account unless the pay-way text equals this one fixed option.
            // In that case it is the customer account txtAccID.
            if (cmbPayWay.Text != "على الحساب")
                creditor = txtCashID.Text;
            else creditor = txtAccID.Text;
            // With TaxTotal set, tax is taken out of the general total. For example, a total of
            // 115 with tax of 15 gives "100".
            if (TaxTotal == true)
                creditor2 = (Convert.ToDecimal(txtGenTotal.Text) - Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            else
                creditor2 = txtGenTotal.Text;
            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";
            if (lblRDescount.Text == string.Empty)
                lblRDescount.Text = "0";
            // Net discount is the total discount minus the R discount. For example, 12 minus 4
            // gives 8, which selects the branch that adds discount line "2".
            string Descount = (Convert.ToDouble(lblDescountTotal.Text) - Convert.ToDouble(lblRDescount.Text)).ToString();

            // Here the creditor line gets code "1" and voucher2, and the sales line gets code "0"
            // and voucher. The zero-discount branch below swaps both. A negative net discount
            // matches neither branch, so no sale or payment lines are written.
            if (Convert.ToDouble(Descount) > 0)
            {
                acc.update_Sreturn_acc(creditor, "0", creditor2, txtDoc.Text, dtpDate.Value, voucher2, txtLastIntID.Text, "1", txtSalesID.Text);
                acc.update_Sreturn_acc(txtSalesID.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "0", creditor);
                acc.update_Sreturn_acc(txtDescounID.Text, "0", Descount, txtDoc.Text, dtpDate.Value, txtDetles2.Text + " " + txtDoc.Text, txtLastIntID.Text, "2", creditor);

                // For a non-account payment, lines "14" and "15" post creditor2 to txtAccID on
                // opposite sides, so they cancel on that account.
                if (cmbPayWay.Text != "على الحساب")
                {
                    acc.update_Sreturn_acc(txtAccID.Text, creditor2, "0", txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "14", txtCashID.Text);
                    acc.update_Sreturn_acc(txtAccID.Text, "0", creditor2, txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "15", txtSalesID.Text);

                }
            }
            if (Convert.ToDouble(Descount) == 0)
            {

                acc.update_Sreturn_acc(creditor, "0", creditor2, txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "0", txtSalesID.Text);
                acc.update_Sreturn_acc(txtSalesID.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, voucher2, txtLastIntID.Text, "1", creditor);
                if (cmbPayWay.Text != "على الحساب")
                {
                    acc.update_Sreturn_acc(txtAccID.Text, creditor2, "0", txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "14", txtCashID.Text);
                    acc.update_Sreturn_acc(txtAccID.Text, "0", creditor2, txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "15", txtSalesID.Text);

                }
            }
            // The R discount gets its own line "13" whenever it is positive, whichever discount
            // branch ran above.
            if (Convert.ToDouble(lblRDescount.Text) > 0)
            {
                acc.update_Sreturn_acc(txtRDescounID.Text, "0", lblRDescount.Text, txtDoc.Text, dtpDate.Value, txtDetles3.Text + " " + txtDoc.Text, txtLastIntID.Text, "13", creditor);
            }
            // Column 10 of the store settings enables the stock-cost pair "16" and "17".
            // Call_continue_jard runs once per line, so each line re-queries the prices.
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                acc.update_Sreturn_acc(txtCostID.Text, "0", Call_continue_jard().ToString(), txtDoc.Text, dtpDate.Value, txtDetles4.Text + " " + txtDoc.Text, txtLastIntID.Text, "16", txtStockID.Text);
                acc.update_Sreturn_acc(txtStockID.Text, Call_continue_jard().ToString(), "0", txtDoc.Text, dtpDate.Value, txtDetles5.Text + " " + txtDoc.Text, txtLastIntID.Text, "17", txtCostID.Text);
            }
            // Each of the five taxes follows one pattern. A positive value goes in the second
            // argument, a negative value is flipped and goes in the third, and zero writes
            // nothing. Taxes 1 to 5 use codes "3" to "7". For example, "-2.5" is written as "2.5"
            // on the third side.
            if (Convert.ToDouble(lblTax1Value.Text) > 0)
            {
                acc.update_Sreturn_acc(taxID1, lblTax1Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", creditor);
            }
            if (Convert.ToDouble(lblTax1Value.Text) < 0)
            {
                acc.update_Sreturn_acc(taxID1, "0", (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", creditor);
            }
            if (Convert.ToDouble(lblTax2Value.Text) > 0)
            {
                acc.update_Sreturn_acc(taxID2, lblTax2Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", creditor);
            }
            if (Convert.ToDouble(lblTax2Value.Text) < 0)
            {
                acc.update_Sreturn_acc(taxID2, "0", (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", creditor);
            }
            if (Convert.ToDouble(lblTax3Value.Text) > 0)
            {
                acc.update_Sreturn_acc(taxID3, lblTax3Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", creditor);
            }
            if (Convert.ToDouble(lblTax3Value.Text) < 0)
            {
                acc.update_Sreturn_acc(taxID3, "0", (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", creditor);
            }
            if (Convert.ToDouble(lblTax4Value.Text) > 0)
            {
                acc.update_Sreturn_acc(taxID4, lblTax4Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", creditor);
            }
            if (Convert.ToDouble(lblTax4Value.Text) < 0)
            {
                acc.update_Sreturn_acc(taxID4, "0", (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", creditor);
            }
            if (Convert.ToDouble(lblTax5Value.Text) > 0)
            {
                acc.update_Sreturn_acc(taxID5, lblTax5Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", creditor);
            }
            if (Convert.ToDouble(lblTax5Value.Text) < 0)
            {
                acc.update_Sreturn_acc(taxID5, "0", (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", creditor);
            }
            // With TaxTotal set, each non-zero tax gets a mirror line on creditor, on the opposite
            // side, with codes "8" to "12" and the tax account as counter-account.
            if (TaxTotal == true)
            {
                if (Convert.ToDouble(lblTax1Value.Text) > 0)
                {
                    acc.update_Sreturn_acc(creditor, "0", lblTax1Value.Text, txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1);
                }
                if (Convert.ToDouble(lblTax1Value.Text) < 0)
                {
                    acc.update_Sreturn_acc(creditor, (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1);
                }
                if (Convert.ToDouble(lblTax2Value.Text) > 0)
                {
                    acc.update_Sreturn_acc(creditor, "0", lblTax2Value.Text, txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2);
                }
                if (Convert.ToDouble(lblTax2Value.Text) < 0)
                {
                    acc.update_Sreturn_acc(creditor, (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2);
                }
                if (Convert.ToDouble(lblTax3Value.Text) > 0)
                {
                    acc.update_Sreturn_acc(creditor, "0", lblTax3Value.Text, txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3);
                }
                if (Convert.ToDouble(lblTax3Value.Text) < 0)
                {
                    acc.update_Sreturn_acc(creditor, (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3);
                }
                if (Convert.ToDouble(lblTax4Value.Text) > 0)
                {
                    acc.update_Sreturn_acc(creditor, "0", lblTax4Value.Text, txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4);
                }
                if (Convert.ToDouble(lblTax4Value.Text) < 0)
                {
                    acc.update_Sreturn_acc(creditor, (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4);
                }
                if (Convert.ToDouble(lblTax5Value.Text) > 0)
                {
                    acc.update_Sreturn_acc(creditor, "0", lblTax5Value.Text, txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5);
                }
                if (Convert.ToDouble(lblTax5Value.Text) < 0)
                {
                    acc.update_Sreturn_acc(creditor, (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5);
                }

            }

        }
        /// <summary>
        /// Refreshes the cached tables from the main form and disables record navigation. It then
        /// loads fresh data when not editing, or only reapplies the column options during an edit.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            CostBySerialDT = frmMain.get_main.CostBySerialDT;
            taxDT = frmMain.get_main.taxDT;
            Point_DT = gen.get_owner();


            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0) load();
            else read_col_option();
            tabControl1.SelectedIndex = 0;

            auto_size_col(DGV_voucher, 0);

        }

        /// <summary>
        /// set_optons runs on every close attempt. When editing, edit is cleared before the answer
        /// is checked and restored to 1 if the user cancels the close.
        /// </summary>
        private void frmSalesReturn_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                edit = 0;
                if (frmTowBtn.get_TowBtn.select != 1)
                {
                    e.Cancel = true;
                    edit = 1;
                }
                else edit = 0;
            }
        }

        /// <summary>
        /// Acts only while the ID box has focus. It fills the ID and name from an exact single
        /// match or from the cost-center search dialog.
        /// </summary>
        void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {
                // The single & means the search runs even for an empty ID. An empty ID never takes
                // the direct-fill path, so the dialog opens instead.
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 & CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    // This search uses the ID just written on the line above, not the text the
                    // user typed.
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    //فتح البحث عن مراكز كلفة
                    PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    // The dialog opens pre-filled with the typed text. Only a select value of 1
                    // copies cells 0 and 1 of its current row back into the form.
                    PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        CostID.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }
            }
        }
    }
}
