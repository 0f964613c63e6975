/*
 * Implements the service-voucher form's posting, deletion, freezing, printing and grid-lookup
 * handlers. Most actions first read the current user's permission row from gen.chech_admin_user,
 * then call acc/gen data methods and reload the form through btnReload or get_last_pruch_no. Bulk
 * post, unpost and delete pass the book number, start number and last voucher number to a modal
 * dialog, and recompute balances only when that dialog reports select == 1. Printing goes through
 * callPrint, which picks FastReport or an Access report; the Access path fills the Print table row
 * by row in print() and then prints or previews according to PrintMode and printGroup. The lblPost
 * text ("مرحل", "مجمّد", "غير مرحل") is the status that the delete, freeze and print checks
 * compare against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.DAL;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.PL.Voucher;

namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : Form
    {
        /// <summary>
        /// Opens bulk posting for the current book after two permission checks: column 4 of the
        /// user's permission row shows the read-only message, and a false column 5 blocks posting.
        /// The permission row is queried again for each check.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable vouchers = new DataTable();
                // The book's voucher list supplies the upper bound for the dialog; an empty book
                // returns without any message.
                vouchers = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
                if (vouchers.Rows.Count == 0) return;

                frmPostEnt frmPostEnt = new frmPostEnt();
                frmPostEnt.lblFrom1.Text = this.txtStartNo.Text;
                // Column 0 of the last returned row is shown as the voucher count or last number
                // in the dialog.
                frmPostEnt.lblEntCount.Text = vouchers.Rows[vouchers.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = this.txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "ترحيل جماعي للفواتير الخدمية";

                frmPostEnt.voucher = "ServiceVoucher";
                frmPostEnt.chkAll.Text = "ترحيل كامل الدفتر";
                frmPostEnt.act = "post";
                // Only the post dialog receives TaxTotal; the unpost path does not set it.
                frmPostEnt.TaxTotal = TaxTotal;
                frmPostEnt.ShowDialog();

                // Balances are recomputed and the form is reloaded only when the dialog confirms.
                // Cancelling leaves both as they were.
                if (frmPostEnt.select == 1)
                {
                    gen.update_all_balance();
                    this.btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Mirrors btnPost_Click for bulk unposting: the same read-only check on column 4, then
        /// column 3 of the permission row must be true. The dialog runs with act = "unpost".
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable vouchers = new DataTable();
                vouchers = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
                if (vouchers.Rows.Count == 0) return;

                frmPostEnt frmPostEnt = new frmPostEnt();
                frmPostEnt.lblFrom1.Text = this.txtStartNo.Text;
                frmPostEnt.lblEntCount.Text = vouchers.Rows[vouchers.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = this.txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "الغاء ترحيل جماعي للفواتير الخدمية";
                frmPostEnt.voucher = "ServiceVoucher";
                frmPostEnt.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                frmPostEnt.act = "unpost";
                frmPostEnt.ShowDialog();

                if (frmPostEnt.select == 1)
                {
                    gen.update_all_balance();
                    this.btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Opens bulk deletion for the current book. UserCmdMsg returning true aborts before any
        /// other check, and only the read-only flag (column 4) is tested here, with no separate
        /// delete permission.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("9", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable vouchers = new DataTable();
                vouchers = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
                if (vouchers.Rows.Count == 0) return;

                frmDeleteGroup frmDeleteGroup = new frmDeleteGroup();
                frmDeleteGroup.lblFrom1.Text = this.txtStartNo.Text;
                frmDeleteGroup.lblEntCount.Text = vouchers.Rows[vouchers.Rows.Count - 1][0].ToString();
                frmDeleteGroup.txtBookNo.Text = this.txtBookNo.Text;
                frmDeleteGroup.lblVoucher.Text = "حذف جماعي للفواتير الخدمية";
                frmDeleteGroup.voucher = "ServiceVoucher";
                frmDeleteGroup.chkAll.Text = "حذف كامل الدفتر";
                frmDeleteGroup.ShowDialog();
                // As with posting, balances and the reload run only after the group-delete dialog
                // reports select == 1.
                if (frmDeleteGroup.select == 1)
                {
                    gen.update_all_balance();
                    this.btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Deletes the current voucher after a chain of checks taken in order: UserCmdMsg,
        /// read-only flag, reservation by another machine, permission to delete checked vouchers,
        /// and frozen status. The first check that fails shows its message and stops.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("9", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "ServiceVoucher").Rows.Count > 0)
            {
                // ChkDocRes is queried a second time to read the reserving machine's name from
                // column 0 of its first row.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "ServiceVoucher").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if ((!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()))&&chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A posted voucher only produces a notice here. The confirmation dialog below is
                // still shown after it.
                if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الفاتورة الحالية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Deletion marks the document deleted, copies the voucher and its entry
                    // details to the recycle area, and then resets both records to the unposted
                    // status.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_serviceVoucher_no_to_recycle(this.txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(this.txtDoc.Text);
                    acc.post_service_voucher_no(Convert.ToString(txtDoc.Text), ("غير مرحل"));
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), ("غير مرحل"));
                    // The position steps back one record. Example: deleting the fourth voucher
                    // (position 3) leaves position 2 and the display "3".
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    gen.update_all_balance();
                    // dt is refreshed from the book so that the navigation checks below count the
                    // remaining vouchers.
                    dt = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
                    // Position is clamped to the first record when it drops below zero but
                    // vouchers remain.
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }

                    // The recycle button image is switched according to whether gen.recycle()
                    // returns any rows.
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                    else frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;

                    // Deleting the only voucher leaves position at -1 and the display at "0". The
                    // display is reset to 1, and the record actions are disabled because no
                    // current voucher is left.
                    if (!(Convert.ToInt32(txtPosition.Text) > 0))
                    {
                        txtPosition.Text = "1";
                        this.btnEdit.Enabled = false;
                        this.btnDelete.Enabled = false;
                        this.btnPrint.Enabled = false;
                        this.btnDuplicatVocher.Enabled = false;
                        this.btnExportToExel.Enabled = false;
                    }
                    // Back and First are enabled whenever a record exists before the current
                    // position.
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // These two tests run in sequence, so when the display equals dt.Rows.Count -
                    // 1 both match and Next/Last end up enabled. Example: 5 rows, display "4"
                    // first disables them and then re-enables them.
                    if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    // At the first record, Back and First are disabled. This runs last, so it
                    // overrides the enabling above.
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    // Reloads the voucher at the new position and its detail lines. Exceptions are
                    // ignored, so an empty book leaves the form as the code above set it.
                    try
                    {
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Lets the user pick an item origin. The ID from column 0 of the chosen row goes into
        /// Item_orgin, and the display text from column 1 goes on the button.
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
        /// Handles double-clicks on voucher lines while edit == 1. Column 10 picks a tax type,
        /// column 11 cycles the item type, and column 1 opens product search. The grid's last row
        /// is excluded from all three.
        /// </summary>
        private void DGV_voucher_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no CurrentCell to read, so the handler stops before using it.
            if (DGV_voucher.RowCount == 0) return;
            int curr_row = DGV_voucher.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                //اختيار نوع ضريبة القيمة المضافة
                if (e.ColumnIndex == 10 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && edit == 1)
                {
                    frmTaxType.get_TaxType.ShowDialog();
                    if (frmTaxType.get_TaxType.select == 1)
                        DGV_voucher.CurrentRow.Cells[10].Value = frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();


                }

                if (e.ColumnIndex == 11 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && edit == 1)
                {
                    // type is a form field shared by every row, so successive double-clicks cycle
                    // through ItemType[0], [1] and [2]. Example: with type at 2, the cell gets
                    // ItemType[2] and type wraps to 0.
                    DGV_voucher.CurrentRow.Cells[11].Value = ItemType[type].ToString();
                    type++; if (type > 2) type = 0;
                }




                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // When the row already names a product, its ID from column 12 is stored in
                        // Settings.Default.PrdID before the product search opens.
                        if (DGV_voucher.Rows[curr_row].Cells[1].FormattedValue.ToString() != string.Empty)
                            Settings.Default.PrdID = DGV_voucher.Rows[curr_row].Cells[12].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Any pending cell edit is committed before the search result is
                            // written, so an open editor does not overwrite the new values.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            // The product name (search column 1) goes to cell 1, and the product
                            // ID (search column 0) goes to hidden cell 12.
                            DGV_voucher.Rows[curr_row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            DGV_voucher.Rows[curr_row].Cells[12].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            // An empty quantity defaults to 1.
                            if (DGV_voucher.Rows[curr_row].Cells[2].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[curr_row].Cells[2].Value = "1";
                            // A price list is applied only when cmbDefultPrice is not at index 0
                            // and the account has no special price for this product. The price is
                            // read from column 4 + SelectedIndex; for example, index 2 reads
                            // column 6 of get_unit_and_price.
                            if (cmbDefultPrice.SelectedIndex != 0)
                            {
                                if (prd.get_special_price(txtAccID.Text, DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString()).Rows.Count == 0)
                                    DGV_voucher.Rows[curr_row].Cells[3].Value = str.get_unit_and_price(frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][4 + cmbDefultPrice.SelectedIndex].ToString();


                            }
                            // Returns focus to the name cell in edit mode after the columns are
                            // resized.
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[1, curr_row];
                            DGV_voucher.BeginEdit(true);

                            if (DGV_voucher.Rows[curr_row].Cells[12].FormattedValue.ToString() != string.Empty)
                            {
                                // If the product has a stored tax setup, row 0 fills cell 10 (tax
                                // type) and cell 11 (item type). The lookup is run once for the
                                // count and once for each value.
                                if (acc.getTaxTypeInServiceVoucher(DGV_voucher.Rows[curr_row].Cells[12].FormattedValue.ToString()).Rows.Count > 0)
                                {
                                    DGV_voucher.Rows[curr_row].Cells[10].Value = acc.getTaxTypeInServiceVoucher(DGV_voucher.Rows[curr_row].Cells[12].FormattedValue.ToString()).Rows[0][0].ToString();
                                    DGV_voucher.Rows[curr_row].Cells[11].Value = acc.getTaxTypeInServiceVoucher(DGV_voucher.Rows[curr_row].Cells[12].FormattedValue.ToString()).Rows[0][1].ToString();
                                }
                            }
                        }
                    }
                    catch { }
                }

            }
        }

        /// <summary>
        /// Prints the current voucher unless it is frozen. It marks the job as a single print
        /// (printGroup = false, PrintMode "print") and calls callPrint only after the printer
        /// dialog confirms.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                this.printGroup = false;
                this.PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
            }
        }

        /// <summary>
        /// Applies the print rules from gen.get_admin_option and then dispatches. Column 2 false
        /// blocks printing an unposted voucher, and column 3 false blocks printing again once
        /// printed is true. getFastReportRpt column 0 then chooses the FastReport path or the
        /// Access path.
        /// </summary>
        public void callPrint()
        {

            if((!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()))&&this.lblPost.Text=="غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else if((printed)&&(!Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString())))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // The Access path hands the work to a BackgroundWorker whose DoWork marshals
                // straight back to the UI thread. print() therefore runs inside the loading
                // dialog's modal message loop and closes that dialog when finished.
                System.ComponentModel.BackgroundWorker bw = null;
                bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(Print_DoWork);
                bw.RunWorkerAsync();
                // The loading form is hidden first because ShowDialog throws on a form that is
                // already visible.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    // The account summary is loaded before PrintFastReport runs. The voucher is
                    // marked printed, and printed set to true, only if the report succeeds; any
                    // failure shows the report-file error instead.
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                    gen.set_Vocher_printed("Service_voucher", txtLastIntID.Text);
                    printed = true;
                }
                catch { frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); }
            }
        }

        /// <summary>
        /// Runs on the worker thread but does all its work through Invoke, because print() reads
        /// controls and drives the loading form. Errors from print() show the report-file message,
        /// and the loading dialog is closed in both cases so that ShowDialog in callPrint returns.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try { print(); gen.set_Vocher_printed("Service_voucher", txtLastIntID.Text); printed = true;}
                catch { frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); }
                frmLoading1.get_loading.Close();
            }));
        }

        /// <summary>
        /// Prepares a value for a quoted SQL string by doubling single quotes, with null becoming
        /// an empty string. Example: it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the Access report data for the current voucher. It gathers header values, writes
        /// a barcode image, converts the total to words, fills the Print table with one row per
        /// voucher line, and then prints or previews the report in Access.
        /// </summary>
        private void print()
        {
            //طباعة السند
            string journalNo = "";
            // The journal number stays empty when the voucher has no journal entry.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            string report_path = ""; string arNumber = ""; string cast1 = " "; string cast2 = " "; string cast3 = " ";
            string pw = cmbPayWay.Text;
            // With the English language setting, the two known payment-way texts are translated;
            // any other text is printed as it is.
            if (Properties.Settings.Default.language == "en" && cmbPayWay.Text == "على الحساب") pw = "Credit";
            if (Properties.Settings.Default.language == "en" && cmbPayWay.Text == "نقداً") pw = "Cash";

            // The three customer print fields keep a single space when no account is chosen.
            // Otherwise they come from columns 0 to 2 of the account's print info, which is
            // queried three times.
            if (txtAccID.Text != string.Empty)
            {
                cast1 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                cast2 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                cast3 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }

            // The progress maximum is RowCount - 1 because the grid's last row is never written to
            // the Print table.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            Microsoft.Office.Interop.Access.Application access;
            access = new Microsoft.Office.Interop.Access.Application();
            Gen GEN = new Gen();
            // When no report is selected, the default report name is read from row 27, column 1 of
            // get_report.
            if (btnSelectReport.Text == string.Empty) { report_path = GEN.get_report().Rows[27][1].ToString(); }

            else { report_path = btnSelectReport.Text; }

            // An old BarCode.png is deleted before BillID is checked, so a failed or skipped
            // encode leaves no image from an earlier voucher at that path.
            string barcodePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png"; string BillID;
            try
            {
                if (System.IO.File.Exists(barcodePath))
                    System.IO.File.Delete(barcodePath);
                BillID = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // Only a 12-character ID is encoded as a Code 39 image. For any other length, or
                // on any failure, no new image is written, but barcodePath is still stored in every
                // Print row.
                if (BillID.Length == 12)
                {

                    BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                    barcode.EncodedType = BarcodeLib.TYPE.CODE39;
                    barcode.Height = 50;
                    barcode.BackColor = Color.White;
                    barcode.ForeColor = Color.Black;
                    barcode.IncludeLabel = true;
                    barcode.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    barcode.AlternateLabel = BillID;
                    barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    Image img = barcode.Encode(BarcodeLib.TYPE.CODE39, BillID);
                    img.Save(System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }



            DataAccessLayer1 access1 = new DataAccessLayer1();
            System.Collections.Generic.List<CurrencyInfo> alCurrencies = new System.Collections.Generic.List<CurrencyInfo>();
            alCurrencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // The grand total is written out in words, in Arabic or English depending on
                // chkEnglish. A non-numeric total or any conversion error leaves arNumber empty.
                ALTENIX.BL.ToWord toWord = new ALTENIX.BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), alCurrencies[0]);
                if (!this.chkEnglish.Checked) arNumber = toWord.ConvertToArabic();
                else arNumber = toWord.ConvertToEnglish();
            }
            catch { }
            GEN.add_owner_to_rep();

            try
            {
                // If the report data store cannot be opened, the Access instance already started
                // is quit before the exception is rethrown. The rethrow reaches the catch in
                // Print_DoWork.
                access1.open();
            }
            catch
            {
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                access = null;
                throw;
            }

            // Print is cleared first, so the table holds only this voucher's lines. Every inserted
            // row repeats the header values (customer, totals, balances, barcode path, journal and
            // serial numbers) next to cells 0 to 11 of its line.
            access1.ExecuteCommand("DELETE FROM Print");
            for (int x = 0; x < DGV_voucher.RowCount - 1; x++)
            {
                // Every value passes through SqlText so that quotes in names or remarks do not end
                // the SQL string early. A null cell value would throw on ToString before SqlText
                // is reached.
                access1.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,PIc2,f80,F30)VALUES('" + SqlText(this.DGV_voucher.Rows[x].Cells[0].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[1].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[2].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[3].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[4].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[5].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[6].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[7].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[8].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[9].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[10].Value.ToString()) + "','" + SqlText(this.DGV_voucher.Rows[x].Cells[11].Value.ToString()) + "','" + SqlText(this.txtAccName.Text) + "','" + SqlText(cast1) + "','" + SqlText(cast2) + "','" + SqlText(cast3) + "','" + SqlText(txtEntNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(this.txtSubTotal.Text) + "','" + SqlText(this.lblTaxAmount.Text) + "','" + SqlText(this.lblDescountTotal.Text) + "','" + SqlText(this.txtGenTotal.Text) + "','" + SqlText(arNumber) + "','" + SqlText(pw) + "','" + SqlText(this.lblLastBalance.Text) + "','" + SqlText(this.lblNewBalance.Text) + "','" + SqlText(this.txtVoucherInfo.Text) + "','" + SqlText(this.txtBook.Text) + "','" + SqlText(this.txtRemarks.Text) + "','" + SqlText(barcodePath) + "','" + SqlText(journalNo) + "','" + SqlText(txtSno.Text) + "')");
                frmLoading1.get_loading.progressBar1.Value = x + 1;
                frmLoading1.get_loading.lblCounter.Text = (x + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            access1.close();

            // In "print" mode the report is opened hidden and printed, and Access is then closed.
            // Any other PrintMode (the preview button sets "prevew") leaves Access visible and
            // maximized on the report.
            if (PrintMode == "print")
            {
                access.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                access.DoCmd.OpenReport(report_path, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                access.Visible = false;
                try
                {
                    // The copy count comes from the printer dialog for a single print, or from
                    // frmPrintAll when printGroup is set. A non-numeric count throws inside this
                    // try and ends with no copies printed.
                    if (!this.printGroup)
                    {
                        for (int x = 0; x < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); x++)
                            access.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                    if (this.printGroup)
                    {
                        for (int x = 0; x < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); x++)
                            access.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                }
                catch { }
                // Closing the database and quitting Access run after the print attempt whether or
                // not it succeeded.
                access.CloseCurrentDatabase();
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                access = null;
            }
            else
            {
                access.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                access.Visible = true;
                access.DoCmd.OpenReport(report_path, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                access.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Previews the current voucher unless it is frozen. It sets only PrintMode, and
        /// callPrint's permission rules still apply.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                this.PrintMode = "prevew";
                callPrint();
            }
        }

        /// <summary>
        /// Toggles the frozen status of the current voucher. A posted voucher only gets a notice;
        /// any other status asks to freeze, and a frozen one asks to unfreeze back to unposted. An
        /// empty book returns before any check.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable vouchers = new DataTable();
            vouchers = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
            if (vouchers.Rows.Count == 0) return;    
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else 
            {
                if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else if (this.lblPost.Text != "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {

                        Cursor.Current = Cursors.WaitCursor;
                        // The voucher and its entry details are both set to frozen, and the label
                        // and its colour are updated to match.
                        acc.post_service_voucher_no(Convert.ToString(txtDoc.Text), ("مجمّد"));
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), ("مجمّد"));
                        this.lblPost.Text = "مجمّد";
                        this.lblPost.BackColor = SystemColors.ControlDark;
                        dt = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
                        this.tabControl1.SelectedIndex = 0;
                        // This return is needed: lblPost now reads frozen, so without it the
                        // unfreeze prompt below would appear straight after a freeze.
                        return;
                    }



                }
                // Reached when the voucher was already frozen, or when the freeze prompt was
                // declined on a non-frozen voucher. In the second case the label still differs
                // from frozen, so nothing happens.
                if (this.lblPost.Text == "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Unfreezing always returns the voucher and its entry details to unposted,
                        // never to posted.
                        acc.post_service_voucher_no(Convert.ToString(txtDoc.Text), ("غير مرحل"));
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), ("غير مرحل"));
                        this.lblPost.Text = "غير مرحل";
                        this.lblPost.BackColor = Color.Yellow;
                        dt = acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
                        this.tabControl1.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// When the typed cash account ID matches no account, both the ID and its name are cleared.
        /// The sales, discount, return-discount and customer account boxes below follow the same
        /// pattern.
        /// </summary>
        private void txtCashID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtCashID.Text).Rows.Count==0)
            { txtCashID.Clear(); txtCashName.Clear(); }
        }

        private void txtSalesID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 0)
            { txtSalesID.Clear(); txtSalesName.Clear(); }
        }

        private void txtDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 0)
            { txtDescounID.Clear(); txtDescounName.Clear(); }
        }

        private void txtRDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 0)
            { txtRDescounID.Clear(); txtRDescounName.Clear(); }
        }

        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            { txtAccID.Clear(); txtAccName.Clear(); }
        }

    }
}
