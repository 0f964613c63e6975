/*
 * Runs the sales invoice screen of one book: moving between the book's invoices, and creating,
 * copying, editing, saving and deleting an invoice. It also reads and writes the book's settings,
 * taxes and accounts. New and copy pass a new number to add_sales_no at once and call enable_btn,
 * which reserves the invoice for this machine and unlocks entry. Save hands save to a
 * BackgroundWorker that Invokes it back onto the UI thread behind a modal loading form. save
 * rewrites the header, recreates twenty journal slots and the lines, then save_cont_acc fills the
 * slots and post asks to post; the position and edit fields and the book's invoice list are shared
 * by every handler.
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
    /// The sales invoice's buttons and grid handlers that its designer code wires, written as the
    /// same handlers of the sales return and purchase documents do them, on the Sales procedures.
    /// </summary>
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Moves to the book's first invoice. The 0-based position becomes 0 and the box shows 1.
        /// Because 1 &lt;= 0 + 2 always holds, Next and Last are always turned on, and because
        /// position is 0, First and Back are always turned off. Any exception is caught and
        /// ignored.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                // The box shows the 1-based record number and position holds the 0-based index, so
                // position 0 is shown as 1.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                // Every navigation handler changes position and the box first, and only then calls
                // these two, header first and lines second.
                get_last_pruch_no();
                get_last_pruch_deteles();

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps one invoice back. position drops before the box is rewritten, so the test below
        /// still sees the old number: showing 5 with position now 3 gives 5 &lt;= 5, which turns
        /// Next and Last on after every step back.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;

                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                // Reaching index 0 turns off First and Back; going back from record 2 leaves
                // position 0 and the box showing 1.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Goes to a typed record number. The dialog opens with the current number, and a select of
        /// 0 means it was closed without a choice, so nothing changes. The number is clamped into 1
        /// to the list's row count, the four buttons follow from where it lands, and position
        /// becomes the number minus one. Text that is not a number throws in the first conversion,
        /// and the catch ends the handler with that text left in the box.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // Numbers of 1 or below are shown as 1 with First and Back off, so 0 and -3 both
                // land on the first invoice.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }

                // Both bounds are checked in turn: a number under the row count leaves Next and
                // Last on, and one at or past it is cut to the count with them off. With 8
                // invoices, typing 12 shows 8 and disables Next and Last, and the test below then
                // enables Back and First.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // The clamped number sets the index: showing 8 gives position 7.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps one invoice forward after setting mode back to 0. position and the box are each
        /// advanced by one, separately. With 8 invoices and position 6, position becomes 7, which
        /// equals 8 - 1, so Next and Last are turned off; a position above 0 turns First and Back
        /// on.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                // This second check uses the shown number: once it passes the row count, Next and
                // Last are off even when position has not reached the end.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the last invoice: position is the row count minus one. With an empty list,
        /// position is -1 and the box shows 0; then position &gt; 0 fails and -1 &gt;= -1 holds, so
        /// only Next and Last are turned off.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The wait cursor is set before the export dialog opens; the dialog gets the lines grid
        /// and the form's title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmExportToExel f = new frmExportToExel();
            f.dgv = DGV_voucher;
            f.titl = this.Text;
            f.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import choices are a context menu shown beside the button; both offsets use the
            // button's width.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point((btnEmportFromExel.Width), (btnEmportFromExel.Width)));
        }

        /// <summary>
        /// Puts the shown invoice into edit mode after a chain of guards, each of which returns at
        /// once. In order: the command permission check, the e-invoice lock (Einvoice.EnableEdit),
        /// disbursed coupons, a read-only user, a reservation held by another machine, the
        /// checked-invoice permission and a frozen status. A posted invoice must first be unposted
        /// here. Only when all of them pass do the reload, edit = 1, enable_btn and write run.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            if (copon_deleverd()) return;

            // chech_admin_user gives the signed-in user's row; column 4 true stops with the
            // read-only message, and the same test guards New, Delete and copy.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A reservation row for this internal ID and type Sales means another screen holds the
            // invoice. The query runs twice, the second time to show the machine name from column
            // 0 of its first row. enable_btn writes such a row when this form starts editing.
            if (gen.ChkDocRes(txtLastIntID.Text, "Sales").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Sales").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // An invoice with chkChecked ticked can be edited only by a user whose column 6 is
            // true; unchecked invoices skip this test.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // The status lives in the label's text, so each status test needs the exact string,
            // with the shadda mark in the frozen one.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A posted invoice shows the posted message and then offers to unpost. Any choice
            // other than 1 returns. Choosing 1 also needs column 3 of the user's row; then the
            // entries and the header are set to Not Posted, the labels turn yellow, and the
            // handler carries on into edit mode.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // Entries are set back first and the header second, so the invoice is edited
                    // and saved unposted until post runs again.
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_sales_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;
                }
                else
                {
                    return;
                }
            }

            // When the grid has no rows, ten blank rows are added to the bound table so there are
            // lines to type into.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int c = 0; c < 10; c++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }

            // The book's list is fetched again before editing, so position and the row counts
            // match the stored invoices.
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            // edit = 1 is the edit-mode flag that the double-click, key, painting and exit
            // handlers test; enable_btn then reserves the invoice and unlocks entry.
            edit = 1;
            enable_btn();
            write();
        }

        /// <summary>
        /// Switches the screen into entry mode. The first tab is shown, balances are updated, and
        /// the invoice is reserved for this machine under type Sales, with the machine name in
        /// lblRes. Entry controls are enabled. Navigation, the position box, printing, posting,
        /// New, Edit, Delete and book choice are disabled while entering. White backgrounds mark
        /// the mode, and Disable_btn reverses all of this.
        /// </summary>
        private void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            Gen c = new Gen();
            // A new Gen runs update_all_balance here, as Disable_btn does when leaving entry mode.
            c.update_all_balance();
            btnAddPrdSerial.Enabled = true;
            btnAsmKit.Enabled = true;
            lblRes.Visible = true;
            cmbPayWayEn.Enabled = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // This is the row that btnEdit and btnDelete find through ChkDocRes when another
            // machine opens the same internal ID.
            c.DocRes(txtLastIntID.Text, "Sales", true);
            btnOrgin.Enabled = true;
            btnFreez.Enabled = false;
            txtVoucherInfo.Enabled = true;
            txtSno.Enabled = true;
            btnAddGroup.Enabled = true;
            chkTax1.Enabled = true;
            chkTax2.Enabled = true;
            chkTax3.Enabled = true;
            chkTax4.Enabled = true;
            chkTax5.Enabled = true;
            btnDeleteAll.Enabled = false;
            txtAccID.Enabled = true;
            btnStor.Enabled = true;
            btnSearch.Enabled = true;
            cmbPayWay.Enabled = true;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            // Print and copy stay off while entering; Disable_btn turns them back on after a save
            // or a discarded edit.
            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            // White marks edit mode; Disable_btn sets ButtonFace back.
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            tabPage2.BackColor = Color.White;
            DGV_voucher.BackgroundColor = Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnAmtIncTax.Enabled = true;
            txtAccID.Focus();
            btnImportFrmOther.Enabled = true;
            btnSearchCost.Enabled = true;
            txtCostCenterID.Enabled = true;
        }

        /// <summary>
        /// Creates a new invoice record at once, before any line is typed. After the command,
        /// read-only and document-name guards, it takes a new internal ID, picks the entry number
        /// and builds the document key. It passes the key to add_sales_no and then to
        /// update_sales_no. The header fields are reset, the grid is rebuilt for the new record,
        /// and enable_btn starts edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 2)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // When column 12 of get_owner's first row is true, every new invoice is dated today;
            // otherwise the date picker keeps its value.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
            edit = 1;
            printed = false;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            lblPostEn.Text = "Not Posted";
            lblPostEn.BackColor = Color.Yellow;
            // The internal ID is taken first because the e-invoice serial below, the reservation
            // and the coupon calls all key on it.
            txtLastIntID.Text = acc.get_last_salesID().Rows[0][0].ToString();

            // get_sales_no gives the book's next number, except that a result of 1 means the
            // book's start number is used. A next number of 42 gives entry 42, while a result of 1
            // with a start of 500 gives entry 500.
            if (Convert.ToInt32(acc.get_sales_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_sales_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                txtEntNo.Text = txtStartNo.Text;

            // When e-invoices number from one, LastDocSerial for this internal ID replaces either
            // choice above.
            if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

            // The document key is the document name, book number, a slash and the entry number:
            // name INV, book 3 and entry 42 give INV3/42. Posting, deleting, the journal and the
            // lines all use this key.
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            acc.add_sales_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);

            // The reset follows two book options: chkSaveCast keeps the customer and chkSaveStor
            // keeps the store. The pay way always goes back to its first item, and the cost center
            // is cleared.
            chkChecked.Checked = false;
            txtRemarks.Clear();
            if (chkSaveCast.Checked == false)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
            cmbPayWay.SelectedIndex = 0;
            if (chkSaveStor.Checked == false) btnStor.Text = "";
            txtCostCenterID.Clear();
            txtCostCenterName.Clear();

            // The header is written after the reset, so the stored record holds the cleared
            // fields. The tenth argument is "1" here and at the start of save; save passes "0"
            // only after lines without errors and a positive total.
            acc.update_sales_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, lblLastBalance.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), cashPay, CashRet, CashDes, txtPoitDesc.Text, btnCrn.Text, txtCrnEq.Text, txtSalerID.Text);

            try
            {
                // Clearing rows and columns can throw while the grid is bound; the catch lets the
                // handler go on and unbind it next.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {
            }

            DGV_voucher.DataSource = null;
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            // The new invoice's (empty) lines and side entries; blank rows give the user ten empty
            // lines to type into. They are added to the table, not the grid, so they stay bound.
            get_last_pruch_deteles();
            for (int c = 0; c < 7; c++) dt1.Rows.Add();
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            write();

            // The new invoice is the last in the book's list, so its number is the list's row
            // count; if that fails, the box shows 1.
            try
            {
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }

            // call_balance runs before enable_btn. English column names are set when the language
            // setting is en, and the attachment navigator is pointed at the new key when its tab
            // is visible.
            call_balance();
            enable_btn();
            if (ALTENIX.Properties.Settings.Default.language == "en") En_colName();
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Decides whether posting may go on: 1 stops it and 0 allows it. A user without column 5
        /// is stopped with a message. A date before today and a date outside the company's
        /// financial period each ask for confirmation, and declining stops. When admin option
        /// column 1 is false, any date that needed confirming is refused anyway. For example, a
        /// date of yesterday, confirmed, with that option false, returns 1.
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
                // Today's short date string parsed back gives today at midnight, so any time
                // earlier today passes and only earlier days ask.
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {



                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if ((frmTowBtn.get_TowBtn.select != 1)) return 1;
                    date_ = true;
                }
                // The period comes from row 0 of get_co_name, with the start in column 1 and the
                // end in column 2. The end is compared with the date part only, so a time on the
                // last day still counts as inside.
                if ((dtpDate.Value < Convert.ToDateTime(co_gen.get_co_name().Rows[0][1].ToString()) || (dtpDate.Value.Date > Convert.ToDateTime(co_gen.get_co_name().Rows[0][2].ToString()))))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if ((frmTowBtn.get_TowBtn.select != 1)) return 1;
                    CorrectDate_ = true;
                }

                // Confirming a dialog above is not enough: with column 1 of the admin options
                // false, a back-dated or out-of-period invoice is refused.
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
        /// Asks whether to post the invoice. Yes runs chk_date_validate, and if it allows, sets the
        /// header and then its entries to posted; a refusal returns and leaves both as they were.
        /// Any other answer writes Not Posted to both.
        /// </summary>
        private void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1) return;
                acc.post_sales_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
            }
            else
            {
                acc.post_sales_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
            }
        }

        /// <summary>
        /// Fills the invoice's journal lines. Each update_sales_acc call names an account and two
        /// amount columns, one of which is always "0". It also passes the document key, date, a
        /// description, the internal ID, a slot code from "0" to "17" and a counter account. save
        /// calls add_sales_acc with codes 0 to 19 just before this. Which slots are written depends
        /// on the discount, the pay way, each tax's sign, the total-tax option and the store's cost
        /// option.
        /// </summary>
        private void save_cont_acc()
        {
            string creditor = "";
            string creditor2 = "";
            string voucher = "";
            string voucher2 = "";
            // Without txtVoucherInfo, the two descriptions are the book's two detail texts plus
            // the key; with it, both use that text.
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


            // The party account is the cash account unless the pay way text is على الحساب, in
            // which case it is the customer account.
            if (cmbPayWay.Text != "على الحساب")
                creditor = txtCashID.Text;
            else creditor = txtAccID.Text;
            // With TaxTotal, the party amount leaves the tax out: a total of 115 with 15 tax gives
            // 100. The 15 is put on the party account later, in slots 8 to 12.
            if (TaxTotal == true)
                creditor2 = (Convert.ToDecimal(txtGenTotal.Text) - Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            else
                creditor2 = txtGenTotal.Text;
            // Empty discount labels become 0 so the conversions below do not throw.
            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";
            if (lblRDescount.Text == string.Empty)
                lblRDescount.Text = "0";
            // The discount line carries the invoice discount less the row discount: 30 and 10 give
            // 20, which is written to the discount account in slot 2.
            string Descount = (Convert.ToDouble(lblDescountTotal.Text) - Convert.ToDouble(lblRDescount.Text)).ToString();

            // With a positive discount, the party line goes in slot 1 and the sales line in slot
            // 0, each with the other description; without a discount, below, they use slots 0 and
            // 1 the other way round. The sales line takes txtSubTotal, not the party amount.
            if (Convert.ToDouble(Descount) > 0)
            {
                acc.update_sales_acc(creditor, creditor2, "0", txtDoc.Text, dtpDate.Value, voucher2, txtLastIntID.Text, "1", txtSalesID.Text, txtCostCenterID.Text, "");
                acc.update_sales_acc(txtSalesID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "0", creditor, txtCostCenterID.Text, "");
                acc.update_sales_acc(txtDescounID.Text, Descount, "0", txtDoc.Text, dtpDate.Value, txtDetles2.Text + " " + txtDoc.Text, txtLastIntID.Text, "2", creditor, txtCostCenterID.Text, "");

                // For a sale not on account, slots 14 and 15 put the same party amount on the
                // customer account, once in each amount column, against cash and sales. The
                // customer's account shows the sale and nets to zero.
                if (cmbPayWay.Text != "على الحساب")
                {
                    acc.update_sales_acc(txtAccID.Text, "0", creditor2, txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "14", txtCashID.Text, txtCostCenterID.Text, "");
                    acc.update_sales_acc(txtAccID.Text, creditor2, "0", txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "15", txtSalesID.Text, txtCostCenterID.Text, "");

                }
            }
            if (Convert.ToDouble(Descount) == 0)
            {

                acc.update_sales_acc(creditor, creditor2, "0", txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "0", txtSalesID.Text, txtCostCenterID.Text, "");
                acc.update_sales_acc(txtSalesID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, voucher2, txtLastIntID.Text, "1", creditor, txtCostCenterID.Text, "");
                if (cmbPayWay.Text != "على الحساب")
                {
                    acc.update_sales_acc(txtAccID.Text, "0", creditor2, txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "14", txtCashID.Text, txtCostCenterID.Text, "");
                    acc.update_sales_acc(txtAccID.Text, creditor2, "0", txtDoc.Text, dtpDate.Value, voucher, txtLastIntID.Text, "15", txtSalesID.Text, txtCostCenterID.Text, "");

                }
            }
            // Row discounts go to their own account in slot 13, with the party as counter account.
            if (Convert.ToDouble(lblRDescount.Text) > 0)
            {
                acc.update_sales_acc(txtRDescounID.Text, lblRDescount.Text, "0", txtDoc.Text, dtpDate.Value, txtDetles3.Text + " " + txtDoc.Text, txtLastIntID.Text, "13", creditor, txtCostCenterID.Text, "");
            }
            // Column 10 of the store settings turns on cost lines: slots 16 and 17 move
            // Call_continue_jard's total between the cost and stock accounts. The total is
            // computed anew for each of the two lines.
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                acc.update_sales_acc(txtCostID.Text, Call_continue_jard().ToString(), "0", txtDoc.Text, dtpDate.Value, txtDetles4.Text + " " + txtDoc.Text, txtLastIntID.Text, "16", txtStockID.Text, txtCostCenterID.Text, "");
                acc.update_sales_acc(txtStockID.Text, "0", Call_continue_jard().ToString(), txtDoc.Text, dtpDate.Value, txtDetles5.Text + " " + txtDoc.Text, txtLastIntID.Text, "17", txtCostID.Text, txtCostCenterID.Text, "");
            }
            // Each tax goes to its own account in slots 3 to 7. A positive value goes in the
            // second amount column. A negative one, as a deduction tax gives, goes in the first
            // column with its sign dropped, so -5 is written as 5. A zero tax writes nothing.
            if (Convert.ToDouble(lblTax1Value.Text) > 0)
            {
                acc.update_sales_acc(taxID1, "0", lblTax1Value.Text, txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax1Value.Text) < 0)
            {
                acc.update_sales_acc(taxID1, (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax2Value.Text) > 0)
            {
                acc.update_sales_acc(taxID2, "0", lblTax2Value.Text, txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax2Value.Text) < 0)
            {
                acc.update_sales_acc(taxID2, (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax3Value.Text) > 0)
            {
                acc.update_sales_acc(taxID3, "0", lblTax3Value.Text, txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax3Value.Text) < 0)
            {
                acc.update_sales_acc(taxID3, (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax4Value.Text) > 0)
            {
                acc.update_sales_acc(taxID4, "0", lblTax4Value.Text, txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax4Value.Text) < 0)
            {
                acc.update_sales_acc(taxID4, (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax5Value.Text) > 0)
            {
                acc.update_sales_acc(taxID5, "0", lblTax5Value.Text, txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", creditor, txtCostCenterID.Text, "");
            }
            if (Convert.ToDouble(lblTax5Value.Text) < 0)
            {
                acc.update_sales_acc(taxID5, (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", creditor, txtCostCenterID.Text, "");
            }
            // With TaxTotal, each tax is also put on the party account in slots 8 to 12, in the
            // column opposite its tax line. With a 115 total and 15 tax, the party gets 100 in
            // slot 0 or 1 and 15 here, 115 in all.
            if (TaxTotal == true)
            {
                if (Convert.ToDouble(lblTax1Value.Text) > 0)
                {
                    acc.update_sales_acc(creditor, lblTax1Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax1Value.Text) < 0)
                {
                    acc.update_sales_acc(creditor, "0", (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax2Value.Text) > 0)
                {
                    acc.update_sales_acc(creditor, lblTax2Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax2Value.Text) < 0)
                {
                    acc.update_sales_acc(creditor, "0", (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax3Value.Text) > 0)
                {
                    acc.update_sales_acc(creditor, lblTax3Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax3Value.Text) < 0)
                {
                    acc.update_sales_acc(creditor, "0", (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax4Value.Text) > 0)
                {
                    acc.update_sales_acc(creditor, lblTax4Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax4Value.Text) < 0)
                {
                    acc.update_sales_acc(creditor, "0", (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax5Value.Text) > 0)
                {
                    acc.update_sales_acc(creditor, lblTax5Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5, txtCostCenterID.Text, "");
                }
                if (Convert.ToDouble(lblTax5Value.Text) < 0)
                {
                    acc.update_sales_acc(creditor, "0", (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5, txtCostCenterID.Text, "");
                }

            }

        }

        /// <summary>
        /// Reloads the cached tables from the main form and the owner row, then turns navigation
        /// off. The current settings are stored with set_optons before they are read back. Outside
        /// edit mode load runs; in edit mode only column visibility is refreshed. The grid's
        /// columns are then sized.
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
        /// Fills a cost-center ID and name, but only while the ID box has focus. A typed ID that
        /// matches exactly one center is expanded to its ID and name. Otherwise, including empty
        /// text, the search dialog opens in mode 1 with the text as filter, and a select of 1 takes
        /// columns 0 and 1 of its current row. get_coast_search runs up to three times for one
        /// typed value.
        /// </summary>
        void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 & CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    //فتح البحث عن مراكز كلفة
                    PL.Account.frmSearchCoast.get_Coast.mode = 1;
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

        /// <summary>
        /// Sums the cost that the chosen method gives for each line sold, using columns 0, 1 and
        /// 2 of the row and the cost center. A row with no result or a failing lookup adds nothing,
        /// and an empty invoice gives 0.
        /// </summary>
        private decimal Call_continue_jard()
        {
            // select must hold the current costing choice before the loop; set_optons likewise
            // calls get_selected_rdb before storing it.
            get_selected_rdb();
            DataTable get_pic_continue = new DataTable();
            Decimal stock_balance_from_continue_jard = 0;
            // Each row of get_qty_out_continue_jard supplies columns 0, 1 and 2 to
            // get_pric_continue, which also takes select and the cost center.
            get_pic_continue = str.get_qty_out_continue_jard(txtDoc.Text);
            for (int x = 0; x < get_pic_continue.Rows.Count; x++)
            {
                try
                {
                    // The cost query runs twice for a row that has a result. Rows costing 40 and
                    // 25, plus one row with no result, give 65.
                    if (str.get_pric_continue(select, get_pic_continue.Rows[x][0].ToString(), get_pic_continue.Rows[x][1].ToString(), txtCostCenterID.Text, get_pic_continue.Rows[x][2].ToString()).Rows.Count > 0)
                        stock_balance_from_continue_jard = stock_balance_from_continue_jard + Convert.ToDecimal(((((str.get_pric_continue(select, get_pic_continue.Rows[x][0].ToString(), get_pic_continue.Rows[x][1].ToString(), txtCostCenterID.Text, get_pic_continue.Rows[x][2].ToString()).Rows[0][0].ToString())))));

                }
                catch { }

            }
            return stock_balance_from_continue_jard;
        }

        // The shared lines-grid handlers (VoucherGridForm) work on these.
        protected override DataGridView Grid => DGV_voucher;
        protected override int EditMode => edit;
        protected override Label QtyStockLabel => lblQtyStock;
        protected override ComboBox DefultPriceCombo => cmbDefultPrice;
        protected override DataTable PointDT => Point_DT;
        /// <summary>
        /// The ref properties let the base class change UnitIndex and UnitRdb in place, so its
        /// handlers and the unit cycling here work on the same fields.
        /// </summary>
        protected override ref int UnitIndexRef => ref UnitIndex;
        protected override ref int UnitRdbRef => ref UnitRdb;
        protected override void RowNum(DataGridView dgv) => row_num(dgv);
        protected override void CallBalance() => call_balance();

        /// <summary>
        /// Opens the picker for the double-clicked column, only in edit mode and never on the
        /// grid's last row, which CellPainting draws as the totals row. F12 in the key handler
        /// calls this method with the current cell.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0)
                return;
            var r_num = DGV_voucher.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {


                         
                // Column 1 opens the product search, with the current code placed in
                // Settings.Default.PrdID first. A choice writes the code and name, sets a quantity
                // of 1 when column 4 is empty, and loads the first unit through FNgetPrdUnits.
                // Focus then moves to column 4.
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                    {
                        try
                        {
                            if (DGV_voucher.Rows[r_num].Cells[1].FormattedValue.ToString() != string.Empty)
                                ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[r_num].Cells[1].FormattedValue.ToString();
                            frmPrdSearch.get_PrdSearch.ShowDialog();
                            if (frmPrdSearch.get_PrdSearch.select == 1)
                            {
                                // The pending edit is committed first, so the editor's text cannot
                                // be written back over the chosen product.
                                DGV_voucher.NotifyCurrentCellDirty(true);
                                DGV_voucher.EndEdit();
                                DGV_voucher.Rows[r_num].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                DGV_voucher.Rows[r_num].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                if (DGV_voucher.Rows[r_num].Cells[4].FormattedValue.ToString() == string.Empty)
                                    DGV_voucher.Rows[r_num].Cells[4].Value = "1";
                                str.FNgetPrdUnits(DGV_voucher.Rows[r_num].Cells[1].Value.ToString(), 
                                    1, 
                                    DGV_voucher.Rows[r_num].Cells[4].FormattedValue.ToString(),
                                    DGV_voucher,
                                    r_num,
                                    3, 4, 5, 6, 1);
                                auto_size_col(DGV_voucher, 0);
                                DGV_voucher.CurrentCell = DGV_voucher[4, r_num];
                            }
                        }
                        catch { }
                    }
                }
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    
                        // Column 3 cycles the row's unit. FNgetUnitIndex sets the current unit and
                        // the product's UnitRdb through its ref arguments. For UnitRdb 1 the index
                        // stays, for 2 or 4 it runs 1, 2, 1, and for 3 or 5 it runs 1, 2, 3, 1;
                        // UnitRdb 3 at unit 3 goes to 4 and wraps to 1. The row is refilled for
                        // that unit, three columns are reformatted and the totals are recomputed.
                        str.FNgetUnitIndex(
                            DGV_voucher.Rows[r_num].Cells[3].Value.ToString(),
                            DGV_voucher.Rows[r_num].Cells[1].Value.ToString(),
                            ref UnitIndex,
                            ref UnitRdb);
                        if (UnitRdb != 1)
                            UnitIndex++;
                        if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2)
                            UnitIndex = 1;
                        if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3)
                            UnitIndex = 1;
                        str.FNgetPrdUnits(
                            DGV_voucher.Rows[r_num].Cells[1].Value.ToString(),
                            UnitIndex,
                            DGV_voucher.Rows[r_num].Cells[4].Value.ToString(),
                            DGV_voucher,
                            r_num,
                            3, 4, 5, 6, 1);
                        // Columns 4 to 6 are formatted with precision index 19, the same kind of
                        // column index that Decimal_Point1 reads from Point_DT's first row.
                        Decimal_Point(4, 19);
                        Decimal_Point(5, 19);
                        Decimal_Point(6, 19);
                        call_balance();
                        auto_size_col(DGV_voucher, 0);
                   
                }
                // The delivery-date column gets the picker's text, while column 19 below gets its
                // DateTime value.
                if (e.ColumnIndex == DelyDate && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[DelyDate].Value = frm.dtpDate.Text;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                if (e.ColumnIndex == CasrPrj && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmCastPrj frm = new frmCastPrj();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[CasrPrj].Value = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                // The shelf and price pickers need a product code on the row. The price picker is
                // given that code, and call_balance runs even when the picker is cancelled.
                if (e.ColumnIndex == Rak && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    frmRak rak = new frmRak();
                    rak.ShowDialog();
                    if (rak.select == 1)
                        DGV_voucher.CurrentRow.Cells[Rak].Value = rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                if (e.ColumnIndex == Price1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = (DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString());
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[Price1].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // Column 18 is the row's store; save uses the header store for rows where it is
                // empty.
                if (e.ColumnIndex == 18 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[18].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                if (e.ColumnIndex == 19 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[19].Value = frm.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                // Column 20 takes column 2 of the chosen serial row.
                if (e.ColumnIndex == 20 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSearchPrdSerial frm = new frmSearchPrdSerial();
                    frm.ShowDialog();
                    if (frm.select)
                    {
                        DGV_voucher.CurrentRow.Cells[20].Value = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the header row, the row-number column and the last row itself. While editing, the
        /// current column's header gets the selected image and blue text. Column 0 shows each row's
        /// number. The last row shows amt1 to amt7 under the quantity, value, net, tax and
        /// row-discount columns, with a label under column 1. Setting e.Handled stops the grid's
        /// own painting of those cells; after an exception, the catch leaves the grid to paint them
        /// normally.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                // Without a current cell this throws, and the catch lets the grid paint the cell
                // itself.
                int ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                int X = e.CellBounds.X, Y = e.CellBounds.Y;
                int Width = e.CellBounds.Width, Height = e.CellBounds.Height;
                RectangleF NRec = new RectangleF(X, Y + 5, Width, Height);

                Pen p = new Pen(DGV_voucher.GridColor, 1);


                // The loop matches e.ColumnIndex against each column; a header cell has RowIndex
                // -1.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        if (i == ColIndex && edit == 1) brush = new SolidBrush(Color.Blue);
                        else brush = new SolidBrush(Color.Black);

                        if (i == ColIndex && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);



                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, f, brush, NRec, format);
                        e.Graphics.DrawRectangle(p, X, Y, Width, Height);

                        e.Handled = true;
                        brush.Dispose();



                    }
                }
                // Only column 0 of data rows is drawn here, using the value of that row's cell 0.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush SBrush = new SolidBrush(Color.Black);

                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), f, SBrush, e.CellBounds, format);
                        e.Handled = true;
                        SBrush.Dispose();

                    }
                }
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush SBrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        // Each total is drawn only under its own column index; other columns of
                        // the last row show just the background and border.
                        if (i == Qty1) e.Graphics.DrawString(amt1, f, SBrush, NRec, format);
                        if (i == Qty2) e.Graphics.DrawString(amt2, f, SBrush, NRec, format);
                        if (i == Qty3) e.Graphics.DrawString(amt3, f, SBrush, NRec, format);
                        if (i == value) e.Graphics.DrawString(amt4, f, SBrush, NRec, format);
                        if (i == NetWTax1) e.Graphics.DrawString(amt5, f, SBrush, NRec, format);
                        if (i == TaxAmount1) e.Graphics.DrawString(amt6, f, SBrush, NRec, format);
                        if (i == RowDescount1) e.Graphics.DrawString(amt7, f, SBrush, NRec, format);
                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", f, SBrush, NRec, format);
                        e.Graphics.DrawRectangle(p, X, Y, Width, Height);

                        e.Handled = true;
                        SBrush.Dispose();
                    }
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Runs each time a cell editor opens. The key handler is removed before it is added
        /// because the grid reuses its editing control, so the handler stays attached only once.
        /// Product names (column 1 of get_prd) are read every time an editor opens, and only column
        /// 1 offers them as suggestions. Other columns turn suggestions off, since the control is
        /// shared.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dtControl;
                dtControl = e.Control as DataGridViewTextBoxEditingControl;
                dtControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                dtControl.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }


            DataTable t = new DataTable();
            t = prd.get_prd();
            AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
            foreach (DataRow row in t.Rows)
            {
                acsc.Add(row[1].ToString());
            }

            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = acsc;
                }
            }
            else
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }

        /// <summary>
        /// Handles keys in a cell editor and does nothing outside edit mode. F12 acts as a
        /// double-click on the current cell; F4, F5 and Insert press the delete, duplicate and
        /// insert-row buttons; Enter commits the edit. Enter on column 1 resolves the typed
        /// product, and Ctrl+S sets a stop column. Enter on a data row moves to the next cell,
        /// wrapping to the next row at the stop column.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;

            string PrdCode = "";
            // The code is taken before EndEdit commits, so the comparisons below can tell whether
            // it changed.
            PrdCode = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();


            int row = 0, rowSummation = 0, Col = 0;
            try
            {
                row = DGV_voucher.CurrentCell.RowIndex;
                // row and rowSummation both hold the current row; they and Col fall back to 0 when
                // there is no current cell.
                rowSummation = DGV_voucher.CurrentCell.RowIndex;
                Col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                rowSummation = 0;
                Col = 0;
            }

            if (e.KeyCode == Keys.F12)
            {

                // The event arguments are built from the current cell, so the double-click rules,
                // including the totals-row check, apply to F12 too.
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }
            // Enter commits the edit first in every column, so the branches below read committed
            // values.
            if (e.KeyCode == Keys.Enter)
                DGV_voucher.EndEdit();
            if (e.KeyCode == Keys.Enter && Col == 1  && edit == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                // A code that matches exactly one product fills the name and code and takes the
                // unit index from column 3 of that product row. Units and the default price are
                // loaded only when the code differs from the one captured above, so confirming the
                // same code keeps the row's units and price.
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[PrdID].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][0].ToString();
                    if (DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[rowSummation].Cells[4].Value = "1";
                    if (DGV_voucher.Rows[rowSummation].Cells[1].FormattedValue.ToString() != PrdCode) str.FNgetPrdUnits(DGV_voucher.Rows[rowSummation].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString(), DGV_voucher, rowSummation, 3, 4, 5, 6, 1);
                    // cmbDefultPrice item 0 leaves the price alone. Item n writes column n - 1 of
                    // the product's prices for that unit into column 7, so item 2 takes column 1.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowSummation].Cells[1].FormattedValue.ToString() != PrdCode)
                    {
                        DGV_voucher.Rows[rowSummation].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // Focus then goes to the unit column.
                    DGV_voucher.CurrentCell = DGV_voucher[3, rowSummation];
                  

                }
                else
                {
                    // A code without a single match opens the product search with that code as the
                    // filter; a choice fills the row using the first unit.
                    if (DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[rowSummation].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowSummation].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[rowSummation].Cells[4].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher.Rows[rowSummation].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString(), DGV_voucher, rowSummation, 3, 4, 5, 6, 1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowSummation].Cells[1].FormattedValue.ToString() != PrdCode)
                            {
                                DGV_voucher.Rows[rowSummation].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, rowSummation];
                        }

                    }

                }

            }


            // Ctrl+S makes the current column the stop column, and the columns after it turn
            // orange to show that Enter skips them. If the recolouring throws, the stop column is
            // reset to 0, meaning no stop.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {

                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }



                try
                {
                    for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                        DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {

                    stopCol = 0;

                }
            }
            // Enter moves across data rows. A row ends at stopCol + 1, or at the last column when
            // there is no stop. With stop column 7, Enter in column 4 moves right, and Enter in
            // column 7 goes to column 1 of the next row.
            if (e.KeyData == (Keys.Enter) && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {

                DGV_voucher.EndEdit();

                int stopColEnd;
                if (stopCol == 0)
                    stopColEnd = DGV_voucher.ColumnCount;
                else
                    stopColEnd = stopCol + 1;


                int currentCol = DGV_voucher.CurrentCell.ColumnIndex;
                int nextRow = DGV_voucher.CurrentCell.RowIndex;
                int nextRow2 = DGV_voucher.CurrentCell.RowIndex;



                if (currentCol < stopColEnd - 1)
                {
                    // Hidden columns right after the current one are skipped before the single
                    // step. At column 4 with column 5 hidden and 6 visible, the loop raises it to
                    // 5 and the step makes it 6.
                    for (int i = currentCol; i < DGV_voucher.ColumnCount - 1; i++)
                        if (!DGV_voucher.Columns[currentCol + 1].Visible)
                        {
                            currentCol++;
                        }
                    currentCol++;

                }
                else
                {

                    currentCol = 1;

                    nextRow++;



                }


                // Moving onto the totals row first adds a blank row to the bound table and
                // rebinds, so the cursor lands on a data row.
                if (nextRow == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();

                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                // Setting the cell can throw, for example with a column index past the end. Then a
                // row is added if needed and the cursor goes to column 1 of the following row.
                try
                {


                    DGV_voucher.CurrentCell = DGV_voucher[currentCol, nextRow];
                }
                catch
                {
                    if (nextRow2 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();

                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }

                    DGV_voucher.CurrentCell = DGV_voucher[1, nextRow + 1];

                }

            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                DGV_voucher.EndEdit();


            }



        }

        /// <summary>
        /// Deletes the shown invoice after guards in a fixed order: command permission, disbursed
        /// coupons, read-only user, reservation by another machine, checked-invoice permission and
        /// frozen status. A posted invoice only gets a warning and still reaches the confirmation.
        /// Yes marks the document deleted, updates its coupons, sends the header and entries to the
        /// recycle bin and sets them all to Not Posted. It then moves to the previous invoice and
        /// redraws.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 4)) return;
            if (copon_deleverd()) return;

            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if (gen.ChkDocRes(txtLastIntID.Text, "Sales").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Sales").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الفاتورة الحالية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // The deleted flag and the recycle calls use the document key, while the
                    // coupon update uses the internal ID.
                    gen.setDocDeleted(txtDoc.Text, true);
                    cpn.DeleteCoponUpdate(txtLastIntID.Text);
                    acc.sent_sales_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);
                    acc.post_sales_no(Convert.ToString(txtDoc.Text), "غير مرحل");

                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    // Line rows of the three types "0", "1" and "2" are each set to Not Posted.
                    acc.post_sales_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_sales_deteles(txtDoc.Text, "غير مرحل", "1");
                    acc.post_sales_deteles(txtDoc.Text, "غير مرحل", "2");

                    // The screen moves back one. Deleting the first invoice gives -1, which is
                    // reset to 0 while invoices remain. Deleting the only invoice leaves an empty
                    // list: the box shows 0, then 1, and Edit, Delete, Print, copy and export are
                    // turned off.
                    position--;
                    txtPosition.Text = (position + 1).ToString();

                    gen.update_all_balance();
                    dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    // The main form's recycle-button image is chosen by whether gen.recycle()
                    // returns rows.
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                    else frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;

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

                    // With 5 invoices and 3 shown, 3 >= 4 fails and 3 <= 4 holds, so Next and Last
                    // end up on; the later test wins where the two disagree. Position 0 turns
                    // First and Back off.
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
        /// Runs the checks before a save. An empty item origin becomes 1, the totals are
        /// recomputed, the licence's operation count and stock feature are checked, and the
        /// document name must not be blank. Each other invoice already holding the special number
        /// txtSno is named in a message, but the save goes on.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //---------Check Security OP Count--------------
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            call_balance();  /////مهم جدا قبل الحفظ بحطه
            //---------------------------------------
            DonglePermmision dp = new DonglePermmision();
            // A true result from chk_OP_Count ends the save here, with nothing written.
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

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable dt = new DataTable();
            // This local table hides the form's list of the same name within this method.
            dt = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "Sales");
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
        /// Runs save on the UI thread while the loading form is shown modally. The worker's DoWork
        /// only Invokes save back onto the UI thread, where the modal form's message loop carries
        /// it out. save closes the loading form partway through, and ShowDialog returns once the
        /// Invoked save has finished. The coupon step and optional printing follow.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // sale_copon runs after save has returned, for the same internal ID.
            sale_copon();
            // When column 14 of the owner row is true, a save that ends posted asks for a printer,
            // and printing runs only if one is chosen.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        public void worker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                frmLoading1.get_loading.Update();
                // save runs inside Invoke on the UI thread, so it can work with the controls
                // directly.
                save();
            }));
        }

        /// <summary>
        /// Writes the invoice: the header, a fresh set of twenty journal slots, the lines, then the
        /// journal amounts. Line errors leave the invoice unposted and keep edit mode. A
        /// cost-center or card check that returns true also ends the save in edit mode. With no
        /// errors and a positive total, the header is written again with "0" and post asks to post.
        /// The screen then leaves edit mode and reloads at the shown number.
        /// </summary>
        private void save()
        {
            string get_vocherID = "";
            // The journal voucher ID is read before the entries are recreated, so CalCardValidate
            // below gets the ID from before this save.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                get_vocherID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string get_Tax_ID = "";
            string store = "";
            // The customer's tax number, when found, is passed with each journal slot.
            if (gen.get_Acc_Tax_no(txtAccID.Text).Rows.Count > 0)
                get_Tax_ID = gen.get_Acc_Tax_no(txtAccID.Text).Rows[0][0].ToString();
            if (lblDescountTotal.Text == String.Empty)
                lblDescountTotal.Text = "0";
            // An empty pay way is saved as على الحساب, which makes save_cont_acc use the customer
            // account as the party.
            if (cmbPayWay.Text == String.Empty)
                cmbPayWay.Text = "على الحساب";
            string get_unverfy_inv_no = "";
            int flag = 0;
            error = 0;
            // An invoice that already has an operation number keeps it on each re-save; otherwise
            // get_last_op supplies one.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                get_unverfy_inv_no = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                get_unverfy_inv_no = set1.get_last_op().Rows[0][0].ToString();
            acc.update_sales_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, lblLastBalance.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), cashPay, CashRet, CashDes, txtPoitDesc.Text, btnCrn.Text, txtCrnEq.Text, txtSalerID.Text);
            // delete_ent_for_update runs for the key, then add_sales_acc is called twenty times
            // with codes 0 to 19. save_cont_acc later addresses these rows by the same codes.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            for (int i = 0; i < 20; i++)
                acc.add_sales_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, i.ToString(), get_unverfy_inv_no, txtBookNo.Text, get_Tax_ID, txtSno.Text);
            //--Progress Bar Msg
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            //-------End Progress Bar Msg
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)   /////Voucher Deteles Grid
            {
                try
                {
                    store = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                    if (store == String.Empty)
                        store = btnStor.Text;
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != String.Empty)
                    {
                        acc.add_seles_deteles(DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[Unit].FormattedValue.ToString(),
                                            store,
                                            DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString(), Convert.ToString(txtBookNo.Text), DGV_voucher.Rows[i].Cells[Rak].FormattedValue.ToString(), dtpDate.Value, Convert.ToString(get_unverfy_inv_no), txtEntNo.Text, txtLastIntID.Text,
                                            Convert.ToString(txtDoc.Text), DGV_voucher.Rows[i].Cells[Remarks].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[DelyNo].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[DelyDate].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[CasrPrj].FormattedValue.ToString(), txtAccID.Text, DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString(),
                                            DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString(), Item_orgin, DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString(), "", DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString());

                        // Progress counts the row index plus one, so skipped empty rows make the
                        // counter jump.
                        frmLoading1.get_loading.progressBar1.Value = (i + 1); ////Progress BAr Msg
                        frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();////Progress BAr Msg
                        frmLoading1.get_loading.Update();
                    }

                }
                catch
                {
                    // The first failing row is reported by number, and the user is asked whether
                    // to keep being told; No stops further messages. Every failing row still sets
                    // the header and entries to Not Posted and error to 1, and saving goes on with
                    // the next row.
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
                    acc.post_sales_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;
                }

            }
            // This form has no check_error: an empty cash or sales box (الحسابات) writes its lines
            // with no account, and they balance, so nothing below stops posting them.
            call_balance();
            // save_cont_acc runs after the line loop and call_balance, reading the totals,
            // discount and tax labels as they stand at that point.
            save_cont_acc();
            frmLoading1.get_loading.Close();
            // These two checks end the save before Disable_btn, so the form stays in edit mode.
            // AppltCostCenterToTansAction runs only when the first check passes.
            if (gen.getCostNameInVocher("Sales", txtBookNo.Text, txtCostCenterID, txtCostCenterName))
                return;
            gen.AppltCostCenterToTansAction(txtCostCenterID.Text, txtDoc.Text);
            if (gen.CalCardValidate(txtDoc.Text, get_vocherID))
                return;
            // A line error ends the save here, with the invoice Not Posted and the form still in
            // edit mode for corrections.
            if (error == 1)
                return;
            // A total of zero or less skips the final header write and posting, but the form still
            // leaves edit mode below.
            if (error != 1 && Convert.ToDecimal(txtGenTotal.Text) > 0)
            {
                acc.update_sales_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "0", lblDescountTotal.Text, lblLastBalance.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), cashPay, CashRet, CashDes, txtPoitDesc.Text, btnCrn.Text, txtCrnEq.Text, txtSalerID.Text);
                post();
            }
            Disable_btn();
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            // The index follows the shown number: 12 gives position 11.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            if (acc.get_last_sales_deteles(Convert.ToString(txtLastIntID.Text), Settings.Default.language).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            // Disable_btn runs again after read, so its button states are the ones left before
            // navigation is recomputed.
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
        /// Leaves entry mode. Balances are updated, the reservation label is hidden and DocRes is
        /// called with false for this internal ID. Entry controls are locked, and New, Edit,
        /// Delete, Print, posting and book choice are enabled. The backgrounds return to
        /// ButtonFace. The callers set the navigation arrows.
        /// </summary>
        private void Disable_btn()
        {
            // This local Gen hides the field gen inside this method.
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
        /// In edit mode, Exit discards the typed changes after a confirmation. The list is
        /// reloaded, read runs, edit mode ends and the arrows are recomputed from the shown number,
        /// but the form stays open. No delete call is made, so whatever New or copy stored for the
        /// new number is left as it is. Outside edit mode the form closes.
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
                    dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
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
        /// Picks the book to work in. If a book needs a password that is not given, everything is
        /// left as it was. Otherwise the book's number, name and start number are taken, its
        /// invoice list, settings and column options are loaded, and the screen opens on its last
        /// invoice. A failure, such as a picker with no current row, shows a message, opens the
        /// picker once more and turns the record commands off.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {

            frmSalesBook g = new frmSalesBook();
            g.ShowDialog();
            if (g.select == 1)
            {
                try
                {
                    if (!gen.BookPasswordRequr(g.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Sales"))
                    {
                        
                        return;
                    }
                    // Columns 0, 1 and 2 of the chosen row are the book number, name and start
                    // number.
                    txtBook.Text = "دفتر :" + g.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + g.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = g.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = g.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = g.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;
                    dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    // The picker opens again after the message, and the block below reads its
                    // select.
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
                    // The screen opens on the newest invoice; an empty book gives position -1, and
                    // the box shows 1.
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
            // A book with invoices enables the record commands. An empty book turns them off and
            // clears the header, leaving two blank rows in the grid.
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

        /// <summary>
        /// Chooses the customer account. The current ID is placed in Settings.Default.AccID before
        /// the search opens, and a choice fills the ID and name.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Copies the shown invoice into a new record with a new number. After the command and
        /// read-only guards and a confirmation, a book is chosen unless the edition is simplified.
        /// The new record then gets an internal ID and entry number as in New, DocPeriodAcive is
        /// called, the record is passed to add_sales_no and edit mode starts. The grid is not
        /// cleared here, so the shown lines carry over and Save writes them.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("14", 2)) return;

            // The current settings are stored before another book's settings may be read.
            set_optons();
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
                    // The simplified edition skips the book choice and copies into the current
                    // book.
                    if (!gen.IsSimpyfiedEddition())
                    {
                        frmSalesBook fpb = new frmSalesBook();
                        fpb.ShowDialog();
                        try
                        {
                            if (fpb.select == 1)
                            {
                               
                            if (!gen.BookPasswordRequr(fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Sales"))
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
                        // A picker closed without a choice ends the copy here.
                        if (fpb.select == 0)
                            return;
                    }
                    // edit = 1 and write run before the new number exists, and the status labels
                    // go back to Not Posted.
                    edit = 1;
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                        dtpDate.Value = DateTime.Now;
                    printed = false;
                    write();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;

                    // A new internal ID is taken first because the e-invoice serial below keys on
                    // it.
                    txtLastIntID.Text = acc.get_last_salesID().Rows[0][0].ToString();
                    // A next number of 1 from get_sales_no means the book's start number is used
                    // instead. For example, with a start of 500 the copy becomes entry 500.
                    if (Convert.ToInt32(acc.get_sales_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_sales_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                    //if Period active
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, false);

                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    acc.add_sales_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                                     lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no",
                                     Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                    //if Period active
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);

                    enable_btn();
                    call_balance();
                    try
                    {
                        // The copy is the last invoice of its book, so the box shows the book's
                        // row count.
                        txtPosition.Text = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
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
        /// Works out one line's tax for the book's five taxes and returns their sum. TaxAmt is the
        /// base for percentage taxes and Qty the multiplier for fixed ones. enable to enable4, when
        /// true, leave out taxes 1 to 5 for this line; a ticked chkTax box, or a tax not enabled in
        /// the book, leaves it out for the whole invoice. A deduction tax is negated. Only the
        /// running total named by TaxNum grows, and taxFactor1 gets the text of the rates.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod,int TaxNum)
        {
            #region Tax1

            #region define

            decimal DTax1 = 0;

            decimal DTax2 = 0;

            decimal DTax3 = 0;

            decimal DTax4 = 0;

            decimal DTax5 = 0;

            taxFactor1 = "";
            #endregion

            taxDT = ALTENIX.PL.frmMain.get_main.taxDT;
            DataRow[] taxRow;

            // Single quotes in the code are doubled for the Select filter, so a code like A'1 is
            // matched as written. The product must have a row in taxDT; without one, taxRow[0]
            // throws IndexOutOfRangeException.
            taxRow = taxDT.Select("ProductCode = '" + (PRDCod ?? string.Empty).Replace("'", "''") + "'");
            
            // Column 8 of the product's tax row, when not empty, replaces tax 1's percentage for
            // this product only; taxes 2 to 5 always use the book's rates.
            string temp = taxRow[0][8].ToString();
            string PercentValue1_1 = "";


            if (temp == string.Empty)
            {

                PercentValue1_1 = PercentValue1;
            }
            else
            {
                PercentValue1_1 = temp;

            }

            if (!chkTax1.Checked && tax1Enable && !enable)
            {
                // In percentage mode the tax is the base times the rate over 100: a base of 200 at
                // 15 gives 30, with the factor text (15%).
                if (PorFix1 == "نسبة مئوية" && PercentValue1_1 != string.Empty)
                {
                    DTax1 = TaxAmt * (Convert.ToDecimal(PercentValue1_1) / 100);
                    taxFactor1 = "(" + PercentValue1_1 + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue1_1 + "%)";
                }

                // In fixed mode the tax is the amount times the quantity: 2 per unit on 3 units
                // gives 6, shown as (2).
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    DTax1 = Convert.ToDecimal(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }
                // A deduction tax turns the result negative and marks the factor with a minus, so
                // 30 becomes -30 and (-15%).
                if (TaxType1 == "حسم الضريبة")
                    DTax1 = DTax1*(-1);
                // Only when TaxNum is 1 does this tax reach Tax1Amt; the other taxes below follow
                // the same rule with their own numbers.
                if (!chkTax1.Checked && tax1Enable)
                    if (TaxNum == 1)
                        Tax1Amt += DTax1;
            }
            #endregion

            #region tax2
            if (!chkTax2.Checked && tax2Enable && !enable1)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    DTax2 =( TaxAmt * (Convert.ToDecimal(PercentValue2) / 100));
                    // The percentage text of taxes 2 to 5 is appended to what taxFactor1 already
                    // holds.
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue2 + "%)";
                }

                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    DTax2 =( Convert.ToDecimal(FixValue2) * Qty);
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }
                if (TaxType2 == "حسم الضريبة")
                    DTax2 = DTax2 * (-1);
                if (TaxNum == 2)
                    Tax2Amt += DTax2;
            }
            #endregion

            #region tax3


            if (!chkTax3.Checked && tax3Enable && !enable2)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    DTax3 = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue3 + "%)";
                }

                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    DTax3 =( Convert.ToDecimal(FixValue3) * Qty);
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }

                if (TaxType3 == "حسم الضريبة")
                    DTax3 = DTax3 * (-1);
                if (TaxNum == 3)
                    Tax3Amt += DTax3;
            }
            #endregion

            #region tax4
            if (!chkTax4.Checked && tax4Enable && !enable3)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    DTax4 =( TaxAmt * (Convert.ToDecimal(PercentValue4) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue4 + "%)";
                }

                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    DTax4 =( Convert.ToDecimal(FixValue4) * Qty);
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }

                if (TaxType4 == "حسم الضريبة")
                    DTax4 = DTax4 * (-1);
                if (TaxNum == 4)
                    Tax4Amt += DTax4;

            }
            #endregion

            #region tax5
            if (!chkTax5.Checked && tax5Enable && !enable4)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    DTax5 =( TaxAmt * (Convert.ToDecimal(PercentValue5) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue5 + "%)";
                }

                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    DTax5 +=( Convert.ToDecimal(FixValue5) * Qty);
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }
                if (TaxType5 == "حسم الضريبة")
                    DTax5 = DTax5 * (-1);
                if (TaxNum == 5)
                    Tax5Amt += DTax5;
            }
            #endregion
            // The return adds the five results: 30 for tax 1 and 6 for tax 2 give 36, and a tax
            // that is left out adds 0.
            return DTax1 + DTax2 + DTax3 + DTax4 + DTax5;
        }

        /// <summary>
        /// The book's settings (get_sales_setting: the columns in updat_sales_setting's order without
        /// the book, the rounding unit before the delivery-number column), then its taxes and accounts.
        /// </summary>
        private void read_option()
        {
            // A book without a settings row, or a value that does not convert, sends the rest of
            // this block to the catch, and the remaining controls keep their values. The defaults
            // below fill only blank texts.
            DataTable dtInfo = set.get_sales_setting(txtBookNo.Text);
            try
            {
                DataRow r = dtInfo.Rows[0];
                txtDocName.Text = r[0].ToString();
                chkRak.Checked = Convert.ToBoolean(r[1].ToString());
                chkRemarks.Checked = Convert.ToBoolean(r[2].ToString());
                txtDetles.Text = r[3].ToString();
                cmbDefultPrice.Text = r[4].ToString();
                txtRound.Text = r[5].ToString();
                chkDelyNo.Checked = Convert.ToBoolean(r[6].ToString());
                ChkQty.Checked = Convert.ToBoolean(r[7].ToString());
                ChkQty1.Checked = Convert.ToBoolean(r[8].ToString());
                chkDelyDate.Checked = Convert.ToBoolean(r[9].ToString());
                chkCastPrj.Checked = Convert.ToBoolean(r[10].ToString());
                txtDetles1.Text = r[11].ToString();
                txtDetles2.Text = r[12].ToString();
                chkTaxFact.Checked = Convert.ToBoolean(r[13].ToString());
                chkTax.Checked = Convert.ToBoolean(r[14].ToString());
                chkNetWtax.Checked = Convert.ToBoolean(r[15].ToString());
                txtDetles3.Text = r[16].ToString();
                btnSelectReport.Text = r[17].ToString();
                txtDetles4.Text = r[18].ToString();
                txtDetles5.Text = r[19].ToString();
                // select keeps the stored costing choice, the string "1" to "4", which
                // Call_continue_jard passes on.
                select = r[20].ToString();
                rdbPercentComm.Checked = Convert.ToBoolean(r[21].ToString());
                // Each two-way choice is stored as one flag: true ticks the first radio button and
                // false ticks the second.
                rdbFixComm.Checked = !rdbPercentComm.Checked;
                txtCommAmt.Text = r[22].ToString();
                txtDetles6.Text = r[23].ToString();
                chkStor.Checked = Convert.ToBoolean(r[24].ToString());
                rdbCash.Checked = Convert.ToBoolean(r[25].ToString());
                rdbCredit.Checked = !rdbCash.Checked;
                chkExpiryDate.Checked = Convert.ToBoolean(r[26].ToString());
                txtrptFooter.Text = r[27].ToString();
                chkInve.Checked = Convert.ToBoolean(r[28].ToString());
                txtPrevewDB.Text = r[29].ToString();
                txtBrunchBook.Text = r[30].ToString();
                txtSupAccID.Text = r[31].ToString();
                txtCenterBook.Text = r[32].ToString();
                txtCastAccID.Text = r[33].ToString();
                rdbAvgInv.Checked = Convert.ToBoolean(r[34].ToString());
                rdvLastInv.Checked = !rdbAvgInv.Checked;
                chkSaveStor.Checked = Convert.ToBoolean(r[35].ToString());
                chkSN.Checked = Convert.ToBoolean(r[36].ToString());
                chkVeiwPayMoth.Checked = Convert.ToBoolean(r[37].ToString());
                txtDetles7.Text = r[38].ToString();
                chkEnglish.Checked = Convert.ToBoolean(r[39].ToString());
                txtComissionID.Text = r[40].ToString();
                txtSalesmanID.Text = r[41].ToString();
                chkOtherCrn.Checked = Convert.ToBoolean(r[42].ToString());
                txtTaxID.Text = r[43].ToString();
                // The tax-adding options come from columns 59 and 60; columns 44 and 45 are not
                // read here.
                chkAddTax.Checked = Convert.ToBoolean(r[59].ToString());
                chkTaxType.Checked = Convert.ToBoolean(r[60].ToString());
                chkPrdType.Checked = Convert.ToBoolean(r[46].ToString());
                chkLoc.Checked = Convert.ToBoolean(r[47].ToString());
                chkTaxNo.Checked = Convert.ToBoolean(r[48].ToString());
                chkCrn.Checked = Convert.ToBoolean(r[49].ToString());
                txtTax.Text = r[50].ToString();
                btnSelectReport1.Text = r[51].ToString();
                chkPrintAddiRpt.Checked = Convert.ToBoolean(r[52].ToString());
                lblRptPrinter.Text = r[53].ToString();
                chkSalesMan.Checked = Convert.ToBoolean(r[54].ToString());
                chkSaveCast.Checked = Convert.ToBoolean(r[55].ToString());
                chkCopon.Checked = Convert.ToBoolean(r[56].ToString());
                chkPartNum.Checked = Convert.ToBoolean(r[57].ToString());
                rdbQtyComm.Checked = Convert.ToBoolean(r[58].ToString());

                // The stored costing choice is "1" to "4" for average, last price, FIFO and LIFO.
                if (select == "1") rdbAvg.Checked = true;
                if (select == "2") rdbLastPrice.Checked = true;
                if (select == "3") rdbFIFO.Checked = true;
                if (select == "4") rdbLIFO.Checked = true;
            }
            catch
            {
            }
            // Blank name and description texts get Arabic defaults, so the document name and these
            // journal descriptions are never blank.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim())) txtDocName.Text = "مبيع";
            if (string.IsNullOrEmpty(txtDetles.Text.Trim())) txtDetles.Text = "فاتورة مبيع ";
            if (string.IsNullOrEmpty(txtDetles1.Text.Trim())) txtDetles1.Text = "فاتورة مبيع ";
            if (string.IsNullOrEmpty(txtDetles2.Text.Trim())) txtDetles2.Text = "خصم ممنوح ";
            if (string.IsNullOrEmpty(txtDetles3.Text.Trim())) txtDetles3.Text = "خصم ممنوح للتدوير ";
            // Taxes and then accounts are read for the same book number. If the default price is
            // left at item 0, it takes column 8 of the store settings.
            get_tax_option();
            grt_acc_info();
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        private void read_col_option()
        {
            // Each checkbox shows or hides one column of the lines.
            DGV_voucher.Columns[Rak].Visible = chkRak.Checked;
            DGV_voucher.Columns[Remarks].Visible = chkRemarks.Checked;
            DGV_voucher.Columns[DelyNo].Visible = chkDelyNo.Checked;
            DGV_voucher.Columns[DelyDate].Visible = chkDelyDate.Checked;
            DGV_voucher.Columns[CasrPrj].Visible = chkCastPrj.Checked;
            DGV_voucher.Columns[Qty2].Visible = ChkQty.Checked;
            DGV_voucher.Columns[Qty3].Visible = ChkQty1.Checked;
            DGV_voucher.Columns[TaxFaxtor].Visible = chkTaxFact.Checked;
            DGV_voucher.Columns[TaxAmount1].Visible = chkTax.Checked;
            DGV_voucher.Columns[NetWTax1].Visible = chkNetWtax.Checked;
            // Columns 18 to 21 are addressed by position: the row's store, the date column 19 that
            // the picker fills, the serial column 20, and column 21.
            DGV_voucher.Columns[18].Visible = chkStor.Checked;
            DGV_voucher.Columns[19].Visible = chkExpiryDate.Checked;
            DGV_voucher.Columns[20].Visible = chkSN.Checked;
            DGV_voucher.Columns[21].Visible = chkPartNum.Checked;
        }

        private void set_optons()
        {
            // select is refreshed from the costing radio buttons before it is stored.
            get_selected_rdb();
            set.updat_sales_setting(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), txtDetles.Text,
                cmbDefultPrice.Text, chkDelyNo.Checked.ToString(), txtRound.Text, ChkQty.Checked, ChkQty1.Checked, chkDelyDate.Checked,
                chkCastPrj.Checked, txtDetles1.Text, txtDetles2.Text, chkTaxFact.Checked, chkTax.Checked, chkNetWtax.Checked, txtDetles3.Text,
                btnSelectReport.Text, txtDetles4.Text, txtDetles5.Text, select, rdbPercentComm.Checked, txtCommAmt.Text, txtDetles6.Text,
                chkStor.Checked, rdbCash.Checked, chkExpiryDate.Checked, txtrptFooter.Text, chkInve.Checked, txtPrevewDB.Text,
                txtBrunchBook.Text, txtSupAccID.Text, txtCenterBook.Text, txtCastAccID.Text, rdbAvgInv.Checked, chkSaveStor.Checked,
                chkSN.Checked, chkVeiwPayMoth.Checked, txtDetles7.Text, chkEnglish.Checked, txtComissionID.Text, txtSalesmanID.Text,
                chkOtherCrn.Checked, txtTaxID.Text, chkAddTax.Checked, chkTaxType.Checked, chkPrdType.Checked, chkLoc.Checked,
                chkTaxNo.Checked, chkCrn.Checked, txtTax.Text, btnSelectReport1.Text, chkPrintAddiRpt.Checked, lblRptPrinter.Text,
                chkSalesMan.Checked, chkSaveCast.Checked, chkCopon.Checked, chkPartNum.Checked, rdbQtyComm.Checked);

            // Slots as grt_acc_info reads them back: cash, sales, discount, row discount, cost, stock,
            // commission, salesman, points.
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtCashID.Text, "0");
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtSalesID.Text, "1");
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtDescounID.Text, "2");
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtRDescounID.Text, "3");
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtCostID.Text, "4");
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtStockID.Text, "5");
            rec.update_acc_setting_in_voucher("Sales", txtBookNo.Text, txtPointAccID.Text, "6");
        }

        /// <summary>
        /// Decimal_Point on the side-entry grid (dataGridView1).
        /// </summary>
        private void Decimal_Point1(int cell, int col)
        {
            dataGridView1.EndEdit();
            decimal temp;
            // Only values that parse as decimals are reformatted, with the number of decimals
            // taken from column col of Point_DT's first row. If that column holds "00", 1234.5
            // becomes 1,234.50; text that does not parse is left unchanged.
            if (decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out temp))
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", temp));
        }

        /// <summary>
        /// chk_numiric on the side-entry grid (dataGridView1): a cell that is not a number is emptied.
        /// </summary>
        void chk_numiric1(int cell)
        {
            dataGridView1.EndEdit();
            decimal p;
            // A blank cell also fails to parse and is set to an empty string.
            if (!decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out p))
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// The account searches of the settings tab: cash, sales and discount accounts (as btnSearch4
        /// does for the rounding discount).
        /// </summary>
        void search_acc(TextBox id, TextBox name)
        {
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
            // set_optons runs after every search, whether an account was chosen or the search was
            // cancelled, so the account on screen is stored for the book at once.
            set_optons();
        }
        private void btnSearch1_Click(object sender, EventArgs e) { search_acc(txtCashID, txtCashName); }
        private void btnSearch2_Click(object sender, EventArgs e) { search_acc(txtSalesID, txtSalesName); }
        private void btnSearch3_Click(object sender, EventArgs e) { search_acc(txtDescounID, txtDescounName); }

        /// <summary>
        /// Reads the book's five taxes, one row each: column 0 is the name, 1 the account, 3 the
        /// mode, 4 the percentage, 5 the fixed amount, 6 the type and 7 whether the tax applies.
        /// TaxTotal comes from column 8 of row 0. With no rows, all tax controls are hidden, their
        /// values zeroed and all five taxes disabled. With rows, rows 0 to 4 must all exist, or the
        /// indexing throws.
        /// </summary>
        private void get_tax_option()
        {
            Tax tx = new Tax();
            DataTable dt = new DataTable();
            dt = tx.get_tax_setting("Sales", txtBookNo.Text);
            if (dt.Rows.Count == 0)
            {
                chkTax1.Visible = false;
                lblTax1Name.Visible = false;
                lblTax1Value.Visible = false;
                chkTax2.Visible = false;
                lblTax2Name.Visible = false;
                lblTax2Value.Visible = false;
                chkTax3.Visible = false;
                lblTax3Name.Visible = false;
                lblTax3Value.Visible = false;
                chkTax4.Visible = false;
                lblTax4Name.Visible = false;
                lblTax4Value.Visible = false;
                chkTax5.Visible = false;
                lblTax5Name.Visible = false;
                lblTax5Value.Visible = false;
                lblTaxAmount.Text = "0";
                lblTax1Value.Text = "0";
                lblTax2Value.Text = "0";
                lblTax3Value.Text = "0";
                lblTax4Value.Text = "0";
                lblTax5Value.Text = "0";
                tax1Enable = false;
                tax2Enable = false;
                tax3Enable = false;
                tax4Enable = false;
                tax5Enable = false;
            }


            else
            {
                // All five accounts are taken, even for taxes that are off; save_cont_acc writes
                // tax lines only for nonzero values.
                taxID1 = dt.Rows[0][1].ToString();
                taxID2 = dt.Rows[1][1].ToString();
                taxID3 = dt.Rows[2][1].ToString();
                taxID4 = dt.Rows[3][1].ToString();
                taxID5 = dt.Rows[4][1].ToString();
                // TaxTotal decides whether save_cont_acc takes the taxes out of the party amount
                // and posts them to the party separately.
                TaxTotal = Convert.ToBoolean(dt.Rows[0][8].ToString());
                if (Convert.ToBoolean(dt.Rows[0][7]))
                {
                    chkTax1.Visible = true;
                    lblTax1Name.Visible = true;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = true;
                    tax1Enable = true;
                    PorFix1 = dt.Rows[0][3].ToString();
                    PercentValue1 = dt.Rows[0][4].ToString();
                    FixValue1 = dt.Rows[0][5].ToString();
                    TaxType1 = dt.Rows[0][6].ToString();
                }
                else
                {
                    // A tax that is off keeps its name text but is hidden and left out by
                    // call_tax_row; its mode and rates keep their earlier values.
                    tax1Enable = false;
                    chkTax1.Visible = false;
                    lblTax1Name.Visible = false;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[1][7]))
                {
                    chkTax2.Visible = true;
                    lblTax2Name.Visible = true;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = true;
                    tax2Enable = true;
                    PorFix2 = dt.Rows[1][3].ToString();
                    PercentValue2 = dt.Rows[1][4].ToString();
                    FixValue2 = dt.Rows[1][5].ToString();
                    TaxType2 = dt.Rows[1][6].ToString();
                }
                else
                {
                    tax2Enable = false;
                    chkTax2.Visible = false;
                    lblTax2Name.Visible = false;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[2][7]))
                {
                    chkTax3.Visible = true;
                    lblTax3Name.Visible = true;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = true;
                    tax3Enable = true;
                    PorFix3 = dt.Rows[2][3].ToString();
                    PercentValue3 = dt.Rows[2][4].ToString();
                    FixValue3 = dt.Rows[2][5].ToString();
                    TaxType3 = dt.Rows[2][6].ToString();

                }
                else
                {
                    tax3Enable = false;
                    chkTax3.Visible = false;
                    lblTax3Name.Visible = false;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[3][7]))
                {
                    chkTax4.Visible = true;
                    lblTax4Name.Visible = true;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = true;
                    tax4Enable = true;
                    PorFix4 = dt.Rows[3][3].ToString();
                    PercentValue4 = dt.Rows[3][4].ToString();
                    FixValue4 = dt.Rows[3][5].ToString();
                    TaxType4 = dt.Rows[3][6].ToString();
                }
                else
                {
                    tax4Enable = false;
                    chkTax4.Visible = false;
                    lblTax4Name.Visible = false;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[4][7]))
                {
                    chkTax5.Visible = true;
                    lblTax5Name.Visible = true;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = true;
                    tax5Enable = true;
                    PorFix5 = dt.Rows[4][3].ToString();
                    PercentValue5 = dt.Rows[4][4].ToString();
                    FixValue5 = dt.Rows[4][5].ToString();
                    TaxType5 = dt.Rows[4][6].ToString();
                }
                else
                {
                    tax5Enable = false;
                    chkTax5.Visible = false;
                    lblTax5Name.Visible = false;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = false;
                }
            }
        }


    /// <summary>
    /// Reads the book's account slots. For cash, sales, discount and row discount, a slot with an
    /// empty name falls back to the general settings "1", "6", "3" and "14". Cost, stock and points
    /// are taken as stored, empty or not. The table must have at least seven rows.
    /// </summary>
    private void grt_acc_info()
    {
        DataTable acc_stng_info = new DataTable();
        acc_stng_info = rec.get_Acc_setting_in_vocher("Sales", txtBookNo.Text);
        // The test is on the name in column 1, not the ID, so a stored ID without a name still
        // falls back.
        if (acc_stng_info.Rows[0][1].ToString() == string.Empty)
        {
            txtCashID.Text = rec.get_acc_setting("1").Rows[0][0].ToString();
            txtCashName.Text = rec.get_acc_setting("1").Rows[0][1].ToString();
        }
        else
        {
            txtCashID.Text = acc_stng_info.Rows[0][0].ToString();
            txtCashName.Text = acc_stng_info.Rows[0][1].ToString();
        }
        if (acc_stng_info.Rows[1][1].ToString() == string.Empty)
        {
            txtSalesID.Text = rec.get_acc_setting("6").Rows[0][0].ToString();
            txtSalesName.Text = rec.get_acc_setting("6").Rows[0][1].ToString();
        }
        else
        {
            txtSalesID.Text = acc_stng_info.Rows[1][0].ToString();
            txtSalesName.Text = acc_stng_info.Rows[1][1].ToString();
        }
        if (acc_stng_info.Rows[2][1].ToString() == string.Empty)
        {
            txtDescounID.Text = rec.get_acc_setting("3").Rows[0][0].ToString();
            txtDescounName.Text = rec.get_acc_setting("3").Rows[0][1].ToString();
        }
        else
        {
            txtDescounID.Text = acc_stng_info.Rows[2][0].ToString();
            txtDescounName.Text = acc_stng_info.Rows[2][1].ToString();
        }
        if (acc_stng_info.Rows[3][1].ToString() == string.Empty)
        {
            txtRDescounID.Text = rec.get_acc_setting("14").Rows[0][0].ToString();
            txtRDescounName.Text = rec.get_acc_setting("14").Rows[0][1].ToString();
        }
        else
        {
            txtRDescounID.Text = acc_stng_info.Rows[3][0].ToString();
            txtRDescounName.Text = acc_stng_info.Rows[3][1].ToString();
        }

        txtCostID.Text = acc_stng_info.Rows[4][0].ToString();
        txtCostName.Text = acc_stng_info.Rows[4][1].ToString();

        txtStockID.Text = acc_stng_info.Rows[5][0].ToString();
        txtStockName.Text = acc_stng_info.Rows[5][1].ToString();


            txtPointAccID.Text = acc_stng_info.Rows[6][0].ToString();
        txtPointAccName.Text = acc_stng_info.Rows[6][1].ToString();
    }
    }
}
