/*
 * Saves a delivery-in voucher from the form's header fields and its DGV_voucher grid, validates
 * the grid rows, and handles deleting, bulk deleting, renumbering, sequence checking and printing
 * for the current book. Long jobs start a BackgroundWorker whose DoWork hands the real work back
 * to the UI thread with Invoke, while the shared frmLoading1 dialog is shown modally. That dialog
 * is closed when the work ends. save writes the header with one flag value, rewrites all detail
 * rows, runs row checks that can set the form-level error field, and only then writes the header
 * again with the final flag. Messages and yes/no questions go through the shared frmOK and
 * frmTowBtn instances, whose select value is read after ShowDialog returns. The fields error,
 * position, dt and edit are shared with the form's other methods, such as read and
 * get_last_pruch_no.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Voucher;
namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {
        /// <summary>
        /// Starts the save. The worker's DoWork only posts save back to the UI thread, so that call
        /// runs inside the modal loop of the loading dialog that ShowDialog opens here. ShowDialog
        /// blocks until worker_DoWork closes the dialog. The Update after it runs only once the
        /// dialog is gone.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            // ShowDialog throws on a form that is already visible, so the shared loading form is
            // hidden first.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// Runs on a pool thread but does nothing there except Invoke, which blocks until the
        /// lambda has finished on the UI thread. Any exception from save is shown as its message in
        /// red. The finally closes the loading dialog in both outcomes, which lets call_save's
        /// ShowDialog return.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                frmLoading1.get_loading.Update();
                try
                {
                    save();
                }
                catch (Exception ex)
                {
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                finally
                {
                    frmLoading1.get_loading.Close();
                }
            }));
        }
        /// <summary>
        /// Persists the voucher in phases. First it writes the header with a "1" flag, then deletes
        /// and re-adds the detail rows, then validates every row. If all checks pass, it writes the
        /// header again with "0" and refreshes navigation. On any early return the header keeps the
        /// "1" written by the first call, and the re-added detail rows stay stored.
        /// </summary>
        private void save()
        {
            // counter silences further insert-error dialogs, and CounterPrg silences further
            // validation dialogs. Once the user declines to keep being warned, each is set to 1
            // for the rest of this call. error still records every failure.
            int counter = 0;
            int CounterPrg = 0;
            // Reset here because check_error and both loops only ever set it to 1. The return
            // before the final header write depends on it.
            error = 0;
            acc.update_delyIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, txtAccID.Text, "0", "1", chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text,
                                        lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, txtGenTotal.Text, Item_orgin);
            // Removes the stored detail rows for this document so the loop below re-adds the whole
            // grid instead of merging into old rows.
            acc.delete_delyIn_for_update(Convert.ToString(txtDoc.Text));
            // Both loops stop one row before Rows.Count, so the last grid row is never read. With
            // 6 grid rows, the maximum is 5 and x runs 0 to 4.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            for (int x = 0; x < DGV_voucher.Rows.Count - 1; x++)
            {
                try
                {
                    // Rows whose column 1 is blank are not stored, but their progress step is
                    // still counted. Column positions here (1, 3–7, 9, 10, 12, 14, 15) and the
                    // TaxFaxtor, TaxAmount1, NetWTax1 and RowDescount1 indexes fix the order of
                    // arguments passed to add_delyIn_deteles.
                    if (DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString() != string.Empty)
                    acc.add_delyIn_deteles(DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[3].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[4].FormattedValue.ToString(),
                    DGV_voucher.Rows[x].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[7].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[6].FormattedValue.ToString(),
                    txtBookNo.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[x].Cells[15].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[12].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[14].FormattedValue.ToString(),
                    DGV_voucher.Rows[x].Cells[10].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[9].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[TaxFaxtor].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[TaxAmount1].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[NetWTax1].FormattedValue.ToString(), DGV_voucher.Rows[x].Cells[RowDescount1].FormattedValue.ToString(),
                    Item_orgin);
                    
                    frmLoading1.get_loading.progressBar1.Value = x + 1;
                    frmLoading1.get_loading.lblCounter.Text = (x + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // Only the first failed insert shows the row number, which is x + 1, so
                    // 1-based. The user is then asked whether to keep being warned. Any answer
                    // other than 1 silences later insert dialogs, but the loop keeps trying the
                    // remaining rows.
                    if (counter == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (x + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) counter = 1;
                    }
                    // Set on every failed insert, whether or not a dialog was shown, so save later
                    // stops before the final header write.
                    error = 1;
                }
            }
            /*Chek Exist Coast*/
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update();
            for (int x = 0; x < DGV_voucher.Rows.Count - 1; x++)
            {
                frmLoading1.get_loading.progressBar1.Value = x + 1;
                frmLoading1.get_loading.lblCounter.Text = (x + 1).ToString();
                frmLoading1.get_loading.Update();
                // Any exception in these checks sets error. The remaining checks for that row
                // are skipped.
                try
                {
                    // The account in column 10 must have a third lookup column equal to the fixed
                    // type label. If the lookup returns no rows, Rows[0] throws and the catch
                    // below marks the row as an error.
                    if (DGV_voucher.Rows[x].Cells[10].FormattedValue.ToString() != string.Empty)
                    {

                        if (rec.searach_acc_by_ID(DGV_voucher.Rows[x].Cells[10].FormattedValue.ToString(), "").Rows[0][2].ToString() != "حساب تفصيلي")
                        {
                            error = 1;
                            // Every validation below shares CounterPrg, so declining once stops
                            // the dialogs for all later checks and rows, not just this kind of
                            // check.
                            if (CounterPrg == 0)
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + DGV_voucher.Rows[x].Cells[11].FormattedValue.ToString() + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) CounterPrg = 1;
                            }
                        }
                    }
                    // The same type test applied to the cost centre in column 12, using the cst
                    // lookup. The message shows the name from column 13.
                    if (DGV_voucher.Rows[x].Cells[12].FormattedValue.ToString() != string.Empty)
                    {
                        if (cst.searach_coast_by_ID(DGV_voucher.Rows[x].Cells[12].FormattedValue.ToString()).Rows[0][2].ToString() != "حساب تفصيلي")
                        {
                            error = 1;
                            if (CounterPrg == 0)
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة مركز الكلفة " + DGV_voucher.Rows[x].Cells[13].FormattedValue.ToString() + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) CounterPrg = 1;
                            }
                        }
                    }
                    // A row that has an item in column 1 but no account in column 10 is an error.
                    if (DGV_voucher.Rows[x].Cells[10].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        error = 1;
                        if (CounterPrg == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد حساب مصروف المشروع في السطر رقم  " + (x + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1) CounterPrg = 1;
                        }
                    }
                    // If the account in column 10 is returned by CheckPrjSelectInDelyIN, the row
                    // must also carry a cost centre in column 12 and a project in column 14. This
                    // only applies when column 1 is filled.
                    if (gen.CheckPrjSelectInDelyIN(DGV_voucher.Rows[x].Cells[10].FormattedValue.ToString()).Rows.Count > 0)
                    {
                        if (DGV_voucher.Rows[x].Cells[12].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            error = 1;
                            if (CounterPrg == 0)
                            {
                                frmOK.get_Ok.lblText.Text = "لم يتم تحديد مركز كلفة المشروع في السطر رقم  " + (x + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) CounterPrg = 1;
                            }
                        }
                        if (DGV_voucher.Rows[x].Cells[14].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            error = 1;
                            if (CounterPrg == 0)
                            {
                                frmOK.get_Ok.lblText.Text = "لم يتم تحديد المشروع في السطر رقم  " + (x + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) CounterPrg = 1;
                            }
                        }
                        
                    }
                }
                catch
                {
                    error = 1;
                }
                
            }
            // These run even when the grid checks failed. check_error can add a header-level
            // error, and the unit-index update is applied to the stored document before either
            // return.
            check_error();
            call_balance();
            gen.updateUnitIndexInTable(txtDoc.Text);
            // A true result from CalCardValidateDElyIn stops the save just like error == 1. Both
            // leave the header with the flag from the first write.
            if (gen.CalCardValidateDElyIn(txtDoc.Text)) return;
            if (error == 1) return;
            // The second header write differs from the first only in the flag argument ("0"
            // instead of "1"). It is reached only when every check has passed.
            acc.update_delyIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, txtAccID.Text, "0", "0", chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text,
                                            lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, txtGenTotal.Text, Item_orgin);
            Disable_btn();
            // dt is reloaded for the book, and position becomes the 0-based index of the shown
            // voucher. For example, a position text of 3 selects dt.Rows[2].
            dt = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
            position = (Convert.ToInt32(txtPosition.Text) - 1);
            // Column 13 holds a linked supplier voucher number. "0" means there is no link and
            // skips the attach prompt.
            if (dt.Rows[position][13].ToString() != "0")
            {
                // The status returned for the linked voucher is compared with a fixed label. When
                // it differs, the user is told the linked voucher is not in that state and asked
                // whether to attach this delivery to it. Answering 1 moves the delivery under that
                // voucher and copies the tax total into it.
                if (acc.chek_sup_vocher_post(dt.Rows[position][13].ToString()).Rows[0][0].ToString() != "مرحل")
                {
                    frmOK.get_Ok.lblText.Text ="هذا السند جزء من الفاتورة رقم "+dt.Rows[position][13].ToString()+" وهي غير مرحلة" ;                    
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;                    
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الحاق السند بهذه الفاتورة ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        acc.return_delyIn_to_supVocher(txtDoc.Text,dt.Rows[position][13].ToString());
                        acc.update_tax_in_sup_voucher(dt.Rows[position][13].ToString(), lblTaxAmount.Text);
                    }
                }
            }
            // Reloaded again because the attach step above may have changed the stored rows.
            dt = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled only when the current voucher has stored detail rows.
            // txtLastIntID must already hold its id from get_last_pruch_no.
            if (acc.get_last_delyIn_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();
            Disable_btn();
            // Navigation buttons are set in this order and later checks override earlier ones.
            // With 5 rows and a position text of 4, both of the next two tests hold and Next stays
            // enabled. With a text of 5, only the first holds, so Next is disabled. Position 0
            // disables Back last.
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
        }
        /// <summary>
        /// Only sets error when the supplier account is empty and never clears it, so it can add to
        /// errors found earlier in save.
        /// </summary>
        private void check_error()
        {
            if (txtAccID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المورد غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// The checks run in a fixed order: a command check, the read-only flag, a reservation by
        /// another machine, and membership in a posted invoice. Only the first failing check shows
        /// its message. Deletion happens only in the final branch, after the user confirms with
        /// select == 1.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg ends the handler before any other check.
            if (gen.UserCmdMsg("24", 4)) return;
            // Column 4 of the user row is parsed as a boolean. True means read-only, and only the
            // message is shown.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "DelyIn").Rows.Count > 0)
            {
                // ChkDocRes is queried a second time just to read the machine name from its first
                // column.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "DelyIn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (acc.check_Cancel_delyIn_invoiced_to_edit(txtDoc.Text).Rows.Count > 0)
            {
                // Blocks deletion while check_Cancel_delyIn_invoiced_to_edit returns a row. Its
                // first column is the invoice number shown in the message.
                frmOK.get_Ok.lblText.Text = "هذا السند جزء من الفاتورة رقم " + acc.check_Cancel_delyIn_invoiced_to_edit(txtDoc.Text).Rows[0][0].ToString() + " والفاتورة مرحلة حالياً";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف سند الاستلام الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // The header and the details are both sent to the recycle store by document
                    // number, header first.
                    acc.sent_delyIn_no_to_recycle(txtDoc.Text);
                    acc.sent_delyIn_deteles_to_recycle(txtDoc.Text);
                    // After deleting, the form steps back one voucher. If none is left, it shows
                    // position 1 and disables the actions that need a voucher.
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    dt = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
                    // Trace: deleting the voucher at position 0 gives -1 and the text "0". If rows
                    // remain, position returns to 0 and the text to "1". If none remain, the text
                    // stays "0" until the branch below resets it and disables the voucher actions.
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    // The recycle button image in the main form is chosen by whether gen.recycle
                    // returns any rows.
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon; else frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnExportToExel.Enabled = false;
                    }
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    // Any exception while reloading the now-current voucher is swallowed, so the
                    // delete still counts as finished even when no voucher is left to show.
                    try
                    {
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// When focus leaves the account box, an id that Search_acc_name cannot find clears both
        /// the id and the name, so no unknown supplier stays on the form.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = System.Drawing.Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }
        #region Events
        /// <summary>
        /// Bulk delete uses the same command and read-only checks as single delete. It opens
        /// frmDeleteGroup for this book, starting from txtStartNo and showing column 0 of the
        /// book's last voucher row. It does nothing when the book has no vouchers.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("24", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable last = new DataTable();
                last = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
                if (last.Rows.Count == 0) return;
                frmDeleteGroup frm=new frmDeleteGroup();
                frm.lblFrom1.Text = txtStartNo.Text;
                frm.lblEntCount.Text = last.Rows[last.Rows.Count-1][0].ToString();
                frm.txtBookNo.Text = txtBookNo.Text;
                frm.lblVoucher.Text = "حذف جماعي لسندات الاستلام";
                frm.voucher = "DelyIn";
                frm.chkAll.Text="حذف كامل الدفتر";
                frm.ShowDialog();
                // The dialog does the deleting. Here a result of 1 only triggers a recalculation
                // of all balances and a reload through the Reload button.
                if (frm.select == 1)
                {
                    gen.update_all_balance(); btnReload.PerformClick();
                }
            }
        }
        /// <summary>
        /// Renumbering needs a non-blank document name and an empty recycle store, and each failed
        /// condition shows its own message. set_optons runs before the recycle check, so it takes
        /// effect even when renumbering is then refused.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
                return;
            }
            set_optons();
            // sort_delyIn_no receives one less than the start number. For example, a start of 1 is
            // passed as 0.
            Int32 startnumber = Convert.ToInt32(txtStartNo.Text) - 1;
            if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                acc.sort_delyIn_no(Convert.ToInt32(txtBookNo.Text), startnumber);
                frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                btnReload.PerformClick();
            }
        }
        /// <summary>
        /// Compares the two values in the first row returned by chck_delyIn_sort as 64-bit
        /// integers. Equal values report an intact sequence, and different values report a broken
        /// one. The check exits silently when the form has no vouchers loaded, the query returns no
        /// rows, or its first cell is empty.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            // This local error hides the form-level field, so the check never affects save.
            int error = 0;
            // The query is run again for each value read, up to four times in this handler.
            if (acc.chck_delyIn_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_delyIn_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            if (Convert.ToInt64(acc.chck_delyIn_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_delyIn_sort(txtBookNo.Text).Rows[0][1].ToString())) error = 1;
            if (error == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (error == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// Sets single-voucher print mode and prints only if the printer picker returns select ==
        /// 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {            
            printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
        }
        #endregion
        /// <summary>
        /// The boolean in gen.getFastReportRpt picks the print path. False runs print through the
        /// same worker, Invoke and modal loading pattern as call_save. True loads the supplier
        /// summary into summry and calls PrintFastReport directly. Any exception there shows a
        /// report-file error instead.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker worker1 = null;
                worker1 = new BackgroundWorker();
                worker1.DoWork += new DoWorkEventHandler(Print_DoWork);
                worker1.RunWorkerAsync();
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// The catch takes every exception and only shows a message. Close therefore runs after it
        /// in both outcomes and releases the modal loading dialog opened in callPrint.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmLoading1.get_loading.Close();
            }));
        }
    }
}
