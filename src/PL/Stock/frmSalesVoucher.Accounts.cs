/*
 * Handlers for the sales voucher form: permission-gated actions, account lookups, tax and
 * commission recalculation, adding product groups and assembly kits to the grid, freezing or
 * unfreezing a voucher, and re-saving every voucher in a book. Grid content lives in dt1, which
 * backs DGV_voucher, and most edits end in call_balance so totals are recomputed. Resave rewrites
 * the current voucher's header, rebuilds its entries and re-adds its detail rows. btnResave_Click
 * starts a BackgroundWorker whose DoWork marshals call_resave back onto the UI thread while
 * frmLoading1 is shown modally, and call_resave closes that dialog when the book has been walked.
 * The account search buttons all reuse the shared frmAccNameSearch instance and pre-seed
 * Settings.Default.AccID with the current id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using System.Data.SqlClient;


namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Column sizing runs only on the first show, while isLoading is still set, and the flag is
        /// cleared right after. DoEvents first lets pending paint and layout messages run, so the
        /// sizing sees the laid-out grid.
        /// </summary>
        private void frmSalesVoucher_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading)
                auto_size_col(DGV_voucher, 0);
            isLoading = false;
            // An unset date is replaced before load() runs, so loading works with a real date.
            dateTextValidate(dtpDate);
            load();
            TabControl tbc = new TabControl();
            // Without the secure-command permission (column 5 of the row for command "12"), four
            // tab pages are moved into a TabControl that is never shown. This hides them from
            // tabControl1 without disposing them. The lookup must return at least one row.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("12").Rows[0][5].ToString()))
            {
                tabPage2.Parent = tbc;
                tabPage3.Parent = tbc;
                this.tabPage11.Parent = tbc;
                this.tabPage12.Parent = tbc;
                tabControl1.Refresh();
            }
        }
        /// <summary>
        /// A zero date text or an empty text counts as unset and becomes the current date and time.
        /// Any other text is left as it is.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// Bulk delete passes two gates before opening the dialog. UserCmdMsg("12", 4) returning
        /// true stops here. Column 4 of the admin-user row being true marks a read-only user, who
        /// gets the security message.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("12", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable dt = new DataTable();
            // txtBookNo must hold an integer, or Convert.ToInt32 throws. A book with no vouchers
            // returns with no dialog.
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0)
                return;
            ALTENIX.PL.Voucher.frmDeleteGroup frmDLGrp = new ALTENIX.PL.Voucher.frmDeleteGroup();
            frmDLGrp.lblFrom1.Text = txtStartNo.Text;
            // The first column of the book's last row is passed on as the end of the range the
            // delete dialog works over.
            frmDLGrp.lblEntCount.Text = dt.Rows[dt.Rows.Count-1][0].ToString();
            frmDLGrp.txtBookNo.Text = txtBookNo.Text;
            frmDLGrp.lblVoucher.Text = "حذف جماعي لفواتير المبيع";
            frmDLGrp.voucher = "sales";
            frmDLGrp.chkAll.Text = "حذف كامل الدفتر";
            frmDLGrp.ShowDialog();
            // select == 1 means the delete dialog went ahead. All balances are recomputed before
            // the reload, so the reloaded voucher shows balances without the deleted vouchers.
            if (frmDLGrp.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }

        }
        /// <summary>
        /// The tax setup form is created first but only shown when a book number is present. A
        /// confirmed setup makes read_option reload the options into this form.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            frmTaxSetUP frm1 = new frmTaxSetUP();
            if (txtBookNo.Text == string.Empty)
                return;
            frm1.Voucher = "Sales";
            frm1.Book = txtBookNo.Text;
            frm1.ShowDialog();
            if (frm1.select == 1)
                read_option();
        }

        /// <summary>
        /// Each tax checkbox toggles whether its tax counts, so totals are recomputed at once.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax2_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax3_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax4_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax5_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        /// <summary>
        /// Menu permission column 59 gates this action. A user without it gets the no-permission
        /// message and the stock record form is not opened.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen_ = new ALTENIX.BL.Gen();
            DataTable dt_check = new DataTable();
            dt_check = gen_.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);

            if (!Convert.ToBoolean(dt_check.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }    

            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode = 1;
                // The product is looked up by the current row's product id, and column 1 of the
                // result is shown as text. The same value minus one becomes the zero-based
                // position, so "5" opens the record at index 4. If there is no current row, no id
                // or no match, the empty catch swallows the error and no form opens.
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[PrdID].Value.ToString()).Rows[0][1].ToString();
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[PrdID].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch
            { }
        }

        /// <summary>
        /// EndEdit commits any pending edit first, so FormattedValue reflects the typed text. Only
        /// values that parse as decimal are reformatted. Point_DT.Rows[0][col] is appended after
        /// "0." in a custom format. If that value is "00", 1234.5 becomes "1,234.50" with a
        /// thousands separator. Non-numeric cells are left untouched.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            DGV_voucher.EndEdit();
            decimal a;
            bool check = decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out a);
            if (check)
                DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Adds every ticked product from frmLoadStockGrp as a new voucher line. Nothing changes
        /// unless the dialog returns select == 1.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int j = 0;
            frmLoadStockGrp frmstk = new frmLoadStockGrp();
            frmstk.ShowDialog();
            if (frmstk.select != 1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // Selection is cleared first, so only rows picked in the next loop get removed.
            foreach (DataGridViewRow row_d in DGV_voucher.Rows)
            {
                row_d.Selected = false;
            }
            // Rows with an empty column 1 have no product id, so they are marked for removal.
            foreach (DataGridViewRow row_d in DGV_voucher.Rows)
            {
                if (row_d.Cells[1].FormattedValue.ToString() == string.Empty)
                    row_d.Selected = true;
            }
            foreach (DataGridViewRow row_d in DGV_voucher.SelectedRows)
            {
                // The grid's last row is always kept, even when blank.
                if (row_d.Index == DGV_voucher.Rows.Count - 1)
                    continue;
                DGV_voucher.Rows.Remove(row_d);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
            // These two adds aim to leave a blank row at index Rows.Count - 2. Filling starts
            // there through j.
            if (dt1.Rows.Count == 1)
                dt1.Rows.Add();
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();
            j = DGV_voucher.Rows.Count - 2;
            for (int i = 0; i < frmstk.dataGridView1.Rows.Count; i++)
            {
                // Cell 0 of the picker grid is the tick box. Only ticked rows are added, each into
                // row j, with the id, the name and a quantity of "1" written to dt1.
                if (Convert.ToBoolean(frmstk.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[j][1] = frmstk.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[j][2] = frmstk.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    dt1.Rows[j][4] = "1";
                    // The product's units are filled into grid columns 3 to 6 of row j. The row is
                    // read back through DGV_voucher, which must already show the dt1 values
                    // written above.
                    str.FNgetPrdUnits(DGV_voucher.Rows[j].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[j].Cells[4].FormattedValue.ToString(), DGV_voucher, j, 3, 4, 5, 6, 1);
                    // The price comes first from a customer-specific price for txtAccID. Otherwise
                    // it comes from the chosen default price list, where index 0 means no default.
                    // Index 2, for example, reads column 1 of the multi-unit price table. With
                    // neither, column 7 stays as filled so far.
                    if (prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString()).Rows.Count > 0)
                        DGV_voucher.Rows[j].Cells[7].Value = prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    else if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[j].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    // Quantity columns 4 to 6 use the places in Point_DT column 19, and price
                    // column 7 uses column 18.
                    Decimal_Point_AddGrp(4, 19, j);
                    Decimal_Point_AddGrp(5, 19, j);
                    Decimal_Point_AddGrp(6, 19, j);
                    Decimal_Point_AddGrp(7, 18, j);
                    // After each product, j moves on and a blank dt1 row is appended, so the next
                    // ticked product always has a row to fill.
                    j++;
                    dt1.Rows.Add();
                }
            }
            // Rows are renumbered and totals recomputed once, after all products are in, not per
            // product.
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        /// <summary>
        /// Picks the account for txtRDescounID through the shared search form in mode 1. The
        /// current id is stored in Settings.Default.AccID for the search form's use. Any error is
        /// swallowed, and set_optons runs in every case so the chosen account is stored.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtRDescounID.Text != string.Empty)
                    Settings.Default.AccID = txtRDescounID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtRDescounID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtRDescounName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            { }
            set_optons();
        }

        /// <summary>
        /// The chosen report name becomes the button's text and is then stored by set_optons. If
        /// the dialog is confirmed with nothing selected, SelectedItem is null and the catch
        /// swallows the exception.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

        /// <summary>
        /// The statement form opens only when the account summary query returns rows for txtAccID.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary frm = new ALTENIX.PL.AccSummary();
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                frm.AccID = txtAccID.Text;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Columns are resized on every row leave, so widths follow the content just edited.
        /// </summary>
        private void DGV_voucher_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmSalesVoucher_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Same lookup pattern as btnSearch4_Click, for the cost account.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtCostID.Text != string.Empty)
                    Settings.Default.AccID = txtCostID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtCostID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            { }
            set_optons();
        }

        /// <summary>
        /// Same lookup pattern, for the stock account.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtStockID.Text != string.Empty)
                    Settings.Default.AccID = txtStockID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtStockID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStockName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            { }
            set_optons();
        }
        /// <summary>
        /// Maps the costing radio buttons to codes "1" to "4" in select. If more than one is
        /// checked, the later check wins. If none is checked, select keeps its previous value.
        /// </summary>
        private void get_selected_rdb()
        {
            if (rdbAvg.Checked)
                select = "1";
            if (rdbLastPrice.Checked)
                select = "2";
            if (rdbFIFO.Checked)
                select = "3";
            if (rdbLIFO.Checked)
                select = "4";
        }

        /// <summary>
        /// On leaving the field, an id that matches no account is cleared together with its name.
        /// This way no unknown id stays on the voucher. The handlers below repeat this for each
        /// account field.
        /// </summary>
        private void txtCashID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 0)
            {
                txtCashID.Clear();
                txtCashName.Clear();
            }
        }

        private void txtSalesID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 0)
            {
                txtSalesID.Clear();
                txtSalesName.Clear();
            }
        }
        private void txtDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 0)
            {
                txtDescounID.Clear();
                txtDescounName.Clear();
            }
        }


        private void txtRDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 0)
            {
                txtRDescounID.Clear();
                txtRDescounName.Clear();
            }
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }

        private void txtStockID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtStockID.Text).Rows.Count == 0)
            {
                txtStockID.Clear();
                txtStockName.Clear();
            }
        }

        /// <summary>
        /// The chosen origin id goes into Item_orgin, which Resave writes into both the voucher
        /// header and every detail row. The button shows the origin's name.
        /// </summary>
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin frm = new frm_ItemOrigin();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                Item_orgin = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Toggles the voucher between frozen and not posted. The checks run in order: empty book,
        /// read-only user, already posted. A posted voucher can be neither frozen nor unfrozen
        /// here.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // txtBookNo must hold an integer, or Convert.ToInt32 throws.
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0)
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (lblPost.Text != "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The new status is written to both the voucher header and its entry details,
                    // so both carry the same status.
                    acc.post_sales_no(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = SystemColors.ControlDark;
                    lblPostEn.BackColor = SystemColors.ControlDark; ;
                    lblPostEn.Text = "Frozen";
                    // this.dt is reloaded so the book's voucher list reflects the new status.
                    this.dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                    // This return is required. Without it, the next block would see the frozen
                    // text just set and at once offer to unfreeze.
                    return;
                }
            }
            // Reached only for a voucher that was already frozen when the button was clicked.
            if (lblPost.Text == "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Unfreezing sets the status to the not-posted text in both the header and the
                    // entry details, matching the yellow Not Posted labels.
                    acc.post_sales_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;
                    this.dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Clearing Parent takes the form out of its container control, and TopMost keeps it above
        /// other windows.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Parent = null;
            TopMost = true;
        }

        /// <summary>
        /// The two pay-way combo boxes mirror each other by index. Setting a combo to the index it
        /// already has raises no SelectedIndexChanged, so this back-and-forth stops after one
        /// round.
        /// </summary>
        private void cmbPayWayEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPayWay.SelectedIndex = cmbPayWayEn.SelectedIndex;
        }

        private void cmbPayWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPayWayEn.SelectedIndex = cmbPayWay.SelectedIndex;
        }

        private void btnSearch7_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtComissionID.Text != string.Empty)
                    Settings.Default.AccID = txtComissionID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtComissionID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtComissionName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            { }
            set_optons();
        }

        private void btnSearch8_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtSalesmanID.Text != string.Empty)
                    Settings.Default.AccID = txtSalesmanID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtSalesmanID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtSalesmanName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            { }
            set_optons();
        }

        private void txtComissionID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtComissionID.Text).Rows.Count == 0)
            {
                txtComissionID.Clear();
                txtComissionName.Clear();
            }
        }

        private void txtSalesmanID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtSalesmanID.Text).Rows.Count == 0)
            {
                txtSalesmanID.Clear();
                txtSalesmanName.Clear();
            }
        }
        /// <summary>
        /// A commission amount that is not a valid decimal is cleared on leave.
        /// </summary>
        private void txtCommTaypAmt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtCommTaypAmt);
        }
        /// <summary>
        /// Any text decimal.TryParse rejects, including an empty string, is cleared. Accepted text
        /// is kept exactly as typed.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal a = 0;
            bool check = decimal.TryParse(txt.Text, out a);
            if (!check)
                txt.Clear();
        }

        /// <summary>
        /// Switching between percent and fixed commission changes the commission amount, so totals
        /// are recomputed.
        /// </summary>
        private void rdbPercentComm_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void rdbFixComm_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        /// <summary>
        /// Recomputes on each key only while edit == 1. Errors from half-typed input are swallowed,
        /// and the Leave handler cleans up the text.
        /// </summary>
        private void txtCommTaypAmt_KeyUp(object sender, KeyEventArgs e)
        {
            if (edit == 1)
            {
                try
                {
                    call_balance();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Adds the rows of a chosen assembly kit to the grid. Nothing happens unless the search
        /// was confirmed and returned at least one row.
        /// </summary>
        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            frmAssemblyKitSearch frm = new frmAssemblyKitSearch();
            frm.ShowDialog();
            int j = 0;
            if (frm.select == 1 && frm.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // j becomes the first row with an empty column 1. The search stops before the
                // grid's last row, and j stays 0 if no blank row is found.
                for (int i = 0; i < DGV_voucher.Rows.Count-1; i++)
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        j = i;
                        break;
                    }           
                }
                for (int i = 0; i < frm.dt.Rows.Count; i++)
                {
                    // Each kit row adds a dt1 row and rebinds the grid, so row j + 1 exists for
                    // the next kit row. Columns 1 to 7 are then copied from the kit.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    DGV_voucher.Rows[j].Cells[1].Value = frm.dt.Rows[i][1].ToString();
                    DGV_voucher.Rows[j].Cells[2].Value = frm.dt.Rows[i][2].ToString();
                    DGV_voucher.Rows[j].Cells[3].Value = frm.dt.Rows[i][3].ToString();
                    DGV_voucher.Rows[j].Cells[4].Value = frm.dt.Rows[i][4].ToString();
                    DGV_voucher.Rows[j].Cells[5].Value = frm.dt.Rows[i][5].ToString();
                    DGV_voucher.Rows[j].Cells[6].Value = frm.dt.Rows[i][6].ToString();
                    DGV_voucher.Rows[j].Cells[7].Value = frm.dt.Rows[i][7].ToString();
                    // A customer-specific price, when present, replaces the kit's price in the
                    // Price1 column.
                    if (prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[j].Cells[PrdID].FormattedValue.ToString()).Rows.Count > 0)
                        DGV_voucher.Rows[j].Cells[Price1].Value = prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[j].Cells[PrdID].FormattedValue.ToString()).Rows[0][0].ToString();
                    j++;
                }
                call_balance();
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                DGV_voucher.Focus();
            }
        }
        /// <summary>
        /// Walks the book from the current voucher, re-saving each one before moving on with
        /// btnNext. The voucher reached when Next is disabled is saved after the loop, if the book
        /// has vouchers. Closing the loading dialog here lets the modal ShowDialog in
        /// btnResave_Click return.
        /// </summary>
        private void call_resave()
        {
            while (btnNext.Enabled)
            {
                Resave();
                btnNext.PerformClick();
            }
            if (dt.Rows.Count > 0)
                Resave();
            frmLoading1.get_loading.Close();
        }
        /// <summary>
        /// Rewrites the voucher now shown on the form. The header is updated, its accounting
        /// entries are deleted and re-added, and its detail rows are added again. The entry status
        /// is then set from lblPost.
        /// </summary>
        private void Resave()
        {
            string taxNo = "";
            string str_itemstore = "";
            // Uses the customer account's tax number when it has one.
            if (gen.get_Acc_Tax_no(txtAccID.Text).Rows.Count > 0)
                taxNo = gen.get_Acc_Tax_no(txtAccID.Text).Rows[0][0].ToString();
            // An empty discount total is saved as "0", and an empty pay way as the Arabic credit
            // text.
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";
            if (cmbPayWay.Text == string.Empty) cmbPayWay.Text = "على الحساب";
            if (cmbPayWay.Text == string.Empty) cmbPayWay.Text = "Credit";
            string op_id = "";
            // error is reset before each voucher is saved.
            error = 0;
            // The voucher keeps its existing operation id if it has one. Otherwise the last
            // operation id is used.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                op_id = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                op_id = set1.get_last_op().Rows[0][0].ToString();
            acc.update_sales_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, lblLastBalance.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), cashPay, CashRet, CashDes, txtPoitDesc.Text, btnCrn.Text, txtCrnEq.Text,txtSalerID.Text);
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            // add_sales_acc is called once for each index 0 to 19, with the index passed as text.
            // taxNo is empty when the customer account has no tax number.
            for (int i = 0; i < 20; i++)
                acc.add_sales_acc(Convert.ToString(txtDoc.Text), dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, Convert.ToString(i), op_id,Convert.ToString(txtBookNo.Text), taxNo,txtSno.Text);
            // The bar runs to Rows.Count - 1, the same count as the detail loop, which leaves out
            // the grid's last row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Each row is saved in its own try, so a failing row is reported and skipped and the
            // rest are still saved. A skipped row does not advance the progress bar.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    // A row's own store in column 18 is used when set. Otherwise the voucher's
                    // store from btnStor applies.
                    str_itemstore = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                    if (str_itemstore == string.Empty)
                        str_itemstore = btnStor.Text;
                    // Rows without a product id are not saved, but they still advance the progress
                    // bar.
                    if (DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        acc.add_seles_deteles(DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[Unit].FormattedValue.ToString(),
                                            str_itemstore,
                                            DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString(), Convert.ToString(txtBookNo.Text), DGV_voucher.Rows[i].Cells[Rak].FormattedValue.ToString(), dtpDate.Value, Convert.ToString(op_id), txtEntNo.Text, txtLastIntID.Text,
                                            Convert.ToString(txtDoc.Text), DGV_voucher.Rows[i].Cells[Remarks].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[DelyNo].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[DelyDate].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[CasrPrj].FormattedValue.ToString(), txtAccID.Text, DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString(), Item_orgin, DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString(), "", DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString(),DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString());
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // The message names the 1-based row and the document number, so the failing
                    // line can be found.
                    frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString() + " " + txtDoc.Text;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
            // Runs after all detail rows are added.
            save_cont_acc();
            // Entries rebuilt above get the voucher's current status, so a frozen or posted
            // voucher keeps it after the re-save.
            acc.post_ent_deteles(Convert.ToString(txtDoc.Text), lblPost.Text);

        }


        /// <summary>
        /// Re-saves every voucher in the book with the current settings, after a confirmation.
        /// Reload and going to the first voucher make call_resave start at the beginning of the
        /// book.
        /// </summary>
        private void btnResave_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "سأقوم بإعادة حفظ كامل فواتير الدفتر مع تطبيق الاعدادات الحالية";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1)
                return;
            btnReload.PerformClick();
            btnfirstest.PerformClick();
            // set_optons stores the current settings before read_option reads them back, so the
            // re-save uses what is on screen now.
            set_optons();
            read_option();


            // The worker is started before the modal loading dialog opens. The dialog's message
            // loop then carries out the worker's Invoke, and call_resave closes the dialog when it
            // finishes.
            BackgroundWorker m_oWorker = null;
            m_oWorker = new BackgroundWorker();
            m_oWorker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            m_oWorker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();

        }

        /// <summary>
        /// Runs on a worker thread but marshals call_resave to the UI thread with Invoke, because
        /// call_resave reads and changes form controls. The worker thread blocks until call_resave
        /// returns.
        /// </summary>
        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
                           {
                               call_resave();
                           });
        }


    }
}
