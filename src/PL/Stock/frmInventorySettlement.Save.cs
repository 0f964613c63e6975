/*
 * Saves an inventory-settlement voucher from the form's grid, optionally posts it, then reloads
 * the navigation state. btnSave_Click runs the licence, document-name and negative-settlement
 * checks, then calls call_save. call_save starts worker_DoWork on a BackgroundWorker while a modal
 * loading dialog is open. worker_DoWork marshals straight back to the UI thread, so save does all
 * its work there: it rewrites the header and details, validates, applies the cost center, and
 * calls post, which asks for confirmation and date permission. The grid handlers manage selection
 * mode, edit-time recalculation, custom painting and the column search window, and they share form
 * fields such as edit, error, DebitGoods and position.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using FastReport;
using System.Drawing;
using ALTENIX.Properties;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;
namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : Form
    {


        /// <summary>
        /// Entry point of the save. Each check below either shows a message and returns, or lets
        /// control fall through to call_save, so nothing is written until every check has passed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
             // An empty Item_orgin is replaced with "1" before it is handed as the last argument
             // to both header updates in save.
             if (Item_orgin == string.Empty)
                Item_orgin = "1";
            // call_balance runs before txtNegAmt is read by the negative-settlement check below.
            call_balance();
            // DebitGoods is cleared so that an account chosen during an earlier save does not
            // carry over. check_error later rejects an empty DebitGoods whenever a negative amount
            // exists.
            DebitGoods = "";
            DonglePermmision permmision = new DonglePermmision();
            // When chk_OP_Count returns true, the save ends here without showing any message of
            // its own.
            if (permmision.chk_OP_Count(dtpDate.Value))
                return;
            // The licence message appears only when Stock() is false and trial() is true together.
            // Every other combination proceeds to the document checks.
            if ((permmision.Stock() == false) && (permmision.trial()))
            {
                frmOK.Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.Ok.lblText.ForeColor = Color.Red;
                frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.Ok.ShowDialog();
            }
            else
            {
                // Trim means a name made only of spaces is rejected just like an empty one.
                if (txtDocName.Text.Trim() == string.Empty)
                {
                    frmOK.Ok.lblText.Text = "اسم المستند غير صالح" + "\n" + "The Document Name is Invalid";
                    frmOK.Ok.lblText.ForeColor = Color.Red;
                    frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.Ok.ShowDialog();

                    return;
                }
                // Row 0, column 10 of the store settings gates the negative-settlement dialog.
                // txtNegAmt must parse as a double or Convert throws. Example: with the setting
                // true, "12.5" opens the dialog, while "0" skips it.
                if ((Convert.ToBoolean(str.get_storSetting().Rows[0][10])) && Convert.ToDouble(txtNegAmt.Text) > 0)
                {
                    frmInventorySettlementAjez ajez = new frmInventorySettlementAjez();
                    ajez.ShowDialog();
                    // ajez.select is the only signal that the user confirmed a choice in the
                    // dialog. The radio button decides which account text box supplies DebitGoods:
                    // txtAccIDAjez when rdbAjez is checked, otherwise txtAccIDTalef.
                    if (ajez.select)
                    {

                        if (ajez.rdbAjez.Checked == true)
                        {
                            DebitGoods = txtAccIDAjez.Text;
                        }

                        else
                        {
                            DebitGoods = txtAccIDTalef.Text;
                        }
                    }

                    else
                    {
                        // Closing the dialog without a selection cancels the whole save, so
                        // DebitGoods stays empty.
                        return;
                    }
                }
                // Reached only after all checks have passed. The actual writing happens
                // asynchronously through call_save.
                call_save();



            }
        }

        /// <summary>
        /// Runs save through a BackgroundWorker while a modal loading form is shown. The completion
        /// handler acts only on failure: it closes the loading form and shows the exception
        /// message.
        /// </summary>
        public void call_save()
        {

            BackgroundWorker bw = null;
            bw = new BackgroundWorker();
            bw.DoWork += worker_DoWork;
            bw.RunWorkerCompleted += (s, ev) =>
            {
                // ev.Error carries any exception thrown inside worker_DoWork, including one raised
                // by save through Invoke. On success nothing happens here, because save closes the
                // loading form itself.
                if (ev.Error != null)
                {
                    frmLoading1.loading.Close();
                    frmOK.Ok.lblText.Text = ev.Error.Message;
                    frmOK.Ok.lblText.ForeColor = Color.Red;
                    frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.Ok.ShowDialog();
                }
            };
            // The worker must be started before ShowDialog. ShowDialog blocks this method but
            // keeps pumping messages, which lets the worker's Invoke call run save on the UI
            // thread.
            bw.RunWorkerAsync();
            frmLoading1.loading.ShowDialog();
            // Runs only after the loading form has been closed, either by save or by the error
            // handler.
            frmLoading1.loading.Update();

        }


        /// <summary>
        /// Invoke blocks the worker thread until save returns on the UI thread. An exception thrown
        /// in save is rethrown here and reaches RunWorkerCompleted as ev.Error.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {


            Invoke(new MethodInvoker(delegate()
            {
                frmLoading1.loading.Update();
                save();
            }));

        }





        /// <summary>
        /// Reports every grid row whose formatted value in colIndex appears more than once, and
        /// sets error to 1 for each report. Rows are reversed before grouping, so for an item on
        /// rows 2 and 5 the message for row 5 appears first, then the one for row 2.
        /// </summary>
        private void chk_table_duplicate(int colIndex)
        {
            var entries = DGV_voucher.Rows
               .OfType<DataGridViewRow>().Reverse().Skip(0)
             .GroupBy(row => (row.Cells[colIndex].FormattedValue.ToString()))
             .Where(g => g.Count() > 1)
             .SelectMany(r => r.ToList());
            foreach (var item in entries)
            {
                // Blank values are grouped too but never reported, so several empty rows,
                // including the trailing one, do not count as duplicates.
                if (item.Cells[colIndex].FormattedValue.ToString().Trim() != string.Empty)
                {
                    frmOK.Ok.lblText.Text = " المادة " + " " + item.Cells[colIndex].FormattedValue.ToString().Trim() + " " +
                        "مكررة في السطر " + (item.Cells[colIndex].RowIndex + 1);
                    frmOK.Ok.lblText.ForeColor = Color.Red;
                    frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.Ok.ShowDialog();
                    error = 1;

                }
            }
        }
        /// <summary>
        /// Rewrites the whole voucher: it deletes the old entries, writes the header and details,
        /// validates, applies the cost center and then, if there were no errors, rewrites the
        /// header and offers posting. It finishes by reloading the voucher and resetting the
        /// navigation buttons. It runs on the UI thread through worker_DoWork.
        /// </summary>
        private void save()
        {

            // journalNo is read before the entries are deleted and rewritten, and is later passed
            // to CalCardValidate.
            string journalNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string lastOp = "";


            // hav_error only controls whether row-level input errors keep being announced. error
            // is the shared flag that check_error and chk_table_duplicate also set, and it is
            // reset here for this run.
            int hav_error = 0;
            error = 0;
            // قم بتجديد العملية من اجل اجراء التعديل
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
            {
                // An existing document keeps its own operation number. A new document falls back
                // to the value returned by get_last_op, and the same lastOp is passed to every
                // detail written below.
                lastOp = Convert.ToString(set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString());
            }
            else
            {
                lastOp = Convert.ToString(set1.get_last_op().Rows[0][0].ToString());
            }

            // Old entries are removed first so that the header and detail writes below replace
            // them instead of adding to them.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));



            // حفظ بيانات القيد
            acc.update_InventorySettlement_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, "1", txtVoucherInfo.Text, btnStor.Text,
                chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text,
                TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), Item_orgin);
            //  قم بحفظ تفاصيل القيد
            for (int s = 1; s <= 21; s++)
            {
                // Called once for each s from 1 to 21, always with the same document, date,
                // numbers and lastOp. Only s changes between calls. The header written just above
                // passes "1" in its seventh argument; the second header update further down passes
                // "0".
                acc.add_InventorySettlement_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, s.ToString(), lastOp, txtBookNo.Text);
            }

            //////////////////////شريط التقدم
            frmLoading1.loading.progressBar1.Maximum = (DGV_voucher.Rows.Count) - 1;
            // The last grid row is left out here and in every loop below; CellPainting draws the
            // totals row at that same last index.
            frmLoading1.loading.progressBar1.Value = 0;
            frmLoading1.loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.loading.Update();
            // Each row is written in its own try block, so one failing row does not stop the rows
            // after it.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    // Rows with an empty item cell in column 1 are skipped. Columns 0, 2, 6 and 9
                    // are never sent to addInventorySettlementDetales.
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.addInventorySettlementDetales(
                      txtEntNo.Text,
                      txtLastIntID.Text,
                      txtDoc.Text,
                      btnStor.Text,
                      txtBookNo.Text,
                      lastOp,
                      dtpDate.Value,
                      DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString(),
                      DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString()
                      );
                    // The progress bar also advances for skipped rows, so it always ends at
                    // Rows.Count - 1.
                    frmLoading1.loading.progressBar1.Value = i + 1;
                    frmLoading1.loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.loading.Update();
                }

                catch
                {
                    // Only the first failing row is announced unconditionally. If the user then
                    // declines to continue, hav_error becomes 1 and later failures stay silent.
                    // Every failure, announced or not, still marks the document unposted and sets
                    // error.
                    if (hav_error == 0)
                    {
                        frmOK.Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.Ok.lblText.ForeColor = Color.Red;
                        frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (!(frmTowBtn.get_TowBtn.select == 1))
                        {
                            hav_error = 1;
                        }
                    }

                    acc.post_InventorySettlement(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    // The details are updated for both "0" and "1" in the third argument. post
                    // uses the same pair of calls.
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;

                }
            }
            // Balances are recomputed after the detail writes and before check_error reads the
            // totals.
            call_balance();



            // check_error only sets error and shows messages. save_cont_acc runs whatever it
            // found.
            check_error();
            save_cont_acc();






            // The loading form closes here, before the cost-center and card checks, which may open
            // dialogs of their own.
            frmLoading1.loading.Close();
            // A true result from getCostNameInVocher or from CalCardValidate ends the save at that
            // point. It then skips the duplicate check, the second header update, posting and the
            // navigation refresh.
            if (gen.getCostNameInVocher("StockAdjustment", txtBookNo.Text, txtCostCenterID, txtCostCenterName)) return;

            gen.AppltCostCenterToTansAction(txtCostCenterID.Text, txtDoc.Text);


            if (gen.CalCardValidate(txtDoc.Text, journalNo)) return;
            chk_table_duplicate(1);
            // Any error from the row loop, check_error or the duplicate check stops here, also
            // skipping the navigation refresh further below.
            if (error == 1)
                return; int count = 0;

            // Counts the rows that name an item. The total row count alone is not used because
            // blank rows are allowed in the grid.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    count = count + 1;

                }



            }
            // A voucher with no item rows is neither rewritten with "0" nor offered for posting.
            if (error != 1 && count > 0)
            {
                acc.update_InventorySettlement_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, "0", txtVoucherInfo.Text, btnStor.Text,
          chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text,
          TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), Item_orgin);
                post();
            }

            Disable_btn();
            // dt is reloaded for the current book. The position checks below compare against its
            // row count.
            dt = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));


            // position is taken from txtPosition before get_last_pruch_no and read run.
            position = Convert.ToInt32(txtPosition.Text) - 1;


            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled only when stored details exist for txtLastIntID.
            if (acc.get_last_InventorySettlement_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;


            }

            // Setting edit to 0 leaves edit mode. CellEndEdit then returns at once, and the
            // edit-mode highlighting and context menu are switched off.
            edit = 0;

            read();
            Disable_btn();


            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;

            }


            // The second check runs after this one, so when txtPosition equals dt.Rows.Count - 1
            // the buttons end up enabled. They stay disabled only when txtPosition is greater than
            // that value.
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

            // A zero position disables Back and First again, even if the check above enabled them.
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
        }
        /// <summary>
        /// Sets error to 1 and shows a message for each failed rule. The empty-value row check
        /// returns at the first bad row, so the two settlement-account checks after it are skipped
        /// in that case.
        /// </summary>
        private void check_error()
        {
            // Tax is only checked when lblTaxAmount parses as a positive number. An empty
            // txtAccID4 with zero tax passes.
            if (txtAccID4.Text == string.Empty && Convert.ToDouble(lblTaxAmount.Text) > 0)
            {

                error = 1;
                frmOK.Ok.lblText.Text = "حساب المدين للضرائب غير محدد";
                frmOK.Ok.lblText.ForeColor = Color.Red;
                frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.Ok.ShowDialog();
            }

            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // A row is an error when it names an item in column 1 but has no value in any of
                // columns 10 to 13. Example: an item with only column 12 filled passes.
                if ((DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString() == string.Empty) && (DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString() == string.Empty)
                   && (DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString() == string.Empty) && (DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString() == string.Empty) && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    error = 1;
                    frmOK.Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (i + 1);
                    frmOK.Ok.lblText.ForeColor = Color.Red;
                    frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.Ok.ShowDialog();
                    return;
                }
            }
            // This uses the same gate as btnSave_Click, setting column 10 together with a positive
            // txtNegAmt. The DebitGoods chosen in the dialog and txtAccIDGoods must both be
            // present.
            if ((DebitGoods == string.Empty || txtAccIDGoods.Text == string.Empty) && (Convert.ToBoolean(str.get_storSetting().Rows[0][10])) && Convert.ToDouble(txtNegAmt.Text) > 0)
            {

                error = 1;
                frmOK.Ok.lblText.Text = "يرجى التأكد من معلومات ترحيل التسوية السلبية";
                frmOK.Ok.lblText.ForeColor = Color.Red;
                frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.Ok.ShowDialog();
            }
            // The positive side mirrors the negative one, gated by txtposAmt and requiring both
            // txtAccID1 and txtAccID.
            if ((txtAccID1.Text == string.Empty || txtAccID.Text == string.Empty) && (Convert.ToBoolean(str.get_storSetting().Rows[0][10])) && Convert.ToDouble(txtposAmt.Text) > 0)
            {

                error = 1;
                frmOK.Ok.lblText.Text = "يرجى التأكد من معلومات ترحيل التسوية الايجابية";
                frmOK.Ok.lblText.ForeColor = Color.Red;
                frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.Ok.ShowDialog();
            }

        }
        /// <summary>
        /// Decides whether posting may go ahead: it returns 1 to block and 0 to allow. The user may
        /// need to confirm a back-dated or out-of-period date, and even after confirming, those
        /// dates are blocked unless the admin option allows them.
        /// </summary>
        private int chk_date_validate()
        {
            Gen periodGen = new Gen();
            // Column 5 of the current user's row must be true. Otherwise posting is refused before
            // any date check.
            if (!(Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString())))
            {
                frmOK.Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.Ok.lblText.ForeColor = Color.Red;
                frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool isBefor = false;
                bool is_out_period = false;

                // The short-date round trip gives today at midnight, so any earlier calendar day
                // counts as back-dated.
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (!(frmTowBtn.get_TowBtn.select == 1))
                        return 1;
                    isBefor = true;
                }

                // The period bounds come from columns 1 and 2 of get_co_name. The end bound is
                // compared with the date part only, so a later time on the period's last day still
                // counts as inside.
                if (dtpDate.Value < Convert.ToDateTime(periodGen.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(periodGen.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (!(frmTowBtn.get_TowBtn.select == 1))
                        return 1;
                    is_out_period = true;
                }

                // If admin option column 1 is false, a back-dated or out-of-period date is refused
                // even after the user has confirmed it. When neither condition applies, the method
                // returns 0.
                if (!(Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()))
                                && ((isBefor) || (is_out_period)))
                {
                    frmOK.Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.Ok.lblText.ForeColor = Color.Red;
                    frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.Ok.ShowDialog();
                    return 1;
                }
                else
                    return 0;

            }


        }

        /// <summary>
        /// Asks whether to post the voucher. If the user agrees and chk_date_validate passes, the
        /// header and details are marked with the posted status text. If the user refuses, they are
        /// marked with the unposted text.
        /// </summary>
        private void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل التسوية الجردية رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // A failed date validation returns without writing either status, so the values
                // written during save stay in place.
                if (chk_date_validate() == 1)
                    return;
                acc.post_InventorySettlement(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_InventorySettlement_deteles(txtDoc.Text, "مرحل", "0");
                acc.post_InventorySettlement_deteles(txtDoc.Text, "مرحل", "1");
            }
            else
            {
                acc.post_InventorySettlement(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", "0");
                acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", "1");


            }
        }


        /// <summary>
        /// Toggles the attachments panel. Showing it records tabControl1's original geometry in the
        /// tab fields, and hiding it restores those saved values.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {



                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;
                // tabControl1 gives up 40% of its width and its X position moves right by the same
                // amount, because subtracting a negative adds it. Example: a width of 1000 becomes
                // 600, X grows by 400, and tabControl2 gets width 400.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * .4)), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * .4)), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32(tabW * .4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // Attachments
                DocNovigatAttach.TopLevel = false;
                // TopLevel must be false before the attachment form can be added to tabControl2's
                // controls, and Dock Fill then sizes it to the tab.
                DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = System.Windows.Forms.DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();

                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                // عرض المرفقات
                DocNovigatAttach.Doc = txtDoc.Text;
                // Loads the attachments for the current document number set in Doc.
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Resources.image_link;
            }
        }




        /// <summary>
        /// In edit mode, clicking column 0 switches to full-row selection and clicking any other
        /// column switches back. CellMouseClick relies on this for its row menu. If there is no
        /// current cell, the column defaults to 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {


            int currentColumn = 0;
            try
            {
                currentColumn = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (currentColumn == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }


        }

        /// <summary>
        /// Recalculates a row after an edit, and only in edit mode. It uses the grid's CurrentCell
        /// rather than the event arguments.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            if (edit == 0) return;
            row_num(DGV_voucher);







            int Column1 = DGV_voucher.CurrentCell.ColumnIndex;
            int Row1 = DGV_voucher.CurrentCell.RowIndex;



            // Editing column 4 or 7 triggers unit conversion, driven by the value in column 10 or
            // 11. When both are filled, column 11 wins because it is checked last.
            if (edit == 1 && (Column1 == 4 || Column1 == 7))
            {

                call_balance();

                int fild_Currant_index = 0;
                if (DGV_voucher.Rows[Row1].Cells[10].Value.ToString() != string.Empty)
                    fild_Currant_index = 10;
                if (DGV_voucher.Rows[Row1].Cells[11].Value.ToString() != string.Empty)
                    fild_Currant_index = 11;

               if (fild_Currant_index != 0)
                    {
                        // FNgetUnitIndex fills UnitIndex and UnitRdb through ref. FNgetPrdUnits
                        // then receives the item, the unit index, the chosen value, the grid, the
                        // row, and the column numbers 3, the chosen column, 16, 17 and 1.
                        str.FNgetUnitIndex(DGV_voucher.Rows[Row1].Cells[3].Value.ToString(), DGV_voucher.Rows[Row1].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                        chk_numiric(fild_Currant_index);
                        str.FNgetPrdUnits(DGV_voucher.Rows[Row1].Cells[1].Value.ToString(), UnitIndex,
                            DGV_voucher.Rows[Row1].Cells[fild_Currant_index].Value.ToString(), DGV_voucher,
                            Row1, 3, fild_Currant_index, 16, 17, 1);

                    }
                    
            }
            // Columns 5, 4, 7 and 8 are normalised before balances are recomputed, so call_balance
            // reads the checked values.
            chk_numiric(5);
            chk_numiric(4);
            chk_numiric(7);

            chk_numiric(8);






            call_balance();

            try
            {
                if (edit == 1)
                {


                    // Each call pairs a column with 18 or 19. All calls share one try block, so an
                    // exception in one skips the columns after it.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 18);
                    Decimal_Point(6, 18);
                    Decimal_Point(7, 19);

                    Decimal_Point(8, 18);
                    Decimal_Point(9, 18);

                    Decimal_Point(10, 19);
                    Decimal_Point(11, 19);
                    Decimal_Point(12, 18);

                    Decimal_Point(13, 18);
                }
            }
            catch { }
        }


        /// <summary>
        /// In edit mode, the entered column's header turns orange with blue text and the current
        /// cell turns yellow. Nothing here resets them when the cell is left.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            int Column1 = DGV_voucher.CurrentCell.ColumnIndex;
            int Row1 = DGV_voucher.CurrentCell.RowIndex;



            if (Column1 != 0 && edit == 1)
            {
                DataGridViewColumn dgvcol = DGV_voucher.Columns[Column1];
                dgvcol.HeaderCell.Style.BackColor = Color.Orange;
                dgvcol.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }

            // The stock label is updated only when the grid has more than one row and edit mode is
            // on. Otherwise it is hidden.
            if (DGV_voucher.Rows.Count > 1)
            {
                string q = "";

                if (str.get_prd_qty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count > 0 && edit == 1)
                {
                    q = str.get_prd_qty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    lblQtyStock.Visible = true;
                    // An empty quantity shows the closed-balance text. Any other value must parse
                    // as a double: a positive value shows in black, while a zero or negative value
                    // shows in red.
                    if (q != string.Empty)
                    {
                        if (Convert.ToDouble(q) > 0)
                        {
                            lblQtyStock.ForeColor = Color.Black;
                            lblQtyStock.Text = "الرصيد " + q;
                        }
                        if (Convert.ToDouble(q) < 0)
                        {
                            lblQtyStock.ForeColor = Color.Red;
                            lblQtyStock.Text = "الرصيد " + q;
                        }
                        if (Convert.ToDouble(q) == 0)
                        {
                            lblQtyStock.ForeColor = Color.Red;
                            lblQtyStock.Text = "الرصيد صفر";
                        }
                    }
                    if (q == string.Empty)
                    {
                        lblQtyStock.ForeColor = Color.Red;
                        lblQtyStock.Text = "الرصيد مغلق";
                    }

                }
                else
                    lblQtyStock.Visible = false;


            }
        }
        /// <summary>
        /// Sets each cell's tooltip to its formatted value. When the value is null or the indices
        /// point at a header, the exception is swallowed and no tooltip is set.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender,
               DataGridViewCellFormattingEventArgs e)
        {
            try
            {

                DataGridViewCell ce = this.DGV_voucher.
                    Rows[e.RowIndex].Cells[e.ColumnIndex];


                ce.ToolTipText = e.Value.ToString();

            }
            catch { }
        }


        /// <summary>
        /// A right-click on column 0 opens contextMenuStrip1 only in edit mode with full-row
        /// selection, which CellClick sets. A right-click on any other column opens
        /// contextMenuStrip2, in edit mode or not. If there is no current cell, the column counts
        /// as 0.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            int currentColumn = 0;
            try
            {
                currentColumn = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && currentColumn == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {

                contextMenuStrip1.Show(MousePosition);

            }
            if (DGV_voucher.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right && currentColumn != 0)
            {
                contextMenuStrip2.Show(MousePosition);
            }

        }

        /// <summary>
        /// Paints three kinds of cells and sets e.Handled for them: column headers, row numbers in
        /// column 0, and the last row as a totals row. Any exception, such as a missing current
        /// cell, is swallowed, and the cell then gets default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush brush555 = new SolidBrush(Color.Black);
                int Column1 = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat C = new StringFormat();
                C.Alignment = StringAlignment.Center;

                int RowIndex = e.CellBounds.Y;

                int ColumnIndex = e.CellBounds.X;
                int Width = e.CellBounds.Width;
                int Height = e.CellBounds.Height;
                RectangleF MyRectang = new RectangleF(ColumnIndex, RowIndex + 5, Width, Height);
                Pen p6 = new Pen(DGV_voucher.GridColor, 1);
                Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush br = new SolidBrush(Color.Black);

                /// عنوان الجدول
                for (int q = 0; q < DGV_voucher.ColumnCount; q++)
                {
                    // In edit mode, the header of the current column gets the selected image and
                    // blue text, and every other header gets the plain background and black text.
                    // Text is drawn 5 pixels below the top of the cell.
                    if (e.RowIndex < 0 && e.ColumnIndex == q)
                    {
                        if (q == Column1 && edit == 1)
                            brush555 = new SolidBrush(Color.Blue);
                        else
                            brush555 = new SolidBrush(Color.Black);
                        if (q == Column1 && edit == 1)
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[q].HeaderText, font, brush555, MyRectang, C);
                        e.Graphics.DrawRectangle(p6, ColumnIndex, RowIndex, Width, Height);
                        e.Handled = true;
                        brush555.Dispose();
                    }
                }

                ///ترقيم الاسطر

                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    // The row number shown in column 0 is the cell's own value, not the row index.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), font, br, e.CellBounds, C);
                        e.Handled = true;
                        br.Dispose();
                    }
                }




                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The last row shows amt1 to amt8 under columns 4, 6, 7, 9, 10, 11, 12 and 13,
                    // with a label under column 1. Its other columns get only the background and
                    // border.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        if (i == 4)
                            e.Graphics.DrawString(amt1, font, br, MyRectang, C);
                        if (i == 6)
                            e.Graphics.DrawString(amt2, font, br, MyRectang, C);
                        if (i == 7)
                            e.Graphics.DrawString(amt3, font, br, MyRectang, C);
                        if (i == 9)
                            e.Graphics.DrawString(amt4, font, br, MyRectang, C);
                        if (i == 10)
                            e.Graphics.DrawString(amt5, font, br, MyRectang, C);
                        if (i == 11)
                            e.Graphics.DrawString(amt6, font, br, MyRectang, C);
                        if (i == 12)
                            e.Graphics.DrawString(amt7, font, br, MyRectang, C);
                        if (i == 13)
                            e.Graphics.DrawString(amt8, font, br, MyRectang, C);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", font, br, MyRectang, C);


                        e.Graphics.DrawRectangle(p6, ColumnIndex, RowIndex, Width, Height);
                        e.Handled = true;
                        br.Dispose();

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Double-clicking a header opens frmColumnsSearch for that column. Columns 5, 7 and 8 are
        /// searched as numbers, and read-only columns get enable_replace set to 1.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender,
            DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int currentColumn1 = DGV_voucher.Columns[e.ColumnIndex].Index;


                frmColumnsSearch columnchose = new frmColumnsSearch();
                if (currentColumn1 == 5 || currentColumn1 == 7 || currentColumn1 == 8)
                    columnchose.isNum = true;
                if (DGV_voucher.Columns[currentColumn1].ReadOnly)
                    columnchose.enable_replace = 1;


                columnchose.lblColName.Text = DGV_voucher.Columns[currentColumn1].Name;
                columnchose.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) columnchose.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                columnchose.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                Form frmOpen = Application.OpenForms["frmColumnsSearch"];
                // Any search window already open is closed before the new one is shown, so only
                // one exists at a time, and this form is its owner.
                if (frmOpen != null) frmOpen.Close(); columnchose.Show(this);

            }




        }
    }
}
