/*
 * Runs the service voucher form's edit-state changes, its book selection and its keyboard
 * handling. btnEdit_Click passes a voucher through permission, reservation, checked, frozen and
 * posted checks. It can unpost a posted voucher, then sets edit to 1 and calls enable_btn, which
 * reserves the document for this machine and unlocks entry controls. btnBook_Click loads the
 * selected book's voucher list into dt, positions on the last voucher, and enables or clears the
 * form depending on whether dt has rows. set_optons writes the form's book settings back on every
 * reload and every close. The KeyDown handler resolves cost-center and account codes typed into
 * whichever field has focus when Enter is pressed, and maps function keys to buttons; it and
 * FormClosing both read the shared edit flag.
 */
using Aladdin.HASP;
using FastReport;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Transactions;
using System.Windows.Forms;
using WIA;
using Excel = Microsoft.Office.Interop.Excel;

namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : Form
    {
        /// <summary>
        /// Puts the form into editing mode, as called at the end of btnEdit_Click after edit is set
        /// to 1. It resets the cash strings, returns to the first tab and refreshes balances. It
        /// then marks the document as reserved by this machine, turns on the entry and row-editing
        /// controls, and turns off navigation, printing, posting and record-level buttons until the
        /// edit ends.
        /// </summary>
        private void enable_btn()
        {
            // Both cash values are kept as text and restart at "0" each time editing begins; the
            // cash-payment labels are hidden along with them.
            CashDes = "0";
            cashPay = "0";
            lblcashPayVale.Visible = false;
            lblcashPayName.Visible = false;

            // Editing always starts on tab index 0, where the voucher grid lives.
            if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;

            // Uses a fresh Gen instance rather than the form's gen field; balances are refreshed
            // before the reservation is written.
            Gen balanceGen = new Gen();
            balanceGen.update_all_balance();
            lblRes.Visible = true;
            // The label shows the reserving machine's name, and DocRes records the reservation for
            // txtLastIntID under the kind "ServiceVoucher". btnEdit_Click looks reservations up
            // with ChkDocRes using the same id and kind, so the two strings must stay identical.
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            balanceGen.DocRes(txtLastIntID.Text, "ServiceVoucher",true);     
            btnOrgin.Enabled = true;
            txtVoucherInfo.Enabled = true;
            txtSno.Enabled =true;
            btnFreez.Enabled = false;
            chkTax1.Enabled = true;
            chkTax2.Enabled = true;
            chkTax3.Enabled = true;
            chkTax4.Enabled = true;
            chkTax5.Enabled = true;
            // Print preview, group print and delete-all stay off while a voucher is open for
            // change.
            btnPrintPreviw.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnDeleteAll.Enabled = false;
            txtAccID.Enabled = true;
            btnSearch.Enabled = true;
            cmbPayWay.Enabled = true;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            // Edit, New, Book and Delete are switched off while editing, and Save is switched on
            // above.
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            // Disabling Next and Back also blocks the Left and Right arrow shortcuts, because the
            // KeyDown handler only clicks them when they are enabled.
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
            // The form, the three tab pages and the grid background are all set to white while
            // editing.
            BackColor = Color.White;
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
            // The discount field becomes editable only here; the counter-discount account ID and
            // name are looked up through the KeyDown handler.
            lblRDescount.ReadOnly = false;
            btnStor.Enabled =true;
           
            btnSearchCost.Enabled = true;
            txtCostCenterID.Enabled = true;
            // Focus starts on the customer account field, so the first Enter press runs the
            // account lookup block in the KeyDown handler.
            txtAccID.Focus();

        }
        /// <summary>
        /// Opens the current voucher for editing. Two early checks can leave silently: UserCmdMsg
        /// and Einvoice.EnableEdit both abort when they return true. After that, an if/else chain
        /// stops at the first failing rule: read-only user, reservation by another machine, a
        /// checked voucher without the right permission, and frozen status. Only the last branch
        /// reaches the posted check and edit mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("9", 3))
                return;
              if (Einvoice.EnableEdit(lblPost.Text))
                return;
            // The permission row is the first row returned for the current user; column 4 parsed
            // as a boolean, when true, means read-only per the message text.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (gen.ChkDocRes(txtLastIntID.Text, "ServiceVoucher").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز "+gen.ChkDocRes(txtLastIntID.Text, "ServiceVoucher").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // For a posted voucher the user is first told its status, then asked through the
                // two-button dialog whether to remove the posting; select == 1 means they
                // confirmed.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();

                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text +"\nDelete Doument Posting";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();

                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // Column 3 of the permission row is the unposting right. Returning here
                        // leaves the voucher posted and the form out of edit mode.
                        if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        // Both the journal entry details and the service voucher record keyed by
                        // txtDoc get the same status text. The label then shows that text on
                        // yellow, matching the state btnBook_Click shows for an empty book.
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_service_voucher_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                    }
                    else
                        return;
                }
                // An empty grid is seeded with 10 blank rows in dt1 and rebound, so a voucher with
                // no lines still opens with room to type.
                if (DGV_voucher.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++)
                        dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                }
                // dt is reloaded for the current book before editing starts; Convert.ToInt32
                // throws if txtBookNo is not numeric.
                dt = acc.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text));
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                // The edit flag must be 1 before enable_btn and write run; FormClosing asks for
                // confirmation and KeyDown lets arrows through only while it is 1.
                edit = 1;
                enable_btn();
                write();
                
              
            }
        }
        /// <summary>
        /// Shows the book picker and switches the form to the chosen book. On a confirmed pick it
        /// checks the book password, copies the book's number, start number and name from the
        /// picker's current row, then reloads dt and options. The second block positions on the
        /// last voucher. The closing block enables actions or clears the form depending on whether
        /// dt has rows.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmServiceVocherBook frm = new frmServiceVocherBook();
            // The current book number is written to the ServiceVoucher setting and saved to disk
            // before the picker opens.
            Properties.Settings.Default.ServiceVoucher = txtBookNo.Text;
            Properties.Settings.Default.Save();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                try
                {
                    // The password check uses the kind "ServiceSales", unlike the "ServiceVoucher"
                    // kind used for reservations. A false result returns from the whole handler,
                    // so none of the positioning or button logic below runs.
                    if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(),"ServiceSales")) { return; }

                    // The picker's columns 0, 1 and 2 are read as book number, book name and start
                    // number; the display text joins number and name with " - ".
                    txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;
                    dt = acc.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text));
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
                    frm.ShowDialog();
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
                // frm.select is read again, so after the catch reopened the picker, a confirmed
                // second choice runs the positioning code against dt as it stands.
                if (frm.select == 1)
                {
                    {
                        btnBack.Enabled = false;
                        btnNext.Enabled = false;
                        // Positions on the last voucher: position is the 0-based last index and
                        // txtPosition is 1-based. With 5 vouchers, position is 4 and the text is
                        // "5". With none, position is -1 and the text "0" is forced to "1".
                        position = dt.Rows.Count - 1;
                        txtPosition.Text = (position + 1).ToString();
                        if (txtPosition.Text == "0")
                            txtPosition.Text = "1";
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                        // Next and Last turn on only when the shown position is below the count;
                        // positioned on the last of 5, "5" < 5 is false, so they stay off. Back
                        // and First need a position above 1, so a book with zero or one voucher
                        // leaves them off.
                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }

                        if (Convert.ToInt32(txtPosition.Text) > 1)
                        {

                            btnBack.Enabled = true;
                            btnfirstest.Enabled = true;
                        }
                        // Loads the voucher number and then its details for the new position; any
                        // exception in this block is swallowed and the buttons keep the states
                        // just set.
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                }
            }
            catch
            {
            }
            // This block also runs when the picker was cancelled, in which case it reflects
            // whatever dt already held.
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

                lblLastBalance.Text = "";
                lblNewBalance.Text = "";
                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                // Setting SelectedIndex to 0 requires the pay-way list to hold at least one item.
                cmbPayWay.SelectedIndex = 0;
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
        /// Writes the form's current options for the book in txtBookNo. The main call takes the
        /// document name, detail texts, rounding, tax and print check boxes, the selected report
        /// and the default price, mixed with fixed "True", true and "" arguments. Four account
        /// slots follow. It runs from btnReload_Click and at the start of FormClosing, so options
        /// are stored on every reload and close, even when an edit is abandoned.
        /// </summary>
        private void set_optons()
        {
            //------------------------------------------setting
            set.updat_service_voucher_setting(txtBookNo.Text, txtDocName.Text, "True",
                 chkRemarks.Checked.ToString(),
                txtDetles.Text, "", "True", txtRound.Text, true, true, true,
                true,
                txtDetles1.Text,txtDetles2.Text, chkTaxFact.Checked, chkTax.Checked,
                chkNetWtax.Checked, txtDetles3.Text, btnSelectReport.Text, ""
                , "","", chkTaxType.Checked, chkPrdType.Checked, cmbDefultPrice.Text, chkEnglish.Checked,chkVeiwPayMoth.Checked,chkPrdNes.Checked);
            // The last argument is the slot index: cash account 0, sales account 1, line discount
            // account 2 and counter-discount account 3, each stored under the "ServiceVoucher"
            // kind and this book.
            rec.update_acc_setting_in_voucher("ServiceVoucher", txtBookNo.Text, txtCashID.Text, "0");
            rec.update_acc_setting_in_voucher("ServiceVoucher", txtBookNo.Text, txtSalesID.Text, "1");
            rec.update_acc_setting_in_voucher("ServiceVoucher", txtBookNo.Text, txtDescounID.Text, "2");
            rec.update_acc_setting_in_voucher("ServiceVoucher", txtBookNo.Text, txtRDescounID.Text, "3");
        }
        /// <summary>
        /// Refreshes the tax table from the main form and the owner data, disables record
        /// navigation, and saves options first. Outside edit mode it runs load. While editing it
        /// only re-reads the column options and skips load. It always ends on the first tab with
        /// columns re-sized.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            taxDT = frmMain.get_main.taxDT;
            Point_DT = gen.get_owner();

            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0)
                load();
            else
                read_col_option();


            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Toggles a side panel holding the document attachments; IsShow records which state is
        /// current. Showing saves tabControl1's position and size into tabxL, tabyL, tabH and tabW.
        /// Hiding restores from those fields, so a hide is only meaningful after a show has stored
        /// them.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (IsShow == false)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;
                // The main tab control keeps 60% of its width and the attachment panel gets 40%.
                // With tabW = 1000, tabControl1 becomes 600 wide, its X moves to tabxL + 400
                // (subtracting a negated 400), and tabControl2 becomes 400 wide.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * .4)), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * .4)), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32(tabW * .4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection; WinForms throws otherwise. Docking Fill then
                // sizes it to tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;
                // HorizontalScroll.Value must lie between the scroll bar's Minimum and Maximum, or
                // it throws ArgumentOutOfRangeException; PerformLayout applies the change.
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                // The attachment list is loaded for the voucher in txtDoc only after the panel is
                // shown and laid out.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // Restores the saved geometry; the attachment form stays inside tabControl2, which
                // is only hidden.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Properties.Resources.image_link;


            }
        }

        /// <summary>
        /// Columns are re-sized whenever the form becomes active, matching the sizing done after
        /// reload and panel toggles.
        /// </summary>
        private void frmServiceVocher_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// set_optons runs first, before any check, so options are saved even when closing is then
        /// cancelled. In edit mode, any answer other than select == 1 cancels the close. A
        /// confirmed exit resets edit to 0.
        /// </summary>
        private void frmServiceVocher_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        /// <summary>
        /// Resolves the cost-center code in CostID, but only when that box has focus, so it can be
        /// called on every Enter press. Exactly one match for non-empty text fills ID and name from
        /// row 0; the name query runs with the already replaced ID. Zero or several matches, or
        /// empty text, open the cost-center search in mode 1 prefilled with the typed text; its row
        /// is copied back only when select == 1.
        /// </summary>
        private void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();

                }
                else
                {
                    frmSearchCoast.get_Coast.mode = 1;
                    frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    frmSearchCoast.get_Coast.ShowDialog();
                    if (frmSearchCoast.get_Coast.select == 1)
                    {
                        CostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }

                }
            }
        }

        /// <summary>
        /// Form-level key handler. On Enter it runs the cost-center lookup, then one lookup block
        /// per account field; the focused field decides which block acts. It then moves focus
        /// forward unless the grid is focused. Outside Enter it maps Ctrl+D, F6 to F10, Escape and
        /// the arrows to toolbar buttons.
        /// </summary>
        private void frmServiceVocher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                ///////////////////----------------------اسم الحساب
                #region
                try
                {
                    // Customer account: with exactly one match the name comes from column 1 and
                    // the ID from column 0, and the last balance from column 0 of the account
                    // summary. Empty text does nothing, unlike the cost-center lookup, which opens
                    // its search dialog for empty text.
                    if (txtAccID.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // Column 2 of the account record must equal the expected
                                // account-type text. Any other type shows a message and clears the
                                // ID, the name and both balance labels. An exception during the
                                // check just clears ID and name.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                    lblLastBalance.Text = "";
                                    lblNewBalance.Text = "";
                                    lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                                }
                            }
                            catch
                            {
                                txtAccName.Clear(); txtAccID.Clear();
                            }

                        }
                        else
                        {
                            // Zero or several matches open the shared account search in mode 1,
                            // prefilled with the typed text. The balance is loaded only when a row
                            // is chosen with select == 1.
                            if (txtAccID.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                                }
                            }
                        }
                    }
                }
                catch
                { }
                #endregion
                //////////////// نقدية المبيعات
                #region

                try
                {
                    // Cash account lookup: same match, type-check and search-dialog pattern as the
                    // customer account, without balance labels.
                    if (txtCashID.Focused)
                    {
                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != string.Empty)
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtCashID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtCashName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtCashName.Clear();
                                    txtCashID.Clear();
                                }
                            }
                            catch
                            {
                                txtCashName.Clear(); txtCashID.Clear();
                            }


                        }
                        else
                        {
                            if (txtCashID.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCashID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtCashID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtCashName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }

                        }
                    }
                }
                catch
                { }
                #endregion
                if (e.KeyData == Keys.Return)
                {
                    // حساب المبيعات الخاضعة
                    #region
                    try
                    {
                        // Sales account lookup, following the same pattern as the cash account.
                        if (txtSalesID.Focused)
                        {
                            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 1 && txtSalesID.Text != string.Empty)
                            {
                                txtSalesName.Text = rec.Search_acc_name(txtSalesID.Text).Rows[0][1].ToString();

                                txtSalesID.Text = rec.Search_acc_name(txtSalesID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtSalesID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalesName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtSalesName.Clear();
                                        txtSalesID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtSalesName.Clear();
                                    txtSalesID.Clear();
                                }
                            }
                            else
                            {
                                if (txtSalesID.Text != string.Empty)
                                {
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalesID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtSalesID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtSalesName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }
                    #endregion
                    //حساب الخصم عن سطر
                    #region
                    try
                    {
                        // Line discount account lookup, following the same pattern.
                        if (txtDescounID.Focused)
                        {
                            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 1 && txtDescounID.Text != string.Empty)
                            {
                                txtDescounName.Text = rec.Search_acc_name(txtDescounID.Text).Rows[0][1].ToString();
                                txtDescounID.Text = rec.Search_acc_name(txtDescounID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtDescounID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtDescounName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtDescounName.Clear();
                                        txtDescounID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtDescounName.Clear(); txtDescounID.Clear();
                                }
                            }
                            else
                            {
                                if (txtDescounID.Text != string.Empty)
                                {
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtDescounID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtDescounID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtDescounName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }
                    #endregion
                    //الحساب المقابل للخصم
                    #region
                    try
                    {
                        // Counter-discount account lookup, following the same pattern; these four
                        // account IDs are the ones set_optons stores in slots 0 to 3.
                        if (txtRDescounID.Focused)
                        {
                            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 1 && txtRDescounID.Text != string.Empty)
                            {
                                txtRDescounName.Text = rec.Search_acc_name(txtRDescounID.Text).Rows[0][1].ToString();
                                txtRDescounID.Text = rec.Search_acc_name(txtRDescounID.Text).Rows[0][0].ToString();
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtRDescounID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtRDescounName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtRDescounName.Clear();
                                        txtRDescounID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtRDescounName.Clear();
                                    txtRDescounID.Clear();
                                }
                            }
                            else
                            {
                                if (txtRDescounID.Text != string.Empty)
                                {
                                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtRDescounID.Text;
                                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtRDescounID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtRDescounName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }
                    #endregion
                }
                // Outside the grid, Enter moves focus to the next control in tab order; the
                // null-conditional call covers the case of no next control. SuppressKeyPress stops
                // the Enter from reaching the control itself. Focus is tested after the lookups,
                // which may have opened dialogs.
                if (e.KeyData == Keys.Return && DGV_voucher.Focused == false)
                {
                    GetNextControl(ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;

                }

                // Inside the grid, Enter is suppressed but focus stays where it is.
                if (e.KeyData == Keys.Return && DGV_voucher.Focused == true)
                    e.SuppressKeyPress = true;
            }

           
            // Ctrl+D compares the whole KeyData, so it fires only with Control and no other
            // modifier. The F-key and Escape checks compare KeyCode and fire whatever modifiers
            // are held.
            if (e.KeyData == (Keys.D | Keys.Control))
                btnDuplicatVocher.PerformClick();
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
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
            // Right goes to the next voucher and Left to the previous one, but only while those
            // buttons are enabled; enable_btn disables both in edit mode.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // Outside edit mode the arrow is marked handled, so the focused control does not also
            // act on it; while editing, arrows reach the controls normally.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0))
                e.Handled = true;
 
        }
    }
}
