/*
 * Manages a journal-voucher form: it loads a book's entries, moves between them, opens an entry
 * for editing, recalculates line amounts and totals, posts balanced entries, and warns about
 * repeated accounts. load picks the book (from the book dialog, the first configured book, or a
 * fixed book "1" in the simplified edition), checks its password, fills dt with the book's entries
 * and sets position. btnBack_Click and btnNext_Click move position and txtPosition together, then
 * reload the shown entry through get_last_ent_no and get_last_ent_deteles. btnEdit_Click runs
 * permission, reservation and status checks before enable_btn reserves the document and switches
 * the form to edit layout. call_balance reads the shared edit flag and Point_DT to derive cell
 * values and totals, and post_entry depends on its zero-balance result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.PL;
using BarcodeLib;
using System.Linq;

namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    {  
        /// <summary>
        /// Prepares the form for the current book: permissions, price list, book choice, password
        /// check, entry list and navigation buttons. Every failure path disables the action buttons
        /// and returns early, and an empty book also returns before any entry is loaded.
        /// </summary>
        private  void load()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the current user's row also gates editing checked vouchers in
            // btnEdit_Click, so without it the chkChecked box stays locked here.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;

            // Display and value both use PriceName, so the combo's SelectedValue is the price name
            // itself and not an id.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            // Point_DT is shared by every formatting step in call_balance, which reads its row 0,
            // column 18 as the decimal part of the number format, so it must be loaded before any
            // balance is computed.
            Point_DT = gen.get_owner();

            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            if (!gen.IsSimpyfiedEddition())
            {
                // The book dialog is shown either when the first book from get_books("1") has an
                // empty column 1, or when owner column 8 is "True" for a new, unsaved entry (mode
                // 0 with no document number).
                if (book.get_books("1").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
                {
                    // show book info
                    frmEntBook.get_EntBook.ShowDialog();

                    // A select value of 1 means a book was chosen. The selected row's cells 0, 1
                    // and 2 fill the book number, label and start number, and cell 0 is copied
                    // into txtBookName.
                    if (frmEntBook.get_EntBook.select == 1)
                    {
                        // If the dialog's grid has no current row, reading CurrentRow throws, and
                        // the catch treats that the same as choosing no book.
                        try
                        {
                            txtBook.Text = "دفتر :" + frmEntBook.get_EntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text = txtBook.Text + " - " + frmEntBook.get_EntBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmEntBook.get_EntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmEntBook.get_EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmEntBook.get_EntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            this.btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            this.btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;
                                
                            get_last_ent_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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

                    // A select value of 0 means the dialog closed without a choice. The form then
                    // stays open with its actions disabled, and load stops before any password or
                    // entry loading.
                    if (frmEntBook.get_EntBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                    // In mode 0 the form takes its book from the first row of get_books("1").
                    // Otherwise txtBookNo and txtBookName are assumed to be filled already, and
                    // only the label is rebuilt from them.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("1").Rows[0][0].ToString();
                        txtBook.Text = txtBook.Text + " - " + book.get_books("1").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("1").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("1").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("1").Rows[0][1].ToString();
                    }
                    else
                    {
                        // With txtBookNo "3" and txtBookName "Sales", this gives the book prefix
                        // followed by "3 - Sales".
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    }
                    read_option();
                }
            }
            else
            {
                // The simplified edition always works in book 1, so the controls for choosing
                // books and generating vouchers are hidden.
                txtBook.Text = "1";
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";

                btnBook.Visible = false;
                btnGenEntryRec.Visible = false;
                btnGenVocher.Visible = false;
                read_option();
            }

            // The form closes when BookPasswordRequr returns false for this book. The close only
            // takes effect after load returns, which is why the else branch holds the rest of the
            // setup.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Ent"))
            {
                this.Close();
            }
            else
            {
                // dt holds one row per entry of the book. position indexes into it from 0, while
                // txtPosition shows that index plus 1.
                dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));

                if (mode == 0)
                {
                    // For a new entry the form jumps to the last one. With 5 rows, position
                    // becomes 4 and txtPosition shows "5". With 0 rows, position becomes -1 and
                    // txtPosition shows "0".
                    position = this.dt.Rows.Count - 1;
                    txtPosition.Text = Convert.ToString(position + 1);
                }

                // An empty book would show "0". The display is raised to "1" while position stays
                // -1, and the empty-book branch below then returns.
                if (txtPosition.Text == "0")
                    txtPosition.Text = "1";

                // Next and Last are enabled only when the shown entry is not the last one. With 5
                // rows and txtPosition "5", 5 < 5 is false, so they stay as they were.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                // Back and First are enabled whenever the shown entry is after the first, for
                // example txtPosition "5".
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // Any entry in the book enables the document actions. Otherwise they are disabled
                // and load returns without loading an entry.
                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnExportToExel.Enabled = true;
                    this.btnAccStatment.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                    this.btnAccStatment.Enabled = false;
                    btnAddAttach.Enabled = false;
                    return;
                }

                // The cursor is set again because the password dialog above may have reset it.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                get_last_ent_no();
                get_last_ent_deteles();
                resize_dgv(DGV_voucher);
                auto_size_col(DGV_voucher, 0);
            }
        }
        /// <summary>
        /// Moves one entry back. It relies on position and txtPosition being in step, and any
        /// exception is swallowed, so a failed reload leaves the counters already changed.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // position is decremented first. The check below then compares the old displayed
                // number with the new index.
                position--;

                // Going from position 4 to 3 while txtPosition is still "5" gives 5 <= 5, so Next
                // and Last are re-enabled after leaving the last entry.
                if ((Convert.ToInt32(txtPosition.Text)) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                // At index 0 there is nothing earlier, so Back and First are turned off.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                // txtPosition must be updated before get_last_ent_no runs, which presumably reads
                // the displayed position to pick the entry.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_ent_no();
                get_last_ent_deteles();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves one entry forward. It resets mode to 0 and advances both position and the
        /// displayed number by one.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {          
                try
                {
                    mode = 0;
                    position++;
                    
                    // The displayed number is raised on its own rather than recomputed from
                    // position, so the two stay in step only if they started that way.
                    txtPosition.Text = Convert.ToString(Convert.ToInt32(txtPosition.Text)+1);

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // With 5 rows, Next and Last switch off once position reaches 4, the final
                    // index.
                    if (position >= (this.dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    // This second test uses the displayed number. It covers the case where
                    // txtPosition is already past the row count, for example after an empty book
                    // forced it to "1".
                    if (Convert.ToInt32(txtPosition.Text) > this.dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    get_last_ent_no();
                    get_last_ent_deteles();
                }
                catch
                {
                }            
        }
        /// <summary>
        /// Switches the form from browsing to editing. It reserves the document for this machine,
        /// turns off navigation, printing and document-level actions, and turns on the line-editing
        /// tools.
        /// </summary>
        private void enable_btn() 
        {//تفعيل واعداد وتنشيط الأدوات
            if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;

            Gen b = new Gen();
            // update_all_balance runs before any editing starts, each time a document is opened
            // for edit.
            b.update_all_balance();

            dtpDate.Focus();                  
            txtSno.Enabled = true;
            lblRes.Visible = true;            
            // The label shows the machine name, and DocRes records the reservation under
            // txtLastIntID for "Ent" documents. btnEdit_Click reads this record back through
            // ChkDocRes to refuse editing on other machines.
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            b.DocRes(this.txtLastIntID.Text, "Ent", true);

            this.btnCellCopy.Enabled = true;
            btnFreez.Enabled = false;
            btnDeleteAll.Enabled = false;
            this.btnInsertTax.Enabled = true;
            this.btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            this.btnPrint.Enabled = false;
            this.btnReturnAmount.Enabled = true;
            this.btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            this.dtpDate.Enabled = true;
            this.btnSave.Enabled = true;
            this.btnEdit.Enabled = false;
            this.btnNew.Enabled = false;
            this.btnBook.Enabled = false;
            this.btnDelete.Enabled = false;
            this.txtCloseBalance.Enabled = true;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            this.btnNext.Enabled = false;
            this.btnBack.Enabled = false;
            this.txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            this.BackColor = System.Drawing.Color.White;
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage3.BackColor = System.Drawing.Color.White;
            DGV_voucher.BackgroundColor = System.Drawing.Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnInsertOp.Enabled = false;
            btnGenVocher.Enabled = true;
        }
        /// <summary>
        /// Opens the current entry for editing only after passing a fixed sequence of checks:
        /// command permission, e-invoice state, read-only user, reservation by another machine,
        /// checked-voucher rights, then the frozen and posted states.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // UserCmdMsg returning true blocks the command. Presumably it shows its own message,
            // since nothing else is shown here.
            if (gen.UserCmdMsg("1", 3))
                return;

            // A true result from Einvoice.EnableEdit for the current post status blocks editing.
            if (Einvoice.EnableEdit(lblPost.Text))
                return;

            // Column 4 of the user's row being true marks a read-only user, as the English part of
            // the message states.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Any reservation row for this document blocks editing. Column 0 of that row holds the
            // reserving machine name that appears in the message.
            if (gen.ChkDocRes(this.txtLastIntID.Text, "Ent").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(this.txtLastIntID.Text, "Ent").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            
            // A checked voucher can be edited only by users whose column 6 flag is true, the same
            // flag that decides whether chkChecked is enabled in load.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // The frozen status text blocks editing outright, with no way to unfreeze it here.
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // A posted entry must be unposted before it can be edited. The user is told of the
            // status, then asked to confirm unposting.
            if (this.lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();

                // Unposting also needs column 3 of the user's row to be true. This is checked
                // after the confirmation dialog, so the dialog is shown even to users who will
                // then be refused.
                if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }


                // On confirmation, both the header and the detail lines are set to the unposted
                // text and the label turns yellow, and editing goes on. Any other choice ends the
                // edit attempt.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    acc.post_ent_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                }
                else
                    return;
            }

            // An empty grid is given 10 blank rows in dt1 so that lines can be typed in.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int a = 0; a < 10; a++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }

            // dt is reloaded so that navigation counts reflect the current book state once editing
            // ends.
            dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            // edit = 1 must be set before enable_btn and write, and it is what makes call_balance
            // derive amounts from columns 27 to 29.
            edit = 1;
            enable_btn();
            write();
        }    
        /// <summary>
        /// Recalculates the grid and returns debit total minus credit total, rounded to 2 places. A
        /// return of 0 is what post_entry takes as balanced. Each step swallows its own errors, so
        /// bad cell text is treated as skipped rather than stopping the calculation.
        /// </summary>
        private double call_balance()
        {
            double debit = 0;
            double credit = 0;
            double debit1 = 0;
            double credit1 = 0;
            double balance = 0;
            double balance1 = 0;
            decimal pay = 0;
            chk_numiric(17);
            // The grid's final row is blanked and is also left out of the summing loop below.
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[1].Value = "";
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[2].Value = "";

            // In edit mode the current row's debit (cell 1) or credit (cell 2) is derived as a
            // rate times an amount. For example, cell 28 = 100 and cell 27 = 3.5 give a debit of
            // 350.
            if (edit == 1)
            {
                try
                {
                    // The number format is built from Point_DT: if row 0, column 18 held "00", 350
                    // would be written as "350.00", and 1234.5 as "1,234.50".
                    if (DGV_voucher.CurrentRow.Cells[28].Value.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[27].Value.ToString() != string.Empty)
                    {
                        DGV_voucher.CurrentRow.Cells[1].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[28].Value.ToString()) * Convert.ToDouble(DGV_voucher.CurrentRow.Cells[27].Value.ToString());
                        DGV_voucher.CurrentRow.Cells[2].Value = "";
                        DGV_voucher.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(DGV_voucher.CurrentRow.Cells[1].Value.ToString())));
                        Decimal_Point(28, 18);
                    }
                    // This runs after the debit step. If both cell 28 and cell 29 are filled, the
                    // credit wins and cell 1 is cleared.
                    if (DGV_voucher.CurrentRow.Cells[29].Value.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[27].Value.ToString() != string.Empty)
                    {
                        DGV_voucher.CurrentRow.Cells[2].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[29].Value.ToString()) * Convert.ToDouble(DGV_voucher.CurrentRow.Cells[27].Value.ToString());
                        DGV_voucher.CurrentRow.Cells[1].Value = "";
                        DGV_voucher.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(DGV_voucher.CurrentRow.Cells[2].Value.ToString())));
                        Decimal_Point(29, 18);
                    }
                }
                catch
                { }
            }


            // When the user is editing cell 17 and cell 13 is non-zero, cell 16 is recalculated as
            // cell 17 ÷ cell 13. For example, 100 ÷ 4 gives 25.
            if (DGV_voucher.CurrentRow.Cells[17].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[13].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 17 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[13].FormattedValue.ToString()) != 0)
            {
                DGV_voucher.CurrentRow.Cells[16].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[13].FormattedValue.ToString());
                DGV_voucher.CurrentRow.Cells[16].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[16].Value.ToString())));
            }

            // Sums debit (1), credit (2) and the second pair of columns (28 and 29) across every
            // row except the last, and rewrites cell 17 on each row.
            for (int a = 0; a < DGV_voucher.Rows.Count - 1; a++)
            {
                try
                {
                    if (DGV_voucher.Rows[a].Cells[1].FormattedValue.ToString() != string.Empty)
                        debit = debit + Convert.ToDouble(DGV_voucher.Rows[a].Cells[1].FormattedValue.ToString());
                    if (DGV_voucher.Rows[a].Cells[2].FormattedValue.ToString() != string.Empty)
                        credit = credit + Convert.ToDouble(DGV_voucher.Rows[a].Cells[2].FormattedValue.ToString());
                    if (DGV_voucher.Rows[a].Cells[28].FormattedValue.ToString() != string.Empty)
                        debit1 = debit1 + Convert.ToDouble(DGV_voucher.Rows[a].Cells[28].FormattedValue.ToString());
                    if (DGV_voucher.Rows[a].Cells[29].FormattedValue.ToString() != string.Empty)
                        credit1 = credit1 + Convert.ToDouble(DGV_voucher.Rows[a].Cells[29].FormattedValue.ToString());

                    if (DGV_voucher.Rows[a].Cells[13].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[a].Cells[16].FormattedValue.ToString() != string.Empty)
                    {
                        // Cell 17 becomes cell 13 × cell 16, for example 4 × 25 = 100, or an empty
                        // string when either input is empty.
                        DGV_voucher.Rows[a].Cells[17].Value = Convert.ToDouble(DGV_voucher.Rows[a].Cells[13].FormattedValue.ToString()) * Convert.ToDouble(DGV_voucher.Rows[a].Cells[16].FormattedValue.ToString());
                        DGV_voucher.Rows[a].Cells[17].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[a].Cells[17].Value.ToString())));
                    }
                    else
                        DGV_voucher.Rows[a].Cells[17].Value = "";
                }
                catch { }
            }
            // The totals are first written unformatted and then reparsed to apply the Point_DT
            // format.
            this.txtCreditTotal.Text = credit.ToString();
            this.txtDebitTotal.Text = debit.ToString();
            txtCreditTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtCreditTotal.Text)));
            txtDebitTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtDebitTotal.Text)));

            // balance uses cells 1 and 2, and balance1 uses cells 28 and 29. Both are shown
            // rounded to 3 places, while the returned value is rounded to 2.
            balance = debit - credit;
            balance1 = debit1 - credit1;
            this.txtBalance.Text = Math.Round(balance, 3).ToString();
            this.txtBalance1.Text = Math.Round(balance1, 3).ToString();

            try
            {
                // When the current row has a cell 17 value, it moves into debit or credit after
                // subtracting the paid amount in cell 24. For example, 100 − 30 = 70 gives a debit
                // of 70, and 100 − 130 gives a credit of 30.
                if (DGV_voucher.CurrentRow.Cells[17].Value.ToString() != string.Empty)
                {
                    if (DGV_voucher.CurrentRow.Cells[24].FormattedValue.ToString() != string.Empty)
                        pay = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[24].FormattedValue.ToString());

                    // A difference of exactly 0 matches neither branch, so cells 1 and 2 keep
                    // their values.
                    if ((Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString()) - pay) < 0)
                    {
                        DGV_voucher.CurrentRow.Cells[2].Value = ((Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString()) - pay) * -1).ToString();
                        DGV_voucher.CurrentRow.Cells[1].Value = "";
                    }

                    if ((Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString()) - pay) > 0)
                    {
                        DGV_voucher.CurrentRow.Cells[1].Value = (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[17].Value.ToString()) - pay);
                        DGV_voucher.CurrentRow.Cells[2].Value = "";
                    }
                }
            }
            catch { }

            // These cells are written after the totals were summed, so the totals only include
            // them on the next call.
            balance = System.Math.Round(balance, 2);
            return balance;
        }
        /// <summary>
        /// Offers to post the current entry when it balances and both totals are other than the
        /// text "0". An unbalanced entry returns without any dialog or status change.
        /// </summary>
        private void post_entry()
        {
            call_balance();
            // The first call writes the derived cells, and the second call sums them, so its
            // result covers the current row's values.
            if (call_balance()== 0 && txtDebitTotal.Text != "0" && txtCreditTotal.Text != "0")
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "ترحيل سند القيد رقم " + txtEntNo.Text;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // A result of 1 from chk_date_validate stops posting and leaves the status
                    // unchanged.
                    if (this.chk_date_validate() == 1)
                        return;

                    acc.post_ent_no(Convert.ToString(this.txtDoc.Text), "مرحل");
                    acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "مرحل");
                    lblPost.Text = "مرحل";
                    lblPost.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    // Declining actively marks the header and the lines as unposted and turns the
                    // label yellow, even if the entry was already unposted.
                    acc.post_ent_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                    return;
                }
            }
        }
        /// <summary>
        /// Warns about rows that share the same displayed value in column colIndex. ContWarnning is
        /// shared state: once set to 1 it silences all later warnings, and nothing here resets it.
        /// </summary>
        private void chk_table_duplicate(int colIndex)
        {
            // The rows are reversed before grouping, so within a group the warnings report higher
            // row numbers first. Each row in a group of two or more is returned, so 3 matching
            // rows produce up to 3 warnings.
            var duplicates = DGV_voucher.Rows.OfType<DataGridViewRow>().Reverse().Skip(0).GroupBy(row => row.Cells[colIndex].FormattedValue.ToString()).Where(g => g.Count() > 1).SelectMany(r => r.ToList());
            foreach (DataGridViewRow s in duplicates)
            {
                // Blank cells also group together, but they are skipped so that empty lines are
                // never reported as duplicates.
                if (s.Cells[colIndex].FormattedValue.ToString().Trim() != string.Empty)
                {
                    if (ContWarnning == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " الحساب  " + s.Cells[colIndex].FormattedValue.ToString().Trim() + " مكرر في السطر " + (s.Cells[colIndex].RowIndex + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن الحسابات المكررة ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // Any answer other than 1 in the follow-up dialog sets ContWarnning, which
                        // stops the remaining warnings in this call and in later calls.
                        if (frmTowBtn.get_TowBtn.select != 1)                    
                            ContWarnning = 1;                    
                    }
                }
            }
      

        }
    }
}
