/*
 * Runs the purchase invoice screen for one book at a time. load picks or reads the book, loads
 * every header of that book into dt, and shows the one at position through get_last_pruch_no and
 * get_last_pruch_deteles. btnNew writes a new header at once, binds ten blank lines and three
 * blank additional-cost rows, then enable_btn switches to editing and reserves the document for
 * this machine; Disable_btn undoes both. read_option loads the book's options, taxes and accounts,
 * and set_optons writes them back; call_tax_row prices a line's taxes from the fields
 * get_tax_option fills. Most methods share dt, dt1, dt2, position, edit and txtBookNo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The purchase invoice's members its other pieces use and none declares: opening a book,
    /// new / delete, the lines grid's handlers, posting, the book's options, the header shown
    /// from get_last_pruch_no. They do what the same members do on the purchase return.
    /// </summary>
    public partial class frmPruchVoucher : VoucherGridForm
    {
        /// <summary>
        /// Prepares the form for a book, then shows that book's record at position. The three
        /// branches (book picker, first book of the list, simplified edition) fill txtBookNo,
        /// txtStartNo and txtBookName; everything after the branches reads txtBookNo, so each
        /// branch that does not return must leave it set.
        /// </summary>
        private void load()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            frmPruchBook PruchBook = new frmPruchBook();
            // Column 6 of the user's admin row is the right to handle checked invoices. Without it
            // the checked box is locked, and btnDelete uses the same column to refuse deleting a
            // checked invoice.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
                   chkChecked.Enabled = false;
            taxDT = frmMain.get_main.taxDT;
            
            // Point_DT is the company row. Decimal_Point1 reads a decimal-places column from it,
            // and the grid base class receives it through PointDT.
            Point_DT = gen.get_owner();
            // Index 0 of this list acts as no default price. When a product is chosen, index n
            // takes price column n - 1, and read_option replaces index 0 with the store setting's
            // default.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form receive key events before the focused control does.
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            if (!gen.IsSimpyfiedEddition())
            {
                // The picker opens when the first book of list 4 has an empty name, or when owner
                // column 8 is True and a new, not yet numbered invoice is being opened (mode 0 and
                // no document number). In every other case the book is read without asking.
                if (book.get_books("4").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
                {
                    // The picker is modal. Its select field is 1 after a row was chosen and 0 when
                    // it was closed without a choice.
                    PruchBook.ShowDialog();
                    if (PruchBook.select == 1)
                    {
                        // Reading CurrentRow throws when the picker has no rows. The catch then
                        // shows the choose-or-create-a-book message, locks the document buttons
                        // and stops loading.
                        try
                        {
                            // The caption joins the book number and the book name. The number, the
                            // start number and the name also go into their own fields, which
                            // btnNew and the option queries read.
                            txtBook.Text = "دفتر :" + PruchBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + PruchBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = PruchBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = PruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = PruchBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            // The lines, grid sizes, options and column visibility are loaded at
                            // this point. read_col_option runs last because it indexes grid
                            // columns that only exist once lines are bound.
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
                    // Closing the picker without a choice ends loading with New, Edit, Delete,
                    // Print, Duplicate and Attach all disabled, so nothing can be entered without
                    // a book.
                    if (PruchBook.select == 0)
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
                    // A new invoice (mode 0) takes the first book of list 4. Any other mode keeps
                    // the book fields already filled and only rebuilds the caption from them.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("4").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("4").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("4").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("4").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("4").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    // Here read_option runs without read_col_option. The column visibility is
                    // applied at the end of load, once the lines are bound.
                    read_option();
                
                }
            }
            else
            {
                // The simplified edition has one fixed book: number, start number, name and
                // caption are all "1", and the book button is hidden.
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                                read_option();
            }

                        // When BookPasswordRequr returns false the form closes, and nothing below
                        // runs.
                        if (!gen.BookPasswordRequr(txtBookNo.Text, "Purchase"))
            {
                this.Close();   
                return;
            }

            // dt holds every header of the book; position indexes it from 0 and txtPosition shows
            // position + 1. Example: 12 headers in mode 0 give position 11 and txtPosition "12",
            // the last invoice.
            dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
            }
            // An empty book gives position -1 and txtPosition "0", which is shown as 1.
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";
            // Next and Last turn on only while the shown position is below the record count, and
            // Back and First only above 1. Example: 12 records shown at 12 enables Back and First
            // but not Next and Last.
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
            // With no headers, the record buttons turn off and load returns here.
            // get_last_pruch_no would otherwise read dt.Rows[position] with position -1 and throw.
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
            // Header first, then lines, then sizing, then column visibility. read_col_option
            // indexes the grid columns, so it has to come after the lines are bound.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
                        read_col_option();
        }

        /// <summary>
        /// Switches the form into editing. The first tab is shown, balances are refreshed, the
        /// document is reserved, editing and line controls turn on, and navigation, New, Edit,
        /// Delete, Print, export and posting turn off. The white background marks edit mode, and
        /// Disable_btn restores the browse state.
        /// </summary>
        private void enable_btn()
        {
            if(tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex =0;
            Gen gen = new Gen();
            gen.update_all_balance();
            btnAddPrdSerial.Enabled = true;
            btnAsmKit.Enabled = true;
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // Reserves the document under txtLastIntID and the kind "prush". btnDelete's ChkDocRes
            // check sees this reservation, and Disable_btn clears it with false, so txtLastIntID
            // must already hold the invoice's id when this runs, as btnNew arranges.
            gen.DocRes(txtLastIntID.Text, "prush", true);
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
            // Delete All stays off while editing; Disable_btn turns it back on.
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
            // Focus goes to the supplier account field, the first thing to fill on a new invoice.
            txtAccID.Focus();
            btnImportFrmOther.Enabled = true;
            btnSearchCost.Enabled = true;
            txtCostCenterID.Enabled = true;
        }

        /// <summary>
        /// Starts a new invoice. UserCmdMsg("14", 2) returning true stops at once. A read-only user
        /// (admin row column 4 true) and an empty document name each get a message and nothing
        /// else. Otherwise a header is written, the grids are reset and editing begins.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("14", 2))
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
                // Owner column 12 true resets the date to now; otherwise the date the form already
                // shows is kept.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                // edit = 1 puts the form in edit mode. The key handler and the grid base class
                // (through EditMode) only act while it is 1.
                edit = 1;
                printed = false;
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                // txtLastIntID is the invoice's internal id. The lines, the additional costs and
                // the document reservation are all read or written under it.
                txtLastIntID.Text = acc.get_last_pruch_ID().Rows[0][0].ToString();
                // get_pruch_no gives the next number in the book. A value of 1 means the book
                // has no voucher yet, so the book's start number is used instead. For example,
                // start number 500 makes the first voucher 500, and after that the returned number
                // is taken as is.
                if (Convert.ToInt32(acc.get_pruch_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1)
                    txtEntNo.Text = txtStartNo.Text;
                else
                    txtEntNo.Text = acc.get_pruch_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                // When the e-invoice numbering starts from one, LastDocSerial replaces the number
                // worked out above.
                if(Einvoice.IsDocStartFromOne())
                    txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                // The document number is the document name, the book number, a slash and the entry
                // number. Example: name "P", book 3 and entry 500 give "P3/500".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                // The header row is written now, before any line is entered, with the not-posted
                // status from lblPost and the fields as they stand, including the supplier account
                // still shown.
                acc.add_pruch_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text, txtAccID.Text);
                chkChecked.Checked = false;
                txtRemarks.Clear();
                // chkSaveCast keeps the last supplier for the next invoice, and chkSaveStor below
                // keeps the last store in the same way.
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
                try
                {
                    // Clearing a grid that is bound to a table can throw; the error is ignored,
                    // and setting DataSource to null then unbinds the grid anyway.
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                DGV_voucher.DataSource = null;
                // dt is read again so that it includes the header just written, and dt1 loads the
                // lines of the new id.
                dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                dt1 = acc.get_last_pruch_deteles(txtLastIntID .Text);
                // Ten blank rows give room to type. The Enter handling adds more rows when the
                // cursor reaches the end.
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The additional-costs grid starts empty for the new invoice too.
                dt2 = acc.getPurshaseSideEntry(txtLastIntID.Text);
                for (int i = 0; i < 3; i++) dt2.Rows.Add();
                dataGridView1.DataSource = dt2;
                resize_dgv(dataGridView1);
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                write();
                try
                {
                    // The new header is the last of the book, so the position equals the record
                    // count. Example: 12 invoices before give 13.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch { txtPosition.Text = "1"; }
                // Totals are refreshed before enable_btn reserves the document and turns on
                // editing.
                call_balance();
                enable_btn();
                // The attachment panel follows the new document number only while it is visible.
                if(tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        /// <summary>
        /// Deletes the shown invoice after a chain of checks, where the first one that matches
        /// shows its message and ends the click. The checks are the command right (UserCmdMsg("14",
        /// 4)), read-only users, a reservation held by another machine, a checked invoice without
        /// admin column 6, and a frozen invoice.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("14", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "prush").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "prush").Rows[0][0].ToString();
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
                // A posted invoice only gets a notice here; the delete confirmation is still
                // asked.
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
                    // The document is flagged deleted, the header and its entry lines go to the
                    // recycle bin, and the header, the entry lines and the three purchase-line
                    // sets ("0", "1" and "2") are all set to not posted.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_pruch_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);
                    acc.post_pruch_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_Pruch_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_Pruch_deteles(txtDoc.Text, "غير مرحل", "1");
                    acc.post_Pruch_deteles(txtDoc.Text, "غير مرحل", "2");
                    // The view steps back one record. Deleting the only record gives txtPosition
                    // 0, shown as 1, and turns off edit, delete, print and export.
                    position = position - 1;
                    txtPosition.Text = (position + 1).ToString();
                    dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    // When the first invoice was deleted but others remain, the view moves to the
                    // new first record.
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    gen.update_all_balance();
                    // The main window's recycle button image is swapped according to whether
                    // gen.recycle() returns rows.
                    if (gen.recycle().Rows.Count > 0)
                        frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                    else
                        frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;

                    // A position of 0 or less means there is nothing left to show, so record
                    // actions turn off and the display stays at 1.
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnExportToExel.Enabled = false;
                    }
                    // The checks below set navigation from the new position: Back and First stay
                    // on above the first record, and Next and Last follow the position against the
                    // record count.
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
               
                    // The remaining invoice is shown again. With no records left, reading
                    // dt.Rows[position] throws, and the empty catch leaves the form as it is.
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
        /// The export form receives the lines grid and the form's caption.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            var f = new frmExportToExel() { dgv = DGV_voucher, titl = this.Text };
            f.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import menu opens beside the button, at a point offset by the button's width
            // both to the right and down.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }


        /// <summary>
        /// Asks whether to post the shown invoice. Yes posts the header and its entry lines, but
        /// only when chk_date_validate returns 0. No writes the not-posted status to both. A
        /// refusal from chk_date_validate leaves the status as it was.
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
                acc.post_pruch_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
            }
            else
            {
                acc.post_pruch_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
            }
        }

        /// <summary>
        /// Returns the form to browse mode and reverses enable_btn. Balances are refreshed, the
        /// reservation is released, editing controls are locked, navigation, printing, export and
        /// posting turn on, and the grey background is restored.
        /// </summary>
        private void Disable_btn()
        {
            Gen gen = new Gen();
            gen.update_all_balance();
            //---
            btnAddPrdSerial.Enabled = false;
            btnAsmKit.Enabled = false;
            lblRes.Visible = false;
            // Clears the reservation that enable_btn set, so other machines can edit or delete
            // this invoice again.
            gen.DocRes(txtLastIntID.Text, "prush", false);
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
        /// Returns 1 to stop posting and 0 to go on. The user needs admin column 5 (the posting
        /// right). A date before today, or one outside the financial period, must each be
        /// confirmed, and even after confirming either one, admin option column 1 must allow it.
        /// </summary>
        private int chk_date_validate()
        {
            Gen coGen = new Gen();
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
                // Today is turned into midnight through its short date string, so any time today
                // is not treated as a previous date; only earlier days ask for confirmation.
                if ((dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString())))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    dt = true;
                }
                // The period's start and end come from columns 1 and 2 of the company row. The
                // lower bound compares the full value, while the upper bound compares only the
                // date, so any time on the period's last day passes.
                if (((dtpDate.Value < Convert.ToDateTime(coGen.get_co_name().Rows[0][1].ToString())) || (dtpDate.Value.Date > Convert.ToDateTime(coGen.get_co_name().Rows[0][2].ToString()))))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    p = true;
                }
                // Confirming is not enough on its own. Example: a date before today confirmed with
                // Yes sets dt, and when admin option column 1 is false posting is still refused
                // with the security message.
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


        // The shared lines-grid handlers (VoucherGridForm) work on these.
        protected override DataGridView Grid => DGV_voucher;
        /// <summary>
        /// edit is 1 while editing; the shared grid handlers read it to decide whether to act.
        /// </summary>
        protected override int EditMode => edit;
        protected override Label QtyStockLabel => lblQtyStock;
        protected override ComboBox DefultPriceCombo => cmbDefultPrice;
        protected override DataTable PointDT => Point_DT;
        /// <summary>
        /// The ref returns let the shared handlers write UnitIndex and UnitRdb directly into this
        /// form's fields.
        /// </summary>
        protected override ref int UnitIndexRef => ref UnitIndex;
        protected override ref int UnitRdbRef => ref UnitRdb;
        protected override void RowNum(DataGridView dgv) => row_num(dgv);
        protected override void CallBalance() => call_balance();

        /// <summary>
        /// Runs each time a lines cell starts editing. It hooks the key handler to the editing text
        /// box and sets product-name autocomplete for column 1 only.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl editControl = e.Control as DataGridViewTextBoxEditingControl;
                // The grid reuses its editing control, so the handler is removed before it is
                // added, which keeps exactly one subscription however often editing starts.
                editControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                editControl.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }

            #region انشاء بحث تعبئة تلقائي

            DataTable ProductTypeDt = new DataTable();

            // The suggestion list is rebuilt from column 1 of prd.get_prd on every edit start, so
            // products added meanwhile are offered too.
            ProductTypeDt = prd.get_prd();
            AutoCompleteStringCollection ProductSource = new AutoCompleteStringCollection();
            foreach (DataRow dr in ProductTypeDt.Rows)
            {
                ProductSource.Add(dr[1].ToString());
            }

            #endregion
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {


                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = ProductSource;
                }
            }

            else
            {
                // Columns other than 1 switch autocomplete off, because the same reused text box
                // may still carry the product suggestions from column 1.
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }

        /// <summary>
        /// Handles keys while a lines cell is being edited, and does nothing outside edit mode. It
        /// covers row shortcuts, product lookup on Enter, the Ctrl+S stop column, and Enter moving
        /// to the next cell.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            string c = "";
            // c keeps the product code as it stood before this key. Units and price are reloaded
            // below only when the code has changed from it.
            c =  DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();

        
            int rowIndx;
            int rowIndx2;
            int colid;
            try
            {
                // When there is no current cell these reads throw, and the row and column fall
                // back to 0.
                rowIndx = DGV_voucher.CurrentCell.RowIndex;
                rowIndx2 = DGV_voucher.CurrentCell.RowIndex;
                colid = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                rowIndx = 0;
                rowIndx2 = 0;
                colid = 0;
            }
            #region  ضفط أزرار إدراج وحذف في المكتبة والمستندات
            if (e.KeyCode == Keys.F12)
            {

                // F12 acts as a double-click on the current cell, and F4, F5 and Insert press the
                // delete-row, duplicate-row and insert-row buttons.
                dataGridView1_CellDoubleClick(DGV_voucher, new System.Windows.Forms.DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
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
            #endregion

            if (e.KeyCode == Keys.Return)
                DGV_voucher.EndEdit();
            // Enter in column 1 with text looks the product up. Exactly one match fills the line
            // directly; any other result opens the product search with the typed text.
            if (e.KeyCode == Keys.Return && colid == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    // The unit index comes from column 3 of the match, the name goes to column 2,
                    // and the code cell is replaced by the product's own code from column 0.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][3].ToString());

                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[PrdID].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][0].ToString();

                    // An empty quantity becomes 1 so that the units and price below have a
                    // quantity to work with.
                    if (DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[rowIndx2].Cells[4].Value = "1";
                    

                    
                    
                    // Units are reloaded only when the code differs from c, so pressing Enter
                    // again on an unchanged product keeps the units already chosen. The call
                    // receives the row and the column indexes 3, 4, 5, 6 and 1.
                    if (DGV_voucher.Rows[rowIndx2].Cells[1].FormattedValue.ToString() != c)
                        str.FNgetPrdUnits(DGV_voucher.Rows[rowIndx2].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString(), DGV_voucher, rowIndx2, 3, 4, 5,6,1);

                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowIndx2].Cells[1].FormattedValue.ToString() != c)
                    {
                        // Column 7 takes the price for the chosen default price. Example: default
                        // price index 3 reads column 2 of the unit's price row.
                        DGV_voucher.Rows[rowIndx2].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }

                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // The cursor moves to column 3 of the same row once the product is filled in.
                    DGV_voucher.CurrentCell = DGV_voucher[3, rowIndx2];
                }
                else
                {

                    #region فتح نافذة بحث في الاصناف
                    if (DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                    {
                        // The search opens with the typed text. A chosen row fills the code and
                        // name, a quantity of 1 when empty, and units and price as above, but with
                        // unit index 1 rather than the product's own.
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {

                            DGV_voucher.Rows[rowIndx2].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowIndx2].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            if (DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[rowIndx2].Cells[4].Value = "1";

                            str.FNgetPrdUnits(DGV_voucher.Rows[rowIndx2].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString(), DGV_voucher, rowIndx2, 3, 4, 5, 6, 1);

                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowIndx2].Cells[1].FormattedValue.ToString() != c)
                            {
                                DGV_voucher.Rows[rowIndx2].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }

                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, rowIndx2];
                        }
                    }
                    #endregion
                }
            }



            #region تعليم الاعمدة المطلوبة للمفتاح اينتر
            int i, j;
            // Ctrl+S while editing makes the current column the stop column. Every column after it
            // turns orange, and Enter then wraps to the next row after the stop column. Example:
            // Ctrl+S on column 5 sets stopCol 5, and Enter on column 5 goes to column 1 of the
            // next row.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (j = stopCol + 1; j < DGV_voucher.ColumnCount; j++)
                        DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.Orange;

                }
                catch
                {
                    // When colouring fails, stopCol goes back to 0, which means the whole grid
                    // width.
                    stopCol = 0;
                }
            }
            #endregion

            // Enter moves the cursor unless the current row is the grid's last. ll is the wrap
            // limit: the full column count when no stop column is set, otherwise stopCol + 1.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int ll = 0;
                if (stopCol == 0)
                    ll = DGV_voucher.ColumnCount;
                else
                    ll = stopCol + 1;
                int cc = DGV_voucher.CurrentCell.ColumnIndex;
                int rr = DGV_voucher.CurrentCell.RowIndex;
                int rr2 = DGV_voucher.CurrentCell.RowIndex;
                // Before the limit, the cursor skips hidden columns to the next visible one.
                // Example: on column 3 with column 4 hidden and column 5 visible, cc becomes 4 in
                // the loop and then 5. At or after the limit it goes to column 1 of the next row.
                if (cc < (ll - 1))
                {
                    for (j = cc; j < DGV_voucher.ColumnCount - 1; j++) if (!DGV_voucher.Columns[cc + 1].Visible)
                        {
                            cc++;
                        }
                    cc++;
                }
                else
                {
                    cc = 1;
                    rr++;




                }
                // When the target is the grid's last row, one more empty row is added to dt1 and
                // bound again, so there is always a row below the cursor.
                if (rr == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                // Setting the cell can fail, for example on a hidden column. The fallback goes to
                // column 1 of the following row, adding a row first when the starting row was
                // second to last.
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[cc, rr];
                }
                catch
                {
                    if (rr2 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, rr + 1];
                }

            }

            // Enter ends editing one more time, so the value typed in the last cell is committed
            // even when no move happened.
            if (e.KeyCode == Keys.Return
                || e.KeyCode == Keys.Enter)
            {
                DGV_voucher.EndEdit();
            }

        }


        /// <summary>
        /// Returns the total of up to five taxes for one line. A tax counts only when its box on
        /// the invoice is unchecked, the book enables it (get_tax_option) and its enable argument
        /// is false. A percentage tax is TaxAmt × rate / 100, and a fixed one is the fixed value ×
        /// Qty. The deducting tax type turns the amount negative. TaxNum picks which tax is also
        /// added into its running TaxNAmt total, and taxFactor1 collects a label of the rates.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod, int TaxNum)
        {
            decimal tax1 = 0;
            decimal tax2 = 0;
            decimal tax3 = 0;
            decimal tax4 = 0;
            decimal tax5 = 0;
            taxFactor1 = "";

            taxDT = frmMain.get_main.taxDT;
            // The product's row in taxDT must exist: foundRow[0] throws for a code that is not
            // listed. Its column 8, when not empty, replaces tax 1's percentage for this product
            // only.
            DataRow[] foundRow = taxDT.Select("ProductCode = '" + PRDCod + "'");

            string x = foundRow[0][8].ToString();

            string x0 = "";

            if (x == string.Empty)
                x0 = PercentValue1;
            else
                x0 = x;

            if (!chkTax1.Checked && tax1Enable && !enable)
            // _______________ tax 1 __________________
            {
                if (PorFix1 == "نسبة مئوية" && x0 != string.Empty)
                {
                    // Example: TaxAmt 200 at 15 percent gives tax1 30 and the label "(15%)"; the
                    // deducting type gives -30 and "(-15%)".
                    tax1 = TaxAmt * (Convert.ToDecimal(x0) / 100);
                    taxFactor1 = "(" + x0 + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + x0 + "%)";
                }
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    tax1 = Convert.ToDecimal(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }
                if (TaxType1 == "حسم الضريبة")
                    tax1 *= (-1);
                if (!chkTax1.Checked && tax1Enable)
                    if (TaxNum == 1)
                        Tax1Amt += tax1;
            }

            if (!chkTax2.Checked && tax2Enable && !enable1)
            // _______________ tax 2 __________________

            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    tax2 = TaxAmt * (Convert.ToDecimal(PercentValue2) / 100);
                    // Percentages after the first are appended to the label. Example: adding 5
                    // percent to "(15%)" gives "(15%)(5%)".
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");
                }

                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    tax2 = Convert.ToDecimal(FixValue2) * Qty;
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }
                if (TaxType2 == "حسم الضريبة")
                    tax2 *= (-1);

                // Only the tax named by TaxNum adds to its running total, so a caller sums tax 2's
                // total by passing 2, while the return value still includes every applicable tax.
                if (TaxNum == 2)
                    Tax2Amt += tax2;

            }

            if (!chkTax3.Checked && tax3Enable && !enable2)
            // _______________ tax 3 __________________

            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    tax3 = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");
                }
                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    tax3 = Convert.ToDecimal(FixValue3) * Qty;
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }
                if (TaxType3 == "حسم الضريبة")
                    tax3 *= (-1);
                if (TaxNum == 3)
                    Tax3Amt += tax3;
            }

            if (!chkTax4.Checked && tax4Enable && !enable3)
            // _______________ tax 4 __________________

            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    tax4 = TaxAmt * (Convert.ToDecimal(PercentValue4) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");
                }
                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    tax4 = Convert.ToDecimal(FixValue4) * Qty;
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }
                if (TaxType4 == "حسم الضريبة")
                    tax4 *= (-1);

                if (TaxNum == 4)
                    Tax4Amt += tax4;
            }

            if (!chkTax5.Checked && tax5Enable && !enable4)
            // _______________ tax 5 __________________
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    tax5 = TaxAmt * (Convert.ToDecimal(PercentValue5) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");
                }
                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    tax5 += Convert.ToDecimal(FixValue5) * Qty;
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }
                if (TaxType5 == "حسم الضريبة")
                    tax5 *= (-1);

                if (TaxNum == 5)
                    Tax5Amt += tax5;
            }
            // Example: TaxAmt 200 with tax 1 at 15 percent and tax 2 at 5 percent returns 30 + 10
            // = 40.
            return (tax1 + tax2 + tax3 + tax4 + tax5);
        }

        /// <summary>
        /// The book's options (get_pruch_option, in the order set_optons stores them), its taxes and
        /// its accounts. Blank texts take the purchase invoice's own defaults.
        /// </summary>
        public void read_option()
        {
            // The whole row is read inside one try, so a missing row or a value that is not a
            // valid boolean stops at that column, and every later option keeps its current value.
            // The blank-text defaults below still apply.
            DataTable dtInfo = set.get_pruch_option(txtBookNo.Text);
            try
            {
                txtDocName.Text = dtInfo.Rows[0][0].ToString();
                chkRak.Checked = Convert.ToBoolean(dtInfo.Rows[0][1].ToString());
                chkRemarks.Checked = Convert.ToBoolean(dtInfo.Rows[0][2].ToString());
                txtDetles.Text = dtInfo.Rows[0][3].ToString();
                txtRound.Text = dtInfo.Rows[0][5].ToString();
                chkDelyNo.Checked = Convert.ToBoolean(dtInfo.Rows[0][6].ToString());
                ChkQty.Checked = Convert.ToBoolean(dtInfo.Rows[0][7].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dtInfo.Rows[0][8].ToString());
                chkDelyDate.Checked = Convert.ToBoolean(dtInfo.Rows[0][9].ToString());
                chkCastPrj.Checked = Convert.ToBoolean(dtInfo.Rows[0][10].ToString());
                txtDetles1.Text = dtInfo.Rows[0][11].ToString();
                txtDetles2.Text = dtInfo.Rows[0][12].ToString();
                chkTaxFact.Checked = Convert.ToBoolean(dtInfo.Rows[0][13].ToString());
                chkTax.Checked = Convert.ToBoolean(dtInfo.Rows[0][14].ToString());
                chkNetWtax.Checked = Convert.ToBoolean(dtInfo.Rows[0][15].ToString());
                txtDetles3.Text = dtInfo.Rows[0][16].ToString();
                btnSelectReport.Text = dtInfo.Rows[0][17].ToString();
                chkStor.Checked = Convert.ToBoolean(dtInfo.Rows[0][18].ToString());
                chkExpiryDate.Checked = Convert.ToBoolean(dtInfo.Rows[0][19].ToString());
                chkSN.Checked = Convert.ToBoolean(dtInfo.Rows[0][20].ToString());
                chkOtherCrn.Checked = Convert.ToBoolean(dtInfo.Rows[0][21].ToString());
                chkVeiwPayMoth.Checked = Convert.ToBoolean(dtInfo.Rows[0][22].ToString());
                txtTaxID.Text = dtInfo.Rows[0][23].ToString();
                chkAddTax.Checked = Convert.ToBoolean(dtInfo.Rows[0][24].ToString());
                chkTaxType.Checked = Convert.ToBoolean(dtInfo.Rows[0][25].ToString());
                chkPrdType.Checked = Convert.ToBoolean(dtInfo.Rows[0][26].ToString());
                chkLoc.Checked = Convert.ToBoolean(dtInfo.Rows[0][27].ToString());
                chkTaxNo.Checked = Convert.ToBoolean(dtInfo.Rows[0][28].ToString());
                chkCrn.Checked = Convert.ToBoolean(dtInfo.Rows[0][29].ToString());
                txtTax.Text = dtInfo.Rows[0][30].ToString();
                chkDescEffect.Checked = Convert.ToBoolean(dtInfo.Rows[0][31].ToString());
                rdbDescEffectValue.Checked = Convert.ToBoolean(dtInfo.Rows[0][32].ToString());
                // Only the value choice is stored; the quantity choice is always its opposite.
                rdbDescEffectQty.Checked = !rdbDescEffectValue.Checked;
                chkSaveStor.Checked = Convert.ToBoolean(dtInfo.Rows[0][33].ToString());
                cmbDefultPrice.Text = dtInfo.Rows[0][34].ToString();
                chkPartNum.Checked = Convert.ToBoolean(dtInfo.Rows[0][35].ToString());
                chkSaveCast.Checked = Convert.ToBoolean(dtInfo.Rows[0][36].ToString());
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(txtDocName.Text.Trim())) txtDocName.Text = "ف/شراء";
            if (string.IsNullOrEmpty(txtDetles.Text.Trim())) txtDetles.Text = "فاتورة شراء ";
            if (string.IsNullOrEmpty(txtDetles1.Text.Trim())) txtDetles1.Text = "فاتورة شراء ";
            if (string.IsNullOrEmpty(txtDetles2.Text.Trim())) txtDetles2.Text = "خصم مكتسب ";
            if (string.IsNullOrEmpty(txtDetles3.Text.Trim())) txtDetles3.Text = "خصم مكتسب للتدوير ";
            // Taxes and accounts load after the options. When no default price is selected, the
            // store setting's column 8 sets it.
            get_tax_option();
            grt_acc_info();
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// Shows up to five taxes of this book (tax settings under "pruch", as frmTaxSetUP saves
        /// them). No rows hides and zeroes every tax.
        /// </summary>
        private void get_tax_option()
        {
            // Slot i is shown only when the book has a tax row i whose column 7 is true. A row
            // that exists but is switched off is hidden, yet its name and settings are still
            // copied. Missing rows leave the value label at "0" and every setting empty.
            DataTable dtTax = tax.get_tax_setting("pruch", txtBookNo.Text);
            CheckBox[] chk = { chkTax1, chkTax2, chkTax3, chkTax4, chkTax5 };
            Label[] name = { lblTax1Name, lblTax2Name, lblTax3Name, lblTax4Name, lblTax5Name };
            Label[] val = { lblTax1Value, lblTax2Value, lblTax3Value, lblTax4Value, lblTax5Value };
            bool[] enable = new bool[5];
            string[] porFix = new string[5], percent = new string[5], fix = new string[5], type = new string[5], id = new string[5];
            for (int i = 0; i < 5; i++)
            {
                // Example: two tax rows with column 7 true and false show tax 1 only. Tax 2 stays
                // hidden with its settings loaded, and taxes 3 to 5 show "0".
                bool on = dtTax.Rows.Count > i && Convert.ToBoolean(dtTax.Rows[i][7]);
                chk[i].Visible = on; name[i].Visible = on; val[i].Visible = on; enable[i] = on;
                if (dtTax.Rows.Count > i)
                {
                    name[i].Text = dtTax.Rows[i][0].ToString();
                    id[i] = dtTax.Rows[i][1].ToString();
                    porFix[i] = dtTax.Rows[i][3].ToString(); percent[i] = dtTax.Rows[i][4].ToString();
                    fix[i] = dtTax.Rows[i][5].ToString(); type[i] = dtTax.Rows[i][6].ToString();
                }
                else val[i].Text = "0";
            }
            // Column 8 of the first row sets TaxTotal; with no rows the total tax label is set to
            // 0 and TaxTotal keeps its value.
            if (dtTax.Rows.Count == 0) lblTaxAmount.Text = "0";
            else TaxTotal = Convert.ToBoolean(dtTax.Rows[0][8].ToString());
            tax1Enable = enable[0]; tax2Enable = enable[1]; tax3Enable = enable[2]; tax4Enable = enable[3]; tax5Enable = enable[4];
            // The null-coalescing turns slots that had no row into empty strings, which
            // call_tax_row compares against string.Empty before converting.
            taxID1 = id[0] ?? ""; taxID2 = id[1] ?? ""; taxID3 = id[2] ?? ""; taxID4 = id[3] ?? ""; taxID5 = id[4] ?? "";
            PorFix1 = porFix[0] ?? ""; PorFix2 = porFix[1] ?? ""; PorFix3 = porFix[2] ?? ""; PorFix4 = porFix[3] ?? ""; PorFix5 = porFix[4] ?? "";
            PercentValue1 = percent[0] ?? ""; PercentValue2 = percent[1] ?? ""; PercentValue3 = percent[2] ?? ""; PercentValue4 = percent[3] ?? ""; PercentValue5 = percent[4] ?? "";
            FixValue1 = fix[0] ?? ""; FixValue2 = fix[1] ?? ""; FixValue3 = fix[2] ?? ""; FixValue4 = fix[3] ?? ""; FixValue5 = fix[4] ?? "";
            TaxType1 = type[0] ?? ""; TaxType2 = type[1] ?? ""; TaxType3 = type[2] ?? ""; TaxType4 = type[3] ?? ""; TaxType5 = type[4] ?? "";
        }

        /// <summary>
        /// The book's accounts, slots 0 to 3: cash, purchases, discount and rounding discount. A
        /// slot with no account takes the general account settings (keys 1, 8, 5 and 14).
        /// </summary>
        void grt_acc_info()
        {
            // Book account rows are taken by position: row 0 is cash and rows 1 to 3 follow, in
            // the same order set_optons writes them as "0" to "3".
            DataTable dtAcc = rec.get_Acc_setting_in_vocher("prush", txtBookNo.Text);
            TextBox[] ids = { txtCashID, txtSalesID, txtDescounID, txtRDescounID };
            TextBox[] names = { txtCashName, txtSalesName, txtDescounName, txtRDescounName };
            string[] keys = { "1", "8", "5", "14" };
            for (int i = 0; i < 4; i++)
            {
                // A row counts only when its name column is not empty. Example: a book with rows
                // for cash and purchases only takes its discount from general key "5" and its
                // rounding discount from key "14".
                if (dtAcc.Rows.Count > i && dtAcc.Rows[i][1].ToString() != string.Empty)
                {
                    ids[i].Text = dtAcc.Rows[i][0].ToString();
                    names[i].Text = dtAcc.Rows[i][1].ToString();
                }
                else
                {
                    DataTable general = rec.get_acc_setting(keys[i]);
                    // With no general setting either, both the id and the name are cleared.
                    ids[i].Text = general.Rows.Count > 0 ? general.Rows[0][0].ToString() : "";
                    names[i].Text = general.Rows.Count > 0 ? general.Rows[0][1].ToString() : "";
                }
            }
        }

        /// <summary>
        /// Stores the book's options (update_pruch_option, read back by read_option) and its four
        /// accounts.
        /// </summary>
        void set_optons()
        {
            // The arguments follow the order the option columns are stored in, which read_option
            // reads back by column index, so adding an option means changing both.
            set.update_pruch_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), txtDetles.Text, chkDelyNo.Checked.ToString(), txtRound.Text,
                ChkQty.Checked, ChkQty1.Checked, chkDelyDate.Checked, chkCastPrj.Checked, txtDetles1.Text, txtDetles2.Text, chkTaxFact.Checked, chkTax.Checked, chkNetWtax.Checked,
                txtDetles3.Text, btnSelectReport.Text, chkStor.Checked, chkExpiryDate.Checked, chkSN.Checked, chkOtherCrn.Checked, chkVeiwPayMoth.Checked, txtTaxID.Text,
                chkAddTax.Checked, chkTaxType.Checked, chkPrdType.Checked, chkLoc.Checked, chkTaxNo.Checked, chkCrn.Checked, txtTax.Text, chkDescEffect.Checked,
                rdbDescEffectValue.Checked, chkSaveStor.Checked, cmbDefultPrice.Text, chkPartNum.Checked, chkSaveCast.Checked);
            // The slot numbers "0" to "3" are the row order grt_acc_info reads back: cash,
            // purchases, discount and rounding discount.
            rec.update_acc_setting_in_voucher("prush", txtBookNo.Text, txtCashID.Text, "0");
            rec.update_acc_setting_in_voucher("prush", txtBookNo.Text, txtSalesID.Text, "1");
            rec.update_acc_setting_in_voucher("prush", txtBookNo.Text, txtDescounID.Text, "2");
            rec.update_acc_setting_in_voucher("prush", txtBookNo.Text, txtRDescounID.Text, "3");
        }

        /// <summary>
        /// Each option box shows or hides its column of the lines grid.
        /// </summary>
        void read_col_option()
        {
            // The named column fields and the fixed indexes 18 to 22 must exist in the bound grid,
            // so this runs only after the lines are loaded.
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
            DGV_voucher.Columns[18].Visible = chkStor.Checked;
            DGV_voucher.Columns[19].Visible = chkExpiryDate.Checked;
            DGV_voucher.Columns[20].Visible = chkSN.Checked;
            // The price and value in the invoice's currency.
            DGV_voucher.Columns[21].Visible = chkOtherCrn.Checked;
            DGV_voucher.Columns[22].Visible = chkOtherCrn.Checked;
        }

        /// <summary>
        /// Shows the header of the invoice at position in dt (get_last_pruch_no's columns; 30 is its
        /// place in the book, which the number search reads).
        /// </summary>
        public void get_last_pruch_no()
        {
            // position must be inside dt. Callers check for records first or catch the exception
            // that an out-of-range row throws.
            DataRow r = dt.Rows[position];
            txtEntNo.Text = r[0].ToString();
            dtpDate.Text = r[1].ToString();
            txtRemarks.Text = r[2].ToString();
            lblPost.Text = r[3].ToString();
            txtDoc.Text = r[4].ToString();
            txtLastIntID.Text = r[5].ToString();
            btnStor.Text = r[6].ToString();
            cmbPayWay.Text = r[7].ToString();
            txtAccID.Text = r[8].ToString();
            txtAccName.Text = r[9].ToString();
            chkTax1.Checked = Convert.ToBoolean(r[10]);
            chkTax2.Checked = Convert.ToBoolean(r[11]);
            chkTax3.Checked = Convert.ToBoolean(r[12]);
            chkTax4.Checked = Convert.ToBoolean(r[13]);
            chkTax5.Checked = Convert.ToBoolean(r[14]);
            lblTax1Value.Text = r[15].ToString();
            lblTax2Value.Text = r[16].ToString();
            lblTax3Value.Text = r[17].ToString();
            lblTax4Value.Text = r[18].ToString();
            lblTax5Value.Text = r[19].ToString();
            lblTaxAmount.Text = r[20].ToString();
            lblRDescount.Text = r[21].ToString();
            txtVoucherInfo.Text = r[22].ToString();
            txtSno.Text = r[23].ToString();
            // An empty origin becomes "1".
            Item_orgin = r[24].ToString();
            if (Item_orgin == string.Empty) Item_orgin = "1";
            cashPay = r[25].ToString();
            CashRet = r[26].ToString();
            CashDes = r[27].ToString();
            btnCrn.Text = r[28].ToString();
            txtCrnEq.Text = r[29].ToString();
            chkChecked.Checked = Convert.ToBoolean(r[31]);
            txtCostCenterID.Text = r[32].ToString();
            txtCostCenterName.Text = r[33].ToString();
            // The English label and the colour follow the stored status: green for posted, yellow
            // for anything else.
            lblPostEn.Text = lblPost.Text == "مرحل" ? "Posted" : "Not Posted";
            lblPost.BackColor = lblPost.Text == "مرحل" ? Color.LightGreen : Color.Yellow;
            // The attachment panel follows the shown document only while it is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Decimal_Point on the additional-costs grid.
        /// </summary>
        private void Decimal_Point1(int cell, int col)
        {
            dataGridView1.EndEdit();
            decimal temp;
            // The text in the chosen Point_DT column becomes the fraction part of the format after
            // "#,0.". Example: "00" gives "{0:#,0.00}", so 1234.5 shows as 1,234.50. A cell that
            // does not parse is left as it is.
            if (decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out temp))
                dataGridView1.CurrentRow.Cells[cell].Value = string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", temp);
        }

        /// <summary>
        /// chk_numiric on the additional-costs grid.
        /// </summary>
        private void chk_numiric1(int cell)
        {
            dataGridView1.EndEdit();
            decimal v;
            // Any text that does not parse as a decimal empties the cell.
            if (!decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out v))
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// The invoice's zero-rated total so far (the lines whose item is zero-rated), saved with the
        /// header as TaxZeroAmt.
        /// </summary>
        private void cal_taxZero(double total, string prdID)
        {
            // Only the total passed in is kept; it replaces the previous value rather than adding
            // to it.
            TaxZeroAmt = total;
        }

        /// <summary>
        /// The account searches of the options page: cash, purchases and discount accounts, saved
        /// with the book's options (as btnSearch4 does for the rounding discount).
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e) { search_acc(txtCashID, txtCashName); }
        private void btnSearch2_Click(object sender, EventArgs e) { search_acc(txtSalesID, txtSalesName); }
        private void btnSearch3_Click(object sender, EventArgs e) { search_acc(txtDescounID, txtDescounName); }
        /// <summary>
        /// Opens the account search in mode 1, starting from the current id when there is one. A
        /// chosen row fills the id from column 0 and the name from column 1, and errors are
        /// swallowed.
        /// </summary>
        void search_acc(TextBox id, TextBox name)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (id.Text != string.Empty)
                    ALTENIX.Properties.Settings.Default.AccID = id.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    id.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    name.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            }
            // The book's options and accounts are saved after every search, including a cancelled
            // one, so all other options on the page are written too.
            set_optons();
        }
    }
}
