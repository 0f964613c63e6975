/*
 * Loads an inventory settlement book into the form, moves between its saved documents, switches
 * the form between editing and viewing, creates new documents and writes their accounting lines.
 * load1 picks a book, either from a book-selection dialog or from the stored default, then fills
 * dt with every document of that book and sets the record pointer and navigation buttons. The
 * navigation handlers change the zero-based field position, show it one-based in txtPosition, and
 * then call get_last_pruch_no and get_last_pruch_deteles to display that row. enable_btn and
 * Disable_btn switch the controls between edit and view states, and also reserve or release the
 * current document through gen.DocRes. btnEdit_Click and btnNew_Click both end in enable_btn, and
 * save_cont_acc writes paired account lines for the loaded document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prepares the form when it opens. It resolves which book is used, asks for the book
        /// password, loads the book's documents into dt and places the pointer. When the book has
        /// no documents it returns before any row is loaded.
        /// </summary>
        private void load1()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Reads a flag column from the current user's permission row. When that flag is false,
            // the checked box cannot be changed. btnEdit_Click tests the same column before it
            // lets a checked document be edited.
            if (!System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // The && binds tighter than ||, so an empty name column in the stored book always
            // opens the dialog. The owner setting opens it only in mode 0 and only while no
            // document code is loaded.
            if (book.get_books("26").Rows[0][1].ToString() == string.Empty || set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty)
            {
                // The dialog is modal, so the code below runs only after it closes. Its select
                // field tells whether a book was chosen (1) or not (0).
                frmInventorySettlementBook.get_InventorySettlementBook.ShowDialog();
                if (frmInventorySettlementBook.get_InventorySettlementBook.select == 1)
                {


                    // Reading CurrentRow throws when the dialog grid has no current row. The catch
                    // then shows the "no book" message, disables the document buttons and stops
                    // loading.
                    try
                    {
                        txtBook.Text = "دفتر :" + frmInventorySettlementBook.get_InventorySettlementBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBook.Text += " - " + frmInventorySettlementBook.get_InventorySettlementBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        txtBookNo.Text = frmInventorySettlementBook.get_InventorySettlementBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtStartNo.Text = frmInventorySettlementBook.get_InventorySettlementBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        this.txtBookName.Text = frmInventorySettlementBook.get_InventorySettlementBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        this.btnNew.Enabled = true;
                        this.btnPrint.Enabled = true;
                        this.btnDuplicatVocher.Enabled = true;
                        this.btnAddAttach.Enabled = true;
                        get_last_pruch_deteles();
                        resize_dgv(DGV_voucher);
                        read_option();
                        read_col_option();
                    }
                    catch
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }
                }
                // A select of 0 means the dialog closed without a choice. The method returns here,
                // so dt and the navigation buttons are left untouched.
                if (frmInventorySettlementBook.get_InventorySettlementBook.select == 0)
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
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
                // In mode 0 the first row returned for the book is used. In other modes txtBookNo
                // and txtBookName are expected to be filled already, and only the caption is
                // rebuilt from them.
                if (mode == 0)
                {
                    txtBook.Text = "دفتر :" + book.get_books("26").Rows[0][0].ToString();
                    txtBook.Text += " - " + book.get_books("26").Rows[0][1].ToString();
                    txtBookNo.Text = book.get_books("26").Rows[0][0].ToString();
                    txtStartNo.Text = book.get_books("26").Rows[0][2].ToString();
                    txtBookName.Text = book.get_books("26").Rows[0][1].ToString();
                }
                else
                {
                    txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                }
                read_option();
            }

            // If the book password check fails, the form closes, and the return stops the rest of
            // loading on the closing form.
            if (!gen.BookPasswordRequr(this.txtBookNo.Text, "StockAdj"))
            { this.Close(); return; }

            // dt holds every document of the book. A row's index in dt is the value that position
            // refers to.
            dt = acc.get_last_InventorySettlement(System.Convert.ToInt32(txtBookNo.Text));

            // In mode 0 the pointer starts at the newest document. For example, 5 rows give
            // position 4 and the text "5".
            if (mode == 0) {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            // With no documents, position becomes -1 and the text would read "0", so it is shown
            // as "1" instead.
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (System.Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            // Edit, delete, print, duplicate, export, statement and attach are usable only when
            // the book has at least one document. The empty case returns before any row is loaded.
            if (dt.Rows.Count > 0)
            {
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnDuplicatVocher.Enabled = true;
                this.btnExportToExel.Enabled = true;
                this.btnAccStatment.Enabled = true;
                this.btnAddAttach.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnPrint.Enabled = false;
                this.btnDuplicatVocher.Enabled = false;
                this.btnExportToExel.Enabled = false;
                this.btnAccStatment.Enabled = false;
                this.btnAddAttach.Enabled = false;
                return;
            }

            // Shows the document at position and its detail lines, then sizes the grid and applies
            // the column options.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
            read_col_option();
        }

        /// <summary>
        /// Jumps to the first document. Exceptions during loading are swallowed, which leaves the
        /// controls as they were.
        /// </summary>
        private void btnfirstest_Click(object sender, System.EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = System.Convert.ToInt32(position + 1).ToString();

                // Here position is 0 and the text is "1", so the test 1 > 2 is false. Next and
                // Last are therefore enabled whatever the count is.
                if (!(System.Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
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
        /// Steps back one document. position is decremented first, while txtPosition still holds
        /// the old one-based number.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                position -= 1;
                // The old text equals the new position + 2. For example, going back from document
                // 3 gives position 1 and the text "3", so 3 > 3 is false and Next/Last are
                // enabled.
                if (!(System.Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // The text is updated only after the button checks, because those checks rely on
                // the old value.
                txtPosition.Text = System.Convert.ToInt32(position + 1).ToString();
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user type a record number, prefilled with the current one. The typed value is
        /// clamped to the range 1..dt.Rows.Count before it becomes position.
        /// </summary>
        private void txtPosition_Click(object sender, System.EventArgs e)
        {
            getRec.lblText.Text = ("الذهاب الى السجل رقم");
            getRec.lblText.BackColor = SystemColors.ButtonFace;
            getRec.lblText.ForeColor = Color.Black;
            getRec.txt.Text = txtPosition.Text;

            getRec.ShowDialog();

            // select 0 means the dialog was cancelled, and position stays unchanged.
            if (getRec.select == 0) return;
            txtPosition.Text = getRec.txt.Text;

            try
            {
                // Any value of 1 or less, such as 0 or -4, is replaced by "1" and disables
                // Back/First. Text that is not a number makes Convert throw, which the empty catch
                // absorbs without moving position.
                if (!(System.Convert.ToInt32(txtPosition.Text) > 1))
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // Values at or above the count are clamped to the last document. For example, 12
                // with 8 rows becomes "8", and Next/Last are disabled.
                if (!(System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (System.Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // position is derived from the clamped text, so "8" gives index 7.
                position = System.Convert.ToInt32(txtPosition.Text) - 1;
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps forward one document and resets mode to 0.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                // The shown number is increased from its own text, not recomputed from position.
                // The two therefore stay in step only if they matched before.
                txtPosition.Text = (System.Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Once position reaches the last index (count - 1), Next and Last are disabled.
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (System.Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the newest document. For example, 8 rows give position 7 and the text "8".
        /// </summary>
        private void btnLastest_Click(object sender, System.EventArgs e)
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
                // After this assignment position equals count - 1, so this test is true whenever
                // the assignment succeeded.
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
                if (System.Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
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
        /// Hands the current voucher grid and the form title to a fresh export dialog, which runs
        /// modally.
        /// </summary>
        private void btnExportToExel_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ALTENIX.PL.frmExportToExel exel = new ALTENIX.PL.frmExportToExel();
            exel.dgv = this.DGV_voucher;
            exel.titl = this.Text;

            exel.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, System.EventArgs e)
        {
            // Opens the import menu beside the button. Both the x and the y offset use the
            // button's Width.
            contextMenuImprtExel.Show(this.btnEmportFromExel, new Point(this.btnEmportFromExel.Width, this.btnEmportFromExel.Width));
        }

        /// <summary>
        /// Puts the current document into edit mode after a chain of guards, and each failed guard
        /// returns. The guards are the command check, the e-invoice check, read-only users, checked
        /// documents without the right flag, reservation by another machine, and frozen status. A
        /// posted document can be unposted first.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // A true result from UserCmdMsg means the command is refused for this user.
            if (gen.UserCmdMsg("31", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            // A true value in this column of the user's permission row marks the user as
            // read-only. Such users get an error and no edit.
            if (System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (!System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // Rows returned here mean another session holds the document. The first cell of the
            // reservation row is shown in the message, and enable_btn writes such a reservation
            // with this machine's name.
            if (gen.ChkDocRes(txtLastIntID.Text, "InventorySettlement").Rows.Count > 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "InventorySettlement").Rows[0][0].ToString();
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            else if (lblPost.Text == "مرحل")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();

                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    // Unposting needs the flag in column 3 of the user's row.
                    if (!System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        return;
                    }

                    // Resets the status text on the document's entries, its header and both detail
                    // groups ("0" and "1"). After that, execution falls through into edit mode
                    // with a yellow "unposted" label.
                    acc.post_ent_deteles(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_InventorySettlement(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", "1");

                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                }
                else return;
            }
            // An empty grid gets ten blank rows in dt1 so that lines can be typed straight away.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int c = 0; c < 10; c++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            // dt is refetched so that position refers to current data, then edit is set before the
            // controls are switched and write runs.
            dt = acc.get_last_InventorySettlement(System.Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher); row_num(DGV_voucher);
            edit = 1; enable_btn(); write();
        }

        /// <summary>
        /// Switches the form into edit state. It selects the first tab, recalculates all balances,
        /// and reserves the document under this machine's name so that btnEdit_Click elsewhere
        /// reports it as held.
        /// </summary>
        private void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            this.txtVoucherInfo.Enabled = true;
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            gen.DocRes(txtLastIntID.Text, "InventorySettlement", true);
            btnStor.Enabled = true;
            btnFreez.Enabled = false;
            btnAddGroup.Enabled = true;
            btnDeleteAll.Enabled = false;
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
            // Navigation and the record box are disabled while editing, so position cannot change
            // under unsaved data.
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
            // A white background visibly marks edit state, and Disable_btn restores ButtonFace.
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            DGV_voucher.BackgroundColor = Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            chkTax1.Enabled = true;
            chkTax2.Enabled = true;
            chkTax3.Enabled = true;
            chkTax4.Enabled = true;
            chkTax5.Enabled = true;
            btnOrgin.Enabled = true;
            btnRePricing.Enabled = true;
            btnSearchCost.Enabled = true;
            txtCostCenterID.Enabled = true;
            btnSelectDate.Enabled = true;
        }

        /// <summary>
        /// Returns the form to view state. It recalculates balances, releases the reservation made
        /// by enable_btn, and turns editing controls off while enabling save-free actions such as
        /// new, edit, delete, print and posting.
        /// </summary>
        private void Disable_btn()
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            this.txtVoucherInfo.Enabled = false;
            lblRes.Visible = false;
            lblQtyStock.Visible = false;
            // Passing false releases the document, so other machines no longer get the "reserved"
            // message for it.
            gen.DocRes(txtLastIntID.Text, "InventorySettlement", false);
            btnFreez.Enabled = true;
            btnAddGroup.Enabled = false;
            btnDeleteAll.Enabled = true;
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
            btnStor.Enabled = false;
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            chkTax1.Enabled = false;
            chkTax2.Enabled = false;
            chkTax3.Enabled = false;
            chkTax4.Enabled = false;
            chkTax5.Enabled = false;
            btnOrgin.Enabled = false;
            btnRePricing.Enabled = false;
            btnSearchCost.Enabled = false;
            txtCostCenterID.Enabled = false;
            btnSelectDate.Enabled = false;
        }

        /// <summary>
        /// Creates a new document in the current book and opens it for editing. The header row is
        /// inserted before the grid is built, and it is updated again at the end with the tax and
        /// total values.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // The same guards as editing apply. A refused command, a read-only user or an empty
            // document name stops creation before anything is written.
            if (gen.UserCmdMsg("31", 2)) return;
            if (System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                // check allow dtpDate
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = System.DateTime.Now;
                // The new document is marked unprinted and unposted before its header is inserted,
                // and the header stores this status text.
                edit = 1;
                printed = false;
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = System.Drawing.Color.Yellow;

                // Takes a new internal ID for the document. Detail lines are later read by this
                // value and the reservation is keyed on it.
                txtLastIntID.Text = acc.get_last_InventorySettlement_ID().Rows[0][0].ToString();
                // A next number of 1 is read as the book's first document, so the book's start
                // number is used instead. For example, if the start is 100 and the query returns
                // 1, the number is 100; if it returns 57, the number is 57.
                if (!(System.Convert.ToInt32(acc.get_InventorySettlementNo_no(System.Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1))
                    txtEntNo.Text = acc.get_InventorySettlementNo_no(System.Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtEntNo.Text = txtStartNo.Text;

                // When the e-invoice setting requires numbering from one, its own serial replaces
                // the book-based number.
                if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

                // The document code joins the document name, the book number, "/" and the number.
                // For example, "ST", book 3 and number 57 give "ST3/57".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                acc.add_InventorySettlement_no(System.Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, System.Convert.ToInt32(txtBookNo.Text), "no", System.Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                txtRemarks.Clear();
                txtVoucherInfo.Clear();
                btnStor.Text = "";

                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
                // Clearing rows or columns can throw while the grid is data-bound. Such errors are
                // ignored because the DataSource is dropped next and a new table is bound.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch
                {
                }

                DGV_voucher.DataSource = null;
                // dt is refetched so that it includes the just-inserted header. Its row count then
                // gives the new document's one-based position.
                dt = acc.get_last_InventorySettlement(System.Convert.ToInt32(txtBookNo.Text));
                dt1 = acc.get_last_InventorySettlement_deteles(txtLastIntID.Text);
                // The new document's detail table gets ten empty rows for entry, as in editing.
                for (int c = 0; c < 10; c++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                resize_dgv(DGV_voucher); row_num(DGV_voucher);
                write();

                try
                {
                    // If dt could not be read, the position falls back to "1".
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                this.call_balance();
                enable_btn();

                // Rewrites the header with the remarks, voucher info, store text, the five tax
                // flags and values, the tax total and Item_orgin, which were cleared or
                // recalculated above.
                acc.update_InventorySettlement_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, "1", txtVoucherInfo.Text, btnStor.Text, this.chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString(), Item_orgin);
                // When the attachment tab is visible, it is pointed at the new document code.
                if (this.tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = this.txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        /// <summary>
        /// Writes the accounting pairs for the current document. Each pair posts the same amount to
        /// two accounts in opposite amount arguments. Each call passes a line code and the other
        /// account of the pair as its last argument.
        /// </summary>
        private void save_cont_acc()
        {

            string ntry = txtVoucherInfo.Text;
            // With no voucher info, a fixed narration is used for every line.
            if (ntry == string.Empty) ntry = "تـ/جردية";



            // A positive increase amount posts a pair only when both accounts are set. txtAccID1
            // takes the amount in the first amount argument, and txtAccID in the second.
            if (System.Convert.ToDecimal(this.txtposAmt.Text) > 0 && txtAccID.Text != string.Empty && txtAccID1.Text != string.Empty)
            {
                acc.update_InventorySettlement_acc(txtAccID1.Text, this.txtposAmt.Text, "0", this.txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "3", txtAccID.Text);
                acc.update_InventorySettlement_acc(txtAccID.Text, "0", this.txtposAmt.Text, this.txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "4", txtAccID1.Text);
            }
            // Sub qty
            if (DebitGoods != string.Empty && txtAccIDGoods.Text != string.Empty && Convert.ToDouble(this.txtNegAmt.Text) > 0)
            {
                acc.update_InventorySettlement_acc(DebitGoods, this.txtNegAmt.Text, "0", this.txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "20", txtAccIDGoods.Text);
                acc.update_InventorySettlement_acc(txtAccIDGoods.Text, "0", this.txtNegAmt.Text, this.txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "21", DebitGoods);
            }
            ///Tax////
            if (Convert.ToDouble(lblTax1Value.Text) > 0)
            {
                acc.update_InventorySettlement_acc(taxID1, "0", lblTax1Value.Text, txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, lblTax1Value.Text, "0", txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "10", taxID1);
            }
            // A negative tax swaps the sides and removes the sign, so stored amounts stay
            // positive. For example, -15.5 becomes "15.5" in the tax account's first slot, while
            // the counter line takes code 11 instead of 10.
            if (Convert.ToDouble(lblTax1Value.Text) < 0)
            {
                acc.update_InventorySettlement_acc(taxID1, (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, "0", (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "11", taxID1);
            }
            // Tax 2 follows the same rule with codes 6 and 12/13.
            if (Convert.ToDouble(lblTax2Value.Text) > 0)
            {
                acc.update_InventorySettlement_acc(taxID2, "0", lblTax2Value.Text, txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, lblTax2Value.Text, "0", txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "12", taxID2);
            }
            if (Convert.ToDouble(lblTax2Value.Text) < 0)
            {
                acc.update_InventorySettlement_acc(taxID2, (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, "0", (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "13", taxID2);
            }
            // Tax 3 uses codes 7 and 14/15.
            if (Convert.ToDouble(lblTax3Value.Text) > 0)
            {
                acc.update_InventorySettlement_acc(taxID3, "0", lblTax3Value.Text, txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, lblTax3Value.Text, "0", txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "14", taxID3);
            }
            if (Convert.ToDouble(lblTax3Value.Text) < 0)
            {
                acc.update_InventorySettlement_acc(taxID3, (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, "0", (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "15", taxID3);
            }
            // Tax 4 uses codes 8 and 16/17.
            if (Convert.ToDouble(lblTax4Value.Text) > 0)
            {
                acc.update_InventorySettlement_acc(taxID4, "0", lblTax4Value.Text, txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, lblTax4Value.Text, "0", txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "16", taxID4);
            }
            if (Convert.ToDouble(lblTax4Value.Text) < 0)
            {
                acc.update_InventorySettlement_acc(taxID4, (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, "0", (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "17", taxID4);
            }
            // Tax 5 uses codes 9 and 18/19. Every tax pair takes txtAccID4 as its counter account.
            if (Convert.ToDouble(lblTax5Value.Text) > 0)
            {
                acc.update_InventorySettlement_acc(taxID5, "0", lblTax5Value.Text, txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, lblTax5Value.Text, "0", txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "18", taxID5);
            }
            if (Convert.ToDouble(lblTax5Value.Text) < 0)
            {
                acc.update_InventorySettlement_acc(taxID5, (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", txtAccID4.Text);
                acc.update_InventorySettlement_acc(txtAccID4.Text, "0", (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, ntry, txtLastIntID.Text, "19", taxID5);
            }
        }
    }
}
