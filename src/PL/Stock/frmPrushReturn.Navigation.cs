/*
 * Handles loading, record navigation and the new, edit and delete commands of a voucher form that
 * works one book at a time. A loaded book's voucher list is kept in dt, and the current record is
 * tracked twice: `position` is a zero-based row index and txtPosition shows the same record
 * one-based. Each navigation handler moves both, turns the Next/Last and Back/First buttons on or
 * off against dt.Rows.Count, and then calls get_last_pruch_no followed by get_last_pruch_deteles
 * to show the record. btnNew and btnEdit run permission and status checks, set `edit` to 1, call
 * enable_btn to switch the form into data-entry mode, and call write. btnDelete moves the document
 * to the recycle rows and steps back one record.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.SqlServer.Server;
using Greensoft.TlvLib;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
                
        /// <summary>
        /// Prepares the form for its first display. It chooses the active book in one of three
        /// ways: through the book dialog, from the first row of book "10", or, in the simplified
        /// edition, as the fixed value "1". It then requires the book password, reads the book's
        /// voucher list into dt, sets the navigation buttons and shows the current record. If no
        /// book is chosen or the book has no vouchers, it returns before any record is loaded.
        /// </summary>
        private void load()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the user's permission row is the same flag that btnEdit and btnDelete
            // check before a checked document can be changed. A user without it cannot toggle
            // chkChecked at all.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
                   chkChecked.Enabled = false;
            taxDT = frmMain.get_main.taxDT;
            
            Point_DT = gen.get_owner();
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            if (!gen.IsSimpyfiedEddition())
            {
                // The book dialog opens in two cases: the name column of the first book row is
                // empty, or owner setting column 8 reads "True" while the form is in mode 0 with
                // no document loaded. In every other case the first book row is used without
                // asking.
                if (book.get_books("10").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
                {
                    frmPreturnBook.get_PreturnBook.ShowDialog();
                    if (frmPreturnBook.get_PreturnBook.select == 1)
                    {
                        // CurrentRow is null when the dialog grid has no rows, so reading Cells
                        // throws. The catch then shows the at-least-one-book message, disables the
                        // document buttons and leaves load before anything is read from the
                        // database.
                        try
                        {
                            txtBook.Text = "دفتر :" + frmPreturnBook.get_PreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmPreturnBook.get_PreturnBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmPreturnBook.get_PreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmPreturnBook.get_PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmPreturnBook.get_PreturnBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog(); btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;
                        }
                    }
                    // A dialog result of 0 locks the form the same way the catch above does and
                    // ends load. Any select value other than 0 or 1 falls through to the password
                    // check with the book fields unchanged.
                    if (frmPreturnBook.get_PreturnBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        
                        return;
                    }
                }
                else
                {
                    // In mode 0 the book number, start number and name come from the first row of
                    // book "10". In other modes txtBookNo and txtBookName are kept as they are,
                    // and only the caption is rebuilt from them.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("10").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("10").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("10").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("10").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("10").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    read_option();
                
                }
            }
            else
            {
                // The simplified edition has no book choice. The book button is hidden, and the
                // number, start number, name and caption all become "1", so the later
                // Convert.ToInt32(txtBookNo.Text) calls read 1.
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                                read_option();
            }

                        // If the book password check returns false, the form is closed and load
                        // stops. This applies to every path above, including the fixed book "1".
                        if (!gen.BookPasswordRequr(txtBookNo.Text, "RPurchase"))
            {
                this.Close();   
                return;
            }

            // dt is the book's voucher list, and its row count is the record count that every
            // navigation handler compares against. Example: with 5 rows in mode 0, position is 4
            // and txtPosition shows "5"; Next stays off because 5 < 5 is false, and Back turns on
            // because 5 > 1.
            dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
            }
            // With no rows, position becomes -1 and the text "0", which is shown as "1". The
            // dt.Rows.Count check below then disables the document buttons and returns.
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";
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
                return;
            }
            // The header is loaded before its detail rows here and in every navigation handler.
            // resize_dgv and read_col_option then act on the grid that was just filled.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
                        read_col_option();
        }
        
        /// <summary>
        /// Jumps to the first record. Because txtPosition becomes "1" and position + 2 is 2, the
        /// check always passes, so Next/Last are turned on even when the book holds a single
        /// record. Back/First are then turned off because position is 0.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }
            }
            catch { }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // position is decremented before the check, while txtPosition still holds the old
                // one-based number, which equals the new position + 2. Example: position 3 with
                // text "4" becomes position 2, and 4 <= 4 turns Next/Last on; the text is then set
                // to "3".
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Opens the go-to-record dialog with the current number filled in. Cancelling (select 0)
        /// leaves everything unchanged; otherwise the entered number becomes txtPosition before it
        /// is checked.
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
                             
                // The entered number is clamped to the range 1..dt.Rows.Count, with the buttons
                // set to match, and then copied into position. Example: with 5 rows, an entry of 9
                // becomes "5", Next/Last turn off, Back/First turn on, and position is 4. A
                // non-numeric entry makes Convert.ToInt32 throw; the empty catch leaves position
                // and the shown record as they were, with the typed text still in txtPosition.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Moves one record forward and puts the form back in mode 0. The new txtPosition is
        /// computed from its own current text rather than from position, so the two agree only if
        /// they agreed before.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = Convert.ToString(Convert.ToInt32(txtPosition.Text) + 1);
                if (position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                // Next/Last turn off once position reaches the last row index. Example: with 5
                // rows, moving from position 3 to 4 gives 4 >= 4, so both buttons are disabled.
                if (position >= dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last record, at index dt.Rows.Count - 1. The check that follows always
        /// holds, so Next/Last always end up disabled. Back/First are enabled only when more than
        /// one record exists.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                if (position >= dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// The export dialog receives the voucher grid itself together with the form title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            var f = new frmExportToExel() { dgv = DGV_voucher, titl = this.Text };
            f.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Opens the import menu next to the button. The button width is used as both the x and
            // the y offset of the menu point.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }
        #region new edit delete 
        /// <summary>
        /// Switches the form into data-entry mode and is shared by btnNew and btnEdit, both of
        /// which set edit to 1 first. It returns to the first tab, refreshes balances and marks the
        /// document as held by this machine. It then enables the header fields and the row-editing
        /// tools, and disables navigation, new, edit, delete, print, export, sorting and posting
        /// until the form leaves this mode.
        /// </summary>
        private void enable_btn()
        {
            if(tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex =0;
            // This local Gen hides the form's gen field for the rest of the method, so both calls
            // below go to this new instance.
            Gen gen = new Gen();
            gen.update_all_balance();
            btnAddPrdSerial.Enabled = true;
            btnAsmKit.Enabled = true;
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // The hold is keyed on the internal ID in txtLastIntID and the kind "pReturn". These
            // are the same two values btnEdit and btnDelete pass to ChkDocRes before they refuse
            // to act.
            gen.DocRes(txtLastIntID.Text, "pReturn", true);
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
            txtAccID.Enabled = true;
            btnDeleteAll.Enabled = false;
            btnStor.Enabled = true;
            btnSearch.Enabled = true;
            cmbPayWay.Enabled = true;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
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
        /// Opens the current document for editing after a series of guards, in this order: the
        /// command permission check ("15", 3), the e-invoice edit check, the read-only flag in
        /// permission column 4, a hold by another machine, the checked-document rule and the frozen
        /// status. A posted document can only be edited after the user agrees to unpost it and
        /// holds permission column 3.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("15", 3))
                return;
            if(Einvoice.EnableEdit(lblPost.Text))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "pReturn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "pReturn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // For a posted document the status message comes first, followed by a yes/no
                // prompt to remove the posting. Declining returns without entering edit mode.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\n" + "Delete Doument Posting";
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
                        // Both the entry detail rows and the voucher header, located by txtDoc,
                        // get the unposted status. lblPost is then changed to match, so the rest
                        // of the method treats the document as unposted.
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow ; 
                    }
                    else return;
                }
                // An empty grid is bound to dt1 padded with 10 blank rows, so there are rows to
                // type into.
                if (DGV_voucher.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++) dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                }
                // dt is re-read before entering edit mode so that the record count matches the
                // current state of the book.
                dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                edit = 1;
                enable_btn();
                write();
                
            }
        }
        /// <summary>
        /// Creates a new document after the command ("15", 2) and read-only checks and after
        /// checking that txtDocName is not blank. The header row is written with add_Preturn_no
        /// straight away, before any line is entered. After that the form is cleared, the grid is
        /// rebuilt for the new internal ID and the form enters edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("15", 2))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + "\n" + "The Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // When owner setting column 12 is true, the document date is reset to the current
                // time.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                edit = 1;
                printed = false;
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                txtLastIntID.Text = acc.get_last_Preturn_ID().Rows[0][0].ToString();
                // The entry number comes from get_Preturn_no; a returned value of 1 is replaced by
                // the book's start number. When Einvoice.IsDocStartFromOne is true, the result is
                // replaced again by LastDocSerial for the new internal ID.
                if (Convert.ToInt32(acc.get_Preturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1)
                    txtEntNo.Text = txtStartNo.Text;
                else
                    txtEntNo.Text = acc.get_Preturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                if(Einvoice.IsDocStartFromOne())
                    txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                // The document key is the document name, then the book number, "/", and the entry
                // number. Example: name "R", book 2 and entry 15 give "R2/15". This key is what
                // the posting, recycle and attachment calls use.
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                // The header is stored with the current date, remarks and "unposted" status,
                // before remarks and the other header fields are cleared below.
                acc.add_Preturn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                chkChecked.Checked = false;
                txtRemarks.Clear();
                // chkSaveCast keeps the account from the previous document and chkSaveStor keeps
                // the store selection; without them both are cleared.
                if (!chkSaveCast.Checked)
                {
                    txtAccID.Clear();
                    txtAccName.Clear();
                }
                
                cmbPayWay.SelectedIndex = 0;
                if (!chkSaveStor.Checked)
                    btnStor.Text = "";
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
                // Clearing the rows of a data-bound DataGridView throws, so the exception is
                // ignored. Setting DataSource to null afterwards unbinds the grid in either case.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                DGV_voucher.DataSource = null;
                // dt is re-read so that it includes the header just added. dt1 is read for the new
                // internal ID and padded with 10 blank rows before it is bound.
                dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                dt1 = acc.get_last_Preturn_deteles(txtLastIntID .Text);
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                write();
                try
                {
                    // The new document is shown as the last record, at position dt.Rows.Count. The
                    // position field itself is not changed here.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch { txtPosition.Text = "1"; }
                call_balance();
                enable_btn();
                // When the attachment tabs are visible, they are pointed at the new document key
                // and refreshed.
                if(tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        /// <summary>
        /// Deletes the current document after the command ("15", 4) check, the read-only check, the
        /// hold check, the checked-document rule and the frozen-status check. A posted document
        /// only produces a warning and then goes on to the delete confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("15", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "pReturn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "pReturn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red ;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الفاتورة الحالية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // After confirmation, the document is marked deleted and its header and entry
                    // details are moved to the recycle rows. The header, the entries and the
                    // detail rows for kinds "0", "1" and "2" are then all set to unposted, each
                    // located by the txtDoc key.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_Preturn_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);
                    acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_Preturn_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_Preturn_deteles(txtDoc.Text, "غير مرحل", "1");
                    acc.post_Preturn_deteles(txtDoc.Text, "غير مرحل", "2");
                    // The view steps back one record. Deleting the only record gives txtPosition
                    // 0, shown as 1, and turns off edit, delete, print and export.
                    position = position - 1;
                    txtPosition.Text = (position + 1).ToString();
                    // dt is re-read after the recycle calls, and its row count drives every button
                    // check below.
                    dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    gen.update_all_balance();
                    // The main form's recycle button shows bin_blue_icon when gen.recycle returns
                    // rows and bin_blue_full_icon when it returns none.
                    if (gen.recycle().Rows.Count > 0)
                        frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                    else
                        frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;

                    // Example: with 4 records and position 3, deleting leaves 3 rows, position 2
                    // and text "3". The check 3 >= 2 turns Next/Last off, and Back/First turn on.
                    // Deleting at position 1 instead gives position 0 and text "1": 1 <= 2 turns
                    // Next/Last on, and position 0 turns Back/First off.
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
                        this.btnBack.Enabled = true;
                        this.btnfirstest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        this.btnNext.Enabled = false;
                        this.btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        this.btnNext.Enabled = true;
                        this.btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        this.btnBack.Enabled = false;
                        this.btnfirstest.Enabled = false;
                    }
               
                    try
                    {
                        // The record now at `position` is loaded. Any failure, such as an empty
                        // book, is ignored and the previous fields stay on screen.
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Lets the user switch books. The current book number is saved to settings before the
        /// dialog opens. A chosen book must pass its password check; if it fails, the method
        /// returns with the old book still active. After a valid choice, the book's voucher list is
        /// read and the form moves to its last record.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {

            frmPreturnBook g = new frmPreturnBook();
            ALTENIX.Properties.Settings.Default.PreturnBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            g.ShowDialog();
            if (g.select == 1)
            {
                try
                {
                    if (!gen.BookPasswordRequr(g.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "RPurchase"))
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
                    dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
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
                
                // Uses the same positioning as load. Example: with 3 records, position is 2 and
                // the text "3"; Next/Last stay off and Back/First turn on.
                if (g.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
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
            // The document buttons follow whether the book has any records. An empty book also
            // clears the header fields and resets the grid to two blank rows with unposted status,
            // and call_balance refreshes the totals for that empty grid.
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
        #endregion
        }
}
