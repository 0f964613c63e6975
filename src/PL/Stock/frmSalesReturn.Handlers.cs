/*
 * Saves, reviews and copies sales return documents, handling the buttons that the form's designer
 * code wires. btnSave_Click runs licence, name and serial checks and then calls call_save.
 * call_save shows a loading dialog while a BackgroundWorker hands save back to the UI thread. save
 * rewrites the header, the account lines and the detail rows, and posts only when no row failed
 * and the total is positive. The remaining handlers pick the book, the account and attachments, or
 * copy the shown return into a new unposted one, sharing the fields dt, position, edit and
 * txtPosition to drive navigation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The sales return's buttons that its designer code wires and none defines, written as the same
    /// handlers of the purchase return and the sales invoice do them, on the Sreturn procedures.
    /// </summary>
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Stops at the first failed check, each of which shows a message through the shared frmOK
        /// dialog. The serial check only informs: it never stops the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //---------Check Security OP Count--------------
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            // Balance recalculation has to come before any check or write, so the totals and tax
            // labels read later by save are current.
            call_balance();  /////مهم جدا قبل الحفظ بحطه
            //---------------------------------------
            DonglePermmision dp = new DonglePermmision();
            // When chk_OP_Count returns true for the document date, the save ends with no message
            // here.
            if (dp.chk_OP_Count(dtpDate.Value))
                return;
            //---------------------------------------
            //-------- Check Dongle  Option-----------
            if (!dp.Stock() && dp.trial())
            {
                // Shown only when the licence lacks the stock option and trial() is true; in every
                // other case this step passes.
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A blank or whitespace-only document name blocks saving, since save later builds
            // journal lines keyed to the document.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable dt = new DataTable();
            // Each returned row is another document that already uses this serial. Column 0 goes
            // into the message as its number and column 1 as the party.
            dt = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "Sreturn");
            // One dialog is shown per matching row, for example three dialogs for three matches.
            // The loop then falls through to call_save whatever was found.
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
        /// ShowDialog on the loading form blocks here and keeps the UI thread pumping messages, so
        /// the worker's Invoke can run save. save closes the loading form at its end, and only then
        /// does this method go on to the print offer.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // Printing is offered only when column 14 of the owner row parses as true and save
            // left the document in its posted status text. A failed row leaves it unposted, so
            // nothing is printed.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                // callPrint runs only when the printer dialog reports select 1; any other choice
                // skips printing.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        /// <summary>
        /// The worker thread does no work of its own: Invoke runs save on the UI thread and blocks
        /// the worker until save finishes.
        /// </summary>
        public void worker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                frmLoading1.get_loading.Update();
                save();
            }));
        }

        /// <summary>
        /// The header is written first with "1" as its tenth argument. The old journal lines are
        /// deleted, then the account lines and the grid rows are rewritten. Later checks can stop
        /// before the header is rewritten with "0" and posted.
        /// </summary>
        private void save()
        {
            string get_vocherID = "";
            // The current journal voucher ID, or an empty string when none exists, is kept for
            // CalCardValidate after the rows are written.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                get_vocherID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string get_Tax_ID = "";
            string store = "";
            // The account's tax number, or an empty string, is passed to every account line
            // written below.
            if (gen.get_Acc_Tax_no(txtAccID.Text).Rows.Count > 0)
                get_Tax_ID = gen.get_Acc_Tax_no(txtAccID.Text).Rows[0][0].ToString();
            // These defaults make sure the header update always receives a discount of "0" and a
            // pay way text, never an empty value.
            if (lblDescountTotal.Text == String.Empty)
                lblDescountTotal.Text = "0";
            if (cmbPayWay.Text == String.Empty)
                cmbPayWay.Text = "على الحساب";
            string get_unverfy_inv_no = "";
            int flag = 0;
            error = 0;
            // An existing op row for this document supplies its number; otherwise the number comes
            // from the first row of get_last_op.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                get_unverfy_inv_no = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                get_unverfy_inv_no = set1.get_last_op().Rows[0][0].ToString();
            // The header is stored with the form's current values before any detail row, so the
            // rows below refer to an existing document.
            acc.update_Sreturn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString());
            // The document's old entries are removed so the rewrite below does not duplicate lines
            // when an edited return is saved again.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            // Account lines are added for every index from 0 through 15, each with the same
            // document, tax and invoice values.
            for (int i = 0; i < 16; i++)
                acc.add_Sreturn_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, i.ToString(), get_unverfy_inv_no, txtBookNo.Text, get_Tax_ID, txtSno.Text);
            //--Progress Bar Msg
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            // The bar runs from 0 to the row count minus one, matching the loop below, which never
            // reads the grid's last row.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            //-------End Progress Bar Msg
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)   /////Voucher Deteles Grid
            {
                try
                {
                    // Column 18 holds the row's own store; a blank cell falls back to the store
                    // chosen on the header button.
                    store = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                    if (store == String.Empty)
                        store = btnStor.Text;
                    // A row whose column 1 is blank is skipped silently and does not advance the
                    // progress bar.
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != String.Empty)
                    {
                        acc.add_Sreturn_deteles(DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Unit].FormattedValue.ToString(),
                        store, DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString(),
                        DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString(), txtBookNo.Text,
                        DGV_voucher.Rows[i].Cells[Rak].FormattedValue.ToString(), dtpDate.Value
                        , get_unverfy_inv_no, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[i].Cells[Remarks].FormattedValue.ToString(),
                        DGV_voucher.Rows[i].Cells[DelyNo].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[DelyDate].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[CasrPrj].FormattedValue.ToString(), txtAccID.Text,
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString(), Item_orgin, DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString());

                        // Progress counts rows by grid index, so after skipped rows the bar can
                        // jump, for example from 2 straight to 5.
                        frmLoading1.get_loading.progressBar1.Value = (i + 1); ////Progress BAr Msg
                        frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();////Progress BAr Msg
                        frmLoading1.get_loading.Update();
                    }

                }
                catch
                {
                    // flag limits the prompts and not the error handling. After the first failure
                    // the user is asked whether to keep being warned, and any answer but 1
                    // silences later failures. If rows 3 and 7 fail and the user answers no after
                    // row 3, only row 3 is reported, yet both mark the document unposted.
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
                    // Every failing row sets the header and journal lines to the unposted status
                    // and sets error to 1. That later blocks the final rewrite and post() but not
                    // the reload below.
                    acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;
                }

            }
            // This form has no check_error: an empty cash or sales box (الحسابات) writes its lines
            // with no account, and they balance, so nothing below stops posting them.
            call_balance();
            // These steps run before the loading dialog closes, so the lines written above are
            // already in place when the checks that follow can return.
            save_cont_acc();
            frmLoading1.get_loading.Close();
            // A true result from either check ends save here, after the loading form is closed.
            // The rows written above are not undone, and the form is not reloaded.
            if (gen.getCostNameInVocher("RSales", txtBookNo.Text, txtCostCenterID, txtCostCenterName))
                return;
            gen.AppltCostCenterToTansAction(txtCostCenterID.Text, txtDoc.Text);
            if (gen.CalCardValidate(txtDoc.Text, get_vocherID))
                return;
            // Any failed row ends save here: no post, no reload and no button reset.
            if (error == 1)
                return;
            // The header is rewritten with "0" and posted only for a positive grand total. A total
            // of zero or less skips posting but still reloads below.
            if (error != 1 && Convert.ToDecimal(txtGenTotal.Text) > 0)
            {
                acc.update_Sreturn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "0", lblDescountTotal.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString());
                post();
            }
            Disable_btn();
            // The book's returns are read again so the navigation limits below use the count that
            // includes this save.
            dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
            // position is the zero-based index of the shown document. For txtPosition "3" in a
            // book of 5 returns, position is 2: 3 >= 4 is false, 3 <= 4 enables next and last, and
            // position > 0 enables back and first.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            if (acc.get_last_Sreturn_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();
            Disable_btn();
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
            // When txtPosition equals the row count minus one, both blocks run and this later one
            // leaves next and last enabled.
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
        /// Puts the form into its read-only viewing state. Entry fields and grid-editing buttons
        /// are disabled, while navigation, print, post and copy buttons are enabled. It also
        /// refreshes all balances through a new Gen instance and calls DocRes for the shown
        /// internal ID.
        /// </summary>
        private void Disable_btn()
        {
            // A local Gen is created here, so this call does not use the form's own gen field.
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
        /// With unsaved edits (edit == 1), a yes answer reloads the shown document and leaves the
        /// form open in its read-only state. A no answer leaves everything as it is. The form
        /// closes only when edit is not 1.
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
                    dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    // Same navigation rules as at the end of save, recomputed from txtPosition
                    // after read().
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

        /// <summary>
        /// Lets the user pick the return book and then jumps to that book's last document. A book
        /// with no documents gets a cleared form instead.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {

            frmSreturnBook g = new frmSreturnBook();
            // The current book number is saved to the settings before the book dialog opens.
            ALTENIX.Properties.Settings.Default.SreturnBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            g.ShowDialog();
            if (g.select == 1)
            {
                try
                {
                    // When the book needs a password and BookPasswordRequr returns false, the
                    // handler returns before any field or navigation changes.
                    if (!gen.BookPasswordRequr(g.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "RSales"))
                    {
                        
                        return;
                    }
                    txtBook.Text = "دفتر :" + g.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + g.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = g.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = g.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = g.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;
                    dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    // Reached when reading the chosen row fails, for example when the dialog has
                    // no current row. The dialog is shown again, but its new choice is not read
                    // here, and the document buttons are disabled.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    g.ShowDialog(); 
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;
                }
            }
            try
            {
                
                if (g.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // Navigation starts at the newest document. A book with 4 returns gives
                    // position 3 and txtPosition "4": 4 < 4 is false, so next and last stay off,
                    // and 4 > 1 turns back and first on. An empty book gives "0", which is shown
                    // as "1".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        this.btnNext.Enabled = true;
                        this.btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        this.btnBack.Enabled = true;
                        this.btnfirstest.Enabled = true;
                    }
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
            }
            catch { }
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                cmbPayWay.SelectedIndex = 0;
                btnStor.Text = "";
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                DGV_voucher.DataSource = dt1;
                lblPost.BackColor = Color.Yellow;
                lblPost.Text = "غير مرحل";
                txtEntNo.Clear();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Mode 1 is set, and the current account is put in the settings before the search
            // opens. The chosen row's columns 0 and 1 become the account ID and name only when the
            // search reports select 1.
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                Settings.Default.AccID = txtAccID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for command "14" ends the handler before any other
            // step.
            if (gen.UserCmdMsg("14", 2)) return;

            set_optons();
            // Column 4 of the current user's admin row, when true, blocks copying and shows the
            // read-only message.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Outside the simplified edition, a book must be chosen for the copy.
                    // Cancelling (select 0) ends the handler, and so does a failed book password.
                    // In the simplified edition the current book is kept.
                    if (!gen.IsSimpyfiedEddition())
                    {
                        frmSreturnBook fpb = new frmSreturnBook();
                        fpb.ShowDialog();
                        try
                        {
                            if (fpb.select == 1)
                            {
                               
                            if (!gen.BookPasswordRequr(fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "RSales"))
                                {
                                    return;
                                }
                                txtBook.Text = "دفتر :" + fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtBook.Text = txtBook.Text + " - " +
                                                      fpb.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                txtBookNo.Text = fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtStartNo.Text = fpb.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                txtBookName.Text = fpb.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                                read_option();
                                read_col_option();
                            }
                        }
                        catch
                        {
                        }
                        if (fpb.select == 0)
                            return;
                    }
                    // write() makes the fields editable while keeping the shown values, so the
                    // copy starts with the original's lines and header. It then gets a new
                    // internal ID and entry number and is unposted.
                    edit = 1;
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                        dtpDate.Value = DateTime.Now;
                    printed = false;
                    write();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;

                    // The new internal ID comes from the first row of get_last_Sreturn_ID.
                    txtLastIntID.Text = acc.get_last_Sreturn_ID().Rows[0][0].ToString();
                    // A next number of 1 from get_Sreturn_no means the book's start number is used
                    // instead. For example, with a start of 500 the copy becomes entry 500.
                    if (Convert.ToInt32(acc.get_Sreturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_Sreturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;
                    // When the e-invoice rule says documents start from one, its serial for the
                    // new internal ID overrides the book numbering above.
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                    // The document key joins the document name, the book and the entry number.
                    // Name "SR", book 2 and entry 15 give "SR2/15".
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    // The new header is stored right away as an unposted record, before the user
                    // saves the copied lines.
                    acc.add_Sreturn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                                     lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no",
                                     Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                    enable_btn();
                    call_balance();
                    try
                    {
                        // The position becomes the book's return count including the new record,
                        // so the copy is shown as the last one. If the lookup fails, "1" is used.
                        txtPosition.Text = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                    // Navigation is locked while the copy is being edited, so the user cannot move
                    // away before saving or exiting.
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    if (tabControl2.Visible == true)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// The account searches of the settings tab: cash, sales and discount accounts (as btnSearch4
        /// does for the rounding discount).
        /// </summary>
        void search_acc(TextBox id, TextBox name)
        {
            // Any failure of the search is swallowed, so a bad row leaves both boxes as they were.
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (id.Text != string.Empty)
                    Settings.Default.AccID = id.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    id.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    name.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            { }
            // Options are stored again after every search, even when the user cancels it.
            set_optons();
        }

        private void btnSearch1_Click(object sender, EventArgs e) { search_acc(txtCashID, txtCashName); }

        private void btnSearch2_Click(object sender, EventArgs e) { search_acc(txtSalesID, txtSalesName); }

        private void btnSearch3_Click(object sender, EventArgs e) { search_acc(txtDescounID, txtDescounName); }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // A document in the frozen status text cannot take attachments.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            else
            {
                // The dialog is tied to this document's key, the "Sreturn" type and its internal
                // ID.
                var frmAddAttachToVoucher = new frmAddAttachToVoucher();
                frmAddAttachToVoucher.Doc = txtDoc.Text;
                frmAddAttachToVoucher.Voucher = "Sreturn";
                frmAddAttachToVoucher.VoucherID = txtLastIntID.Text;
                frmAddAttachToVoucher.ShowDialog();
                // The attachment browser is refreshed only when it is visible and the dialog
                // reports that an attachment was added.
                if (tabControl2.Visible)
                    if (frmAddAttachToVoucher.AttAppend)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Lists the attachments stored under the shown document's key, using the document key
            // as the dialog's title text.
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }
    }
}
