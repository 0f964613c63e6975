/*
 * Saves a purchase-return voucher from this form. btnSave_Click runs license, operation-count,
 * document-name and serial checks, then call_save starts a BackgroundWorker whose DoWork runs
 * save() back on the UI thread while the modal loading dialog is open. save() rewrites the voucher
 * header, recreates sixteen entry slots, writes each non-empty grid row as a detail, fills the
 * slots through save_cont_acc and asks whether to post. The error field, set by save() and
 * check_error(), decides whether posting is offered, and edit and position drive the navigation
 * buttons. Disable_btn and the navigation-button block return the form to read-only browsing after
 * a save or a discarded edit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ALTENIX.Properties;
using ALTENIX.BL;
using PopupControl;
using FastReport;

namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        /// <summary>
        /// Entry point of the save. It runs the checks that can cancel before anything is written,
        /// then hands over to call_save. Each failed check shows a message through the shared frmOK
        /// dialog and returns, so nothing reaches the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //---------Check Security OP Count--------------
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            call_balance();  /////مهم جدا قبل الحفظ بحطه
            //---------------------------------------
            DonglePermmision dp = new DonglePermmision();
            // If chk_OP_Count returns true for the voucher date, the save stops here.
            if (dp.chk_OP_Count(dtpDate.Value))
                return;
            //---------------------------------------
            //-------- Check Dongle  Option-----------
            if (!dp.Stock() && dp.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Trimming first means a name made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable dt = new DataTable();
            // Each row returned for this serial number produces one informational message showing
            // its columns 0 and 1. The loop only informs, and the save goes on after the last
            // message.
            dt = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "Preturn");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + dt.Rows[i][0].ToString() + " للمورد " + dt.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
            //--------Call SAVE METHOD -------------
            call_save();
            //-------------------------------------
        }
        /// <summary>
        /// Runs save() and then may offer printing. RunWorkerAsync is started before ShowDialog, so
        /// the worker's Invoke request is handled by the modal loading dialog's message loop.
        /// save() closes that dialog at its end, or the catch in worker_DoWork does, and that is
        /// what lets ShowDialog return here.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // Printing is offered only when column 14 of the first owner row converts to true and
            // the post label shows the posted status text. Choosing select == 1 in the printer
            // dialog calls callPrint, with PrintMode set to "print".
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }
        /// <summary>
        /// Runs on the worker thread but does no work there. Invoke blocks the worker until the
        /// lambda has finished on the UI thread, so save() can use controls and dialogs directly.
        /// </summary>
        public void worker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Any exception thrown out of save() lands in the catch. The loading dialog is
                // closed first so it does not stay over the error message and so the ShowDialog in
                // call_save can return.
                try
                {
                    frmLoading1.get_loading.Update();
                    save();
                }
                catch (Exception ex)
                {
                    if (frmLoading1.get_loading.Visible)
                        frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }
        /// <summary>
        /// Writes the whole voucher in this order: header update with "1", delete old entries,
        /// create 16 slots, insert detail rows, recompute balances, validate and fill the slots.
        /// Then come the cost-center and card checks. Only when no error is set is the header
        /// rewritten with "0" and posting offered. Afterwards the record is reloaded and the form
        /// locked.
        /// </summary>
        private void save()
        {
            // The journal voucher id is read before anything is rewritten. It is later passed to
            // CalCardValidate together with the document number.
            string get_vocherID = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                get_vocherID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string get_Tax_ID = "";
            string store = "";
            if (gen.get_Acc_Tax_no(txtAccID.Text).Rows.Count > 0)
                get_Tax_ID = gen.get_Acc_Tax_no(txtAccID.Text).Rows[0][0].ToString();
            if (lblDescountTotal.Text == String.Empty)
                lblDescountTotal.Text = "0";
            if (cmbPayWay.Text == String.Empty)
                cmbPayWay.Text = "على الحساب";
            string get_unverfy_inv_no = "";
            // flag stays 0 until the user declines further row-error alerts. error is a form
            // field, reset here so that a failure from an earlier save does not block this one.
            int flag = 0;
            error = 0;
            // If an operation already exists for this document, its number is reused. Otherwise
            // the number comes from the first row of get_last_op().
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                get_unverfy_inv_no = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                get_unverfy_inv_no = set1.get_last_op().Rows[0][0].ToString();
            // This first header write passes "1" in the tenth argument, while the identical call
            // near the end passes "0". A save that returns early therefore leaves the header with
            // "1".
            acc.update_Preturn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxZeroAmt.ToString());
            // The document's old entry lines are deleted before the sixteen slots are recreated,
            // so saving again does not duplicate them.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            // Creates slots "0" to "15", which save_cont_acc later fills by index: 0 to 2 for the
            // main lines and the discount difference, 3 to 7 for the five taxes, 8 to 12 for the
            // tax mirror lines, 13 for lblRDescount, and 14 and 15 for a non-account pay way. A
            // slot that no branch fills stays as created.
            for (int i = 0; i < 16; i++)
                acc.add_Preturn_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, i.ToString(), get_unverfy_inv_no, txtBookNo.Text, get_Tax_ID, txtSno.Text);
            //--Progress Bar Msg
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            // The last grid row is left out of both the progress maximum and the loop below. For
            // example, with 6 grid rows the bar runs from 0 to 5.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            //-------End Progress Bar Msg
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)   /////Voucher Deteles Grid
            {
                // Each row is written inside its own try, so one failing row does not stop the
                // rows after it.
                try
                {
                    // Column 18 gives the row's store; an empty cell falls back to the voucher's
                    // store in btnStor.
                    store = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                    if (store == String.Empty)
                        store = btnStor.Text;
                    // A row whose column 1 is empty is skipped without error and does not advance
                    // the progress bar.
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != String.Empty)
                    {
                        // Most cells are read through named column indices, but columns 19 and 20
                        // are read by position and passed as the last two arguments.
                        acc.add_Preturn_deteles(DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Unit].FormattedValue.ToString(),
                        store, DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString(),
                        DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString(), txtBookNo.Text,
                        DGV_voucher.Rows[i].Cells[Rak].FormattedValue.ToString(), dtpDate.Value
                        , get_unverfy_inv_no, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[i].Cells[Remarks].FormattedValue.ToString(),
                        DGV_voucher.Rows[i].Cells[DelyNo].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[DelyDate].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[CasrPrj].FormattedValue.ToString(), txtAccID.Text,
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString(), Item_orgin, DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString());

                        frmLoading1.get_loading.progressBar1.Value = (i + 1); ////Progress BAr Msg
                        frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();////Progress BAr Msg
                        frmLoading1.get_loading.Update();
                    }

                }
                catch
                {
                    // By default only the first failure prompts. After the message, any answer
                    // other than select == 1 sets flag to 1, and later failing rows are then
                    // handled without dialogs.
                    if (flag == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            flag = 1;
                    }
                    // Whatever the answer, a failing row sets the voucher and its entry lines to
                    // the not-posted status and paints the label yellow. It also sets error, which
                    // later stops the header rewrite and the posting prompt.
                    acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;
                }

            }
            // Balances are recalculated again after the details are inserted, before check_error
            // and save_cont_acc read the totals.
            call_balance();
            // check_error can only raise error to 1, never clear it. save_cont_acc still runs
            // after it, so the entry slots are filled even for a voucher that will not be posted.
            check_error();
            save_cont_acc();
            frmLoading1.get_loading.Close();
            // If either check returns true, save() ends here. This happens after the loading
            // dialog has closed but before Disable_btn and the reload, so the form stays in its
            // editing state.
            if (gen.getCostNameInVocher("RPurchase", txtBookNo.Text, txtCostCenterID, txtCostCenterName))
                return;
            // The cost center is applied only when getCostNameInVocher has returned false.
            gen.AppltCostCenterToTansAction(txtCostCenterID.Text, txtDoc.Text);
            if (gen.CalCardValidate(txtDoc.Text, get_vocherID))
                return;
            if (error == 1)
                return;
            // A zero or negative general total skips both the "0" header rewrite and the posting
            // prompt; a positive total leads to post().
            if (error != 1 && Convert.ToDecimal(txtGenTotal.Text) > 0)
            {
                acc.update_Preturn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "0", lblDescountTotal.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxZeroAmt.ToString());
                post();
            }
            Disable_btn();
            // Reload step: dt receives the book's vouchers, position becomes the zero-based index
            // from txtPosition, and the last voucher and its details are read back into the form.
            dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
            // For example, txtPosition "1" gives position 0, which disables Back and First further
            // down.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled when details exist for this id; Disable_btn has already
            // enabled them as well.
            if (acc.get_last_Preturn_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();
            Disable_btn();
            // The navigation buttons follow position and the row count of dt. These checks run in
            // this order, and a later one can overwrite an earlier setting.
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
        /// Returns 1 to stop posting and 0 to allow it. The user must first pass the admin-flag
        /// check. A date before today, or outside the financial period, then needs confirmation.
        /// Even after confirmation it is refused unless the admin option allows it.
        /// </summary>
        private int chk_date_validate()
        {
            Gen coGen = new Gen();
            // Column 5 of the current user's row from chech_admin_user must convert to true;
            // otherwise posting is refused at once.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool dt = false;
                bool p = false;
                // Today's short date string is converted back into a DateTime, which gives today
                // at midnight, so any time on today does not count as an earlier date.
                if ((dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString())))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    dt = true;
                }
                // The period bounds come from columns 1 and 2 of the first company row. The start
                // is compared with the full value and the end with the date part only, so any time
                // on the last day falls inside the period.
                if (((dtpDate.Value < Convert.ToDateTime(coGen.get_co_name().Rows[0][1].ToString())) || (dtpDate.Value.Date > Convert.ToDateTime(coGen.get_co_name().Rows[0][2].ToString()))))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    p = true;
                }
                // Column 1 of the first admin-option row must convert to true for a confirmed
                // back-dated or out-of-period voucher to pass. If it is false and either flag is
                // set, the method returns 1 after a security message.
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (dt || p))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// Asks whether to post this voucher. On yes, chk_date_validate can still veto it, and then
        /// nothing changes here. On any other answer, the voucher and its entry lines are set to
        /// not posted. Both calls in each branch receive the same status, so header and entries
        /// stay in step.
        /// </summary>
        private void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1)
                    return;
                acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
            }
            else
            {
                acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
            }
        }
        /// <summary>
        /// Puts the form into read-only browsing after a save or a discard. Balances are
        /// recalculated through a new local Gen, which hides the gen field, and DocRes is called
        /// with false for this id. Editing controls are disabled, navigation, print, edit and
        /// export buttons are enabled, and the backgrounds return to ButtonFace.
        /// </summary>
        private void Disable_btn()
        {
            Gen gen = new Gen();
            gen.update_all_balance();
            //---
            btnAddPrdSerial.Enabled = false;
            btnAsmKit.Enabled = false;
            lblRes.Visible = false;
            gen.DocRes(txtLastIntID.Text, "pReturn", false);
            btnOrgin.Enabled = false;
            btnFreez.Enabled = true;
            lblQtyStock.Visible = false;
            txtVoucherInfo.Enabled = false;
            txtSno.Enabled = false;
            btnAddGroup.Enabled = false;
            chkTax1.Enabled = false;
            chkTax2.Enabled = false;
            chkTax3.Enabled = false;
            chkTax4.Enabled = false;
            chkTax5.Enabled = false;
            btnDeleteAll.Enabled = true;
            txtAccID.Enabled = false;
            btnStor.Enabled = false;
            btnSearch.Enabled = false;
            cmbPayWay.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnBook.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            btnAmtIncTax.Enabled = false;
            btnImportFrmOther.Enabled = false;
            btnSearchCost.Enabled = false;
            txtCostCenterID.Enabled = false;
        }
        /// <summary>
        /// Fills the entry slots created by save(). Each update_Preturn_acc call gives the slot
        /// index in its eighth argument and the counterpart account in its ninth. Whether the
        /// amount goes in the second argument or the third decides its side.
        /// </summary>
        private void save_cont_acc()
        {
            string detles = "";
            string detles1 = "";  ////Accred Detles
            // Without voucher info, each side's description is its own detail text plus the
            // document number. With voucher info, both sides use that text as it is.
            if (txtVoucherInfo.Text == String.Empty)
            {
                detles = txtDetles.Text + " " + txtDoc.Text;
                detles1 = txtDetles1.Text + " " + txtDoc.Text;
            }
            else
            {
                detles = txtVoucherInfo.Text;
                detles1 = txtVoucherInfo.Text;
            }

            string get_account = "";
            // A pay way other than the on-account text uses the cash account for the main line;
            // the on-account text uses the supplier account txtAccID.
            if (cmbPayWay.Text != "على الحساب")
                get_account = txtCashID.Text;
            else
                get_account = txtAccID.Text;
            string GenTotal = "";
            // With TaxTotal set, tax is taken out of the main amount. For example, a general total
            // of 1150 with a tax amount of 150 gives GenTotal "1000", and the tax then goes
            // through slots 8 to 12 below.
            if (TaxTotal)
                GenTotal = (Convert.ToDecimal(txtGenTotal.Text) - Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            else
                GenTotal = txtGenTotal.Text;
            if (lblDescountTotal.Text == String.Empty)
                lblDescountTotal.Text = "0";
            if (lblRDescount.Text == String.Empty)
                lblRDescount.Text = "0";
            // For example, lblDescountTotal 50 and lblRDescount 20 give 30. The first block then
            // runs and slot 2 carries 30 on txtDescounID, while the 20 goes to slot 13 further
            // down. With 20 and 20 the result is 0, and the second block writes only slots 0 and
            // 1.
            string totalRDescount = (Convert.ToDouble(lblDescountTotal.Text) - Convert.ToDouble(lblRDescount.Text)).ToString();
            if (Convert.ToDouble(totalRDescount) > 0)
            {
                acc.update_Preturn_acc(get_account, GenTotal, "0", txtDoc.Text, dtpDate.Value, detles, txtLastIntID.Text, "0", txtSalesID.Text);
                acc.update_Preturn_acc(txtSalesID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, detles1, txtLastIntID.Text, "1", get_account);
                acc.update_Preturn_acc(txtDescounID.Text, totalRDescount, "0", txtDoc.Text, dtpDate.Value, txtDetles2.Text + " " + txtDoc.Text, txtLastIntID.Text, "2", get_account);
                // For a non-account pay way, slots 14 and 15 put GenTotal on both sides of the
                // supplier account, once against the sales account and once against the cash
                // account.
                if (cmbPayWay.Text != "على الحساب")
                {
                    acc.update_Preturn_acc(txtAccID.Text, GenTotal, "0", txtDoc.Text, dtpDate.Value, detles, txtLastIntID.Text, "14", txtSalesID.Text);
                    acc.update_Preturn_acc(txtAccID.Text, "0", GenTotal, txtDoc.Text, dtpDate.Value, detles, txtLastIntID.Text, "15", txtCashID.Text);
                }
            }
            if (Convert.ToDouble(totalRDescount) == 0)
            {
                acc.update_Preturn_acc(get_account, GenTotal, "0", txtDoc.Text, dtpDate.Value, detles, txtLastIntID.Text, "0", txtSalesID.Text);
                acc.update_Preturn_acc(txtSalesID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, detles1, txtLastIntID.Text, "1", get_account);
                if (cmbPayWay.Text != "على الحساب")
                {
                    acc.update_Preturn_acc(txtAccID.Text, GenTotal, "0", txtDoc.Text, dtpDate.Value, detles, txtLastIntID.Text, "14", txtSalesID.Text);
                    acc.update_Preturn_acc(txtAccID.Text, "0", GenTotal, txtDoc.Text, dtpDate.Value, detles, txtLastIntID.Text, "15", txtCashID.Text);
                }
            }
            //----------------- Rdescount------
            if (Convert.ToDouble(lblRDescount.Text) > 0)
            {
                acc.update_Preturn_acc(txtRDescounID.Text, lblRDescount.Text, "0", txtDoc.Text, dtpDate.Value, txtDetles3.Text + " " + txtDoc.Text, txtLastIntID.Text, "13", get_account);
            }
            // Each tax label is split by sign. A positive value goes in the third argument. A
            // negative one is negated and goes in the second, so -15 becomes 15 on the other side.
            // A zero value leaves the slot unfilled.
            if (Convert.ToDouble(lblTax1Value.Text) > 0)
            {
                acc.update_Preturn_acc(taxID1, "0", lblTax1Value.Text, txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", get_account);
            }
            if (Convert.ToDouble(lblTax1Value.Text) < 0)
            {
                acc.update_Preturn_acc(taxID1, (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", get_account);
            }
            //----------------------
            if (Convert.ToDouble(lblTax2Value.Text) > 0)
            {
                acc.update_Preturn_acc(taxID2, "0", lblTax2Value.Text, txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", get_account);
            }
            if (Convert.ToDouble(lblTax2Value.Text) < 0)
            {
                acc.update_Preturn_acc(taxID2, (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", get_account);
            }
            //----------------------
            if (Convert.ToDouble(lblTax3Value.Text) > 0)
            {
                acc.update_Preturn_acc(taxID3, "0", lblTax3Value.Text, txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", get_account);
            }
            if (Convert.ToDouble(lblTax3Value.Text) < 0)
            {
                acc.update_Preturn_acc(taxID3, (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", get_account);
            }
            //----------------------
            if (Convert.ToDouble(lblTax4Value.Text) > 0)
            {
                acc.update_Preturn_acc(taxID4, "0", lblTax4Value.Text, txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", get_account);
            }
            if (Convert.ToDouble(lblTax4Value.Text) < 0)
            {
                acc.update_Preturn_acc(taxID4, (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", get_account);
            }
            //----------------------
            if (Convert.ToDouble(lblTax5Value.Text) > 0)
            {
                acc.update_Preturn_acc(taxID5, "0", lblTax5Value.Text, txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", get_account);
            }
            if (Convert.ToDouble(lblTax5Value.Text) < 0)
            {
                acc.update_Preturn_acc(taxID5, (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", get_account);
            }
            //------------- Total Tax
            if (TaxTotal)
            {
                if (Convert.ToDouble(lblTax1Value.Text) > 0)
                {
                    acc.update_Preturn_acc(get_account, lblTax1Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1);
                }
                if (Convert.ToDouble(lblTax1Value.Text) < 0)
                {
                    acc.update_Preturn_acc(get_account, "0", (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1);
                }
                //----------------------
                if (Convert.ToDouble(lblTax2Value.Text) > 0)
                {
                    acc.update_Preturn_acc(get_account, lblTax2Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2);
                }
                if (Convert.ToDouble(lblTax2Value.Text) < 0)
                {
                    acc.update_Preturn_acc(get_account, "0", (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2);
                }
                //----------------------
                if (Convert.ToDouble(lblTax3Value.Text) > 0)
                {
                    acc.update_Preturn_acc(get_account, lblTax3Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3);
                }
                if (Convert.ToDouble(lblTax3Value.Text) < 0)
                {
                    acc.update_Preturn_acc(get_account, "0", (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3);
                }
                //----------------------
                if (Convert.ToDouble(lblTax4Value.Text) > 0)
                {
                    acc.update_Preturn_acc(get_account, lblTax4Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4);
                }
                if (Convert.ToDouble(lblTax4Value.Text) < 0)
                {
                    acc.update_Preturn_acc(get_account, "0", (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4);
                }
                //----------------------
                if (Convert.ToDouble(lblTax5Value.Text) > 0)
                {
                    acc.update_Preturn_acc(get_account, lblTax5Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5);
                }
                if (Convert.ToDouble(lblTax5Value.Text) < 0)
                {
                    acc.update_Preturn_acc(get_account, "0", (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5);
                }
            }
        }
        /// <summary>
        /// Only sets error and shows messages. It never resets error, so a failure from the row
        /// loop in save() survives it.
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
            // All four posting accounts (cash, sales, txtDescounID and txtRDescounID) must be
            // filled.
            if (txtCashID.Text == string.Empty || txtSalesID.Text == string.Empty || txtDescounID.Text == string.Empty || txtRDescounID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // A row counts as faulty when column 1 has a value but column 8 is empty. Rows
                // with an empty column 1 are ignored here, just as save() skips them.
                if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// With unsaved edits, confirming discards them by reloading the saved voucher and
        /// relocking the form; the form stays open. Declining keeps the edits in place. Without
        /// edits, the form closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    // Same navigation logic as at the end of save(), except that read() runs
                    // before position is taken from txtPosition.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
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
                    edit = 0;
                }
            }
            else
                Close();
        }
    }
}
