/*
 * Runs the stock-out voucher form's start-up, record navigation and switch between browsing and
 * editing. load1 picks a voucher book through a dialog, from the first book row, or as a fixed "1"
 * in the simplified edition. It then checks the book password, loads the book's vouchers into the
 * shared table dt and sets the navigation buttons. The navigation handlers keep the zero-based
 * position field and the one-based txtPosition text in step, then call get_last_pruch_no and
 * get_last_pruch_deteles to show that voucher. btnNew and btnEdit run permission and status checks
 * before enable_btn reserves the document for this machine and unlocks editing, and Disable_btn
 * reverses that. Saving runs save on the UI thread through a background worker while a loading
 * dialog is shown modally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
        /// <summary>
        /// Start-up sequence for the form. Each early return leaves the buttons as they were set up
        /// to that point, and a failed book password closes the form.
        /// </summary>
        private void load1()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The user's row is read fresh from chech_admin_user. When the flag in column 6 is
            // false the checked box is locked, and btnEdit_Click uses the same flag to block
            // editing of checked vouchers.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;

            Point_DT = gen.get_owner();
            // PriceName serves as both display and value, so SelectedValue is the price name
            // itself and not an id.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";


            BringToFront();
            Focus();
            // KeyPreview makes the form receive key events before the focused control, so
            // form-level keys still work while the grid has focus.
            KeyPreview = true;

            WindowState = FormWindowState.Maximized;

            // The full edition resolves a real book below. The simplified edition hides the book
            // button and uses "1" for every book field.
            if (!gen.IsSimpyfiedEddition())
            {
                // C# binds && tighter than ||, so an empty name in the first book row from
                // get_books("14") opens the dialog on its own. The owner flag in column 8 opens it
                // only in mode 0 with no document loaded.
                if ((book.get_books("14").Rows[0][1].ToString() == string.Empty) || (set1.get_owner().Rows[0][8].ToString() == "True") && mode == 0 && txtDoc.Text == string.Empty)
                {
                    // The book dialog is modal. Its select field is read afterwards: 1 means a row
                    // was chosen and 0 means the dialog was left without one.
                    frmStorOutBook.get_StorOutBook.ShowDialog();
                    if (frmStorOutBook.get_StorOutBook.select == 1)
                    {
                        // CurrentRow is null when the book grid has no current row, and the
                        // exception that follows lands in the catch. That path is handled exactly
                        // like choosing no book.
                        try
                        {
                            // Cell 0 of the chosen row fills both txtBookNo and txtBookName, cell
                            // 1 is appended to the caption after a dash, and cell 2 becomes the
                            // start number.
                            txtBook.Text = "دفتر :" + frmStorOutBook.get_StorOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmStorOutBook.get_StorOutBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmStorOutBook.get_StorOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmStorOutBook.get_StorOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmStorOutBook.get_StorOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            // The voucher commands are disabled and load1 returns before the
                            // password check and data load, so the form stays open with no voucher
                            // shown.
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

                    // Covers the dialog being closed with select still 0. The result is the same
                    // disabled state as the catch above.
                    if (frmStorOutBook.get_StorOutBook.select == 0)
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
                    // In mode 0 the book fields come from the first row of get_books("14"). In any
                    // other mode the book number and name already on the form are kept and only
                    // the caption is rebuilt.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("14").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("14").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("14").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("14").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("14").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;


                    read_option();
                }
            }
            else
            {
                // In the simplified edition the book number is "1", so the
                // Convert.ToInt32(txtBookNo.Text) calls below always get a valid number.
                btnBook.Visible = false;

                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";

                read_option();
            }
             

            // When BookPasswordRequr returns false the form closes, and the return stops the rest
            // of load1 from running against a closing form.
            if (!gen.BookPasswordRequr(txtBookNo.Text,"StorOut" ))
            {
                Close();
                return;
            }

            // dt holds the book's vouchers, and position indexes its rows. Every navigation
            // handler reads dt.Rows.Count from this table.
            dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                // Mode 0 opens on the last voucher. With 5 rows, position becomes 4 and
                // txtPosition "5". With 0 rows, position is -1 and the text is "0", which the next
                // check turns into "1".
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToString(position + 1);
            }

            if (txtPosition.Text == "0")
                txtPosition.Text = "1";

            // Next and Last are enabled only when a later row exists. For example, at "3" of 5
            // rows they are enabled, but at "5" of 5 they are not.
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

            // An empty book disables the document commands and returns before any voucher is
            // loaded, so the grid stays unfilled.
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
            // The voucher header is loaded before its detail rows. The grid is then sized and its
            // column options are applied to the rows just loaded.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
            read_col_option();
        }


        /// <summary>
        /// Moves to the first voucher. Because position is set to 0 and the text to "1", the test
        /// below compares 1 &lt;= 2, which is met on every call.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToString(position + 1);
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                // The load runs before Back and First are disabled. If it throws, the empty catch
                // skips this step and those buttons keep their previous state.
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
        /// Moves back one voucher. position is decremented first while txtPosition still holds the
        /// old number. For example, going from text "4" (position 3) to position 2 tests 4 &lt;= 4,
        /// so Next and Last are enabled.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;

                if (Convert.ToInt32(txtPosition.Text) <= (position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // Reaching row 0 disables Back and First, because there is no earlier voucher.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                // The text is brought in line with the new position only now, just before the
                // voucher is loaded.
                txtPosition.Text = Convert.ToString(position + 1);
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Jumps to a record number typed into the shared getRec dialog. A select value of 0 means
        /// the dialog was dismissed, and nothing changes.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {

            getRec.lblText.Text = "الذهاب الى السجل رقم";
            getRec.lblText.BackColor = SystemColors.ButtonFace;
            getRec.lblText.ForeColor = Color.Black;
            getRec.txt.Text = txtPosition.Text;

            getRec.ShowDialog();
            if (getRec.select == 0)
                return;
            // The typed text is used as entered. If it is not a number, Convert.ToInt32 throws and
            // the empty catch skips the load.
            txtPosition.Text = getRec.txt.Text;
            try
            {
                // Values of 1 or less are clamped to "1". For example, "-3" becomes "1" with Back
                // and First disabled.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {

                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // Values at or past the row count are clamped to the last voucher. For example,
                // "9" in a 5-row book becomes "5" with Next and Last disabled.
                if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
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
                // position is derived from the clamped one-based text, so it always refers to a
                // real row of dt.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves forward one voucher and resets mode to 0. position and the displayed number are
        /// each incremented, from their own current values.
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
                // Next and Last are disabled at the last row. For example, with 5 rows, moving to
                // position 4 meets 4 >= 4.
                if (position >= (dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                // A second guard uses the displayed number, in case the text has run past the row
                // count.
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
        /// Moves to the last voucher. position becomes Count-1, so the test below is met and Next
        /// and Last are disabled.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToString(position + 1);
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= (dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                // This check runs after the voucher loads and repeats the end-of-book guard based
                // on the displayed number.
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
        /// The export dialog receives the voucher grid itself and uses the form caption as its
        /// title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel form = new frmExportToExel();
            form.dgv = DGV_voucher;
            form.titl = this.Text;
            form.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import menu opens next to the button, offset by the button's width on both axes.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }

        /// <summary>
        /// Checks run in order, and any failure returns before the voucher is reserved or the form
        /// is unlocked. A posted voucher may be unposted here before editing continues.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg("22", 3) stops the edit. btnNew_Click makes the same
            // call with 2.
            if (gen.UserCmdMsg("22", 3))
                return;
            // Einvoice.EnableEdit is given the status text, and a true result blocks the edit.
            if (Einvoice.EnableEdit(lblPost.Text))
                return;
            // Per its message, a true flag in column 4 of the user's row marks a read-only user.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" +
                                            "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Any row returned by ChkDocRes for this internal id means another machine holds the
            // voucher. Column 0 of the first row is shown in the message.
            if (gen.ChkDocRes(txtLastIntID.Text, "StorOut").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "StorOut").Rows[0][0];
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A checked voucher can be edited only by a user whose column 6 flag is true.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A voucher with frozen status cannot be edited at all.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // For a posted voucher, a notice is shown first and then unposting is offered. Any
            // choice other than 1 returns without editing.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;

                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Unposting requires the flag in column 3 of the user's row.
                    if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // The document's entries, its header and both detail variants ("0" and "1")
                    // are set to the unposted status before editing proceeds.
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_StorOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;

                }
                else return;
            }

            // An empty grid gets 10 blank rows in dt1 so there are rows to type into.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            // dt is reloaded from the book before editing starts.
            dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            // edit is set to 1 before enable_btn reserves the voucher and unlocks the controls.
            // write runs last, on the unlocked form.
            edit = 1;
            enable_btn();

            write();
        }
        /// <summary>
        /// Puts the form into editing. It updates all balances and reserves the voucher under
        /// txtLastIntID for this machine. It also disables navigation, posting, printing and
        /// export, enables row editing, and turns the backgrounds white.
        /// </summary>
        void enable_btn()
        {
            // Editing always happens on the first tab, so the view switches to it if another tab
            // is open.
            if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            txtVoucherInfo.Enabled = true;
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // The reservation is keyed by txtLastIntID, so that id must be set before this runs.
            // btnNew_Click sets it before calling here.
            gen.DocRes(txtLastIntID.Text, "StorOut", true);
            btnSearch3.Enabled = true;
            btnSearch4.Enabled = true;
            txtCostID.Enabled = true;
            txtPrj.Enabled = true;
            btnFreez.Enabled = false;
            btnAddGroup.Enabled = true;
            btnStorExport.Enabled = true;
            btnRakExport.Enabled = true;
            btnDeleteAll.Enabled = false;
            txtAccID.Enabled = true;
            txtAccID1.Enabled = true;
            btnSearch.Enabled = true;
            btnSearch1.Enabled = true;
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

            DGV_voucher.BackgroundColor = Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
        }
        /// <summary>
        /// Returns the form to browsing. It releases this machine's reservation through DocRes with
        /// false and restores ButtonFace backgrounds. It does not touch Next, Back, First, Last or
        /// the selected tab. It also disables txtEntNo and enables btnReload, neither of which
        /// enable_btn changes.
        /// </summary>
        void Disable_btn()
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            txtVoucherInfo.Enabled = false;
            lblRes.Visible = false;
            lblQtyStock.Visible = false;
            gen.DocRes(txtLastIntID.Text, "StorOut", false);
            btnSearch3.Enabled = false;
            btnSearch4.Enabled = false;
            txtCostID.Enabled = false;
            txtPrj.Enabled = false;
            btnFreez.Enabled = true;
            btnAddGroup.Enabled = false;

            btnStorExport.Enabled = false;
            btnRakExport.Enabled = false;
            btnDeleteAll.Enabled = true;
            txtAccID.Enabled = false;
            txtAccID1.Enabled = false;
            btnSearch.Enabled = false;
            btnSearch1.Enabled = false;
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
            this.BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;

        }
        /// <summary>
        /// Creates a voucher. Its header is written to the data layer at once, before any line is
        /// entered, and the form is then unlocked for editing.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {


            if (gen.UserCmdMsg("22", 2))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" +
                                            "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" +
                                            "\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // When the owner flag in column 12 is true, a new voucher is dated now instead of
            // keeping the picker's date.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;

            edit = 1;
            printed = false;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            // The new internal id comes from get_last_storOut_ID, and enable_btn later reserves
            // the voucher under this id.
            txtLastIntID.Text = acc.get_last_storOut_ID().Rows[0][0].ToString();
            // A result of 1 from get_storOut_no means the book's start number is used instead. For
            // example, with a start number of 100, a result of 1 gives 100, while a result of 57
            // gives 57.
            if (Convert.ToInt32(acc.get_storOut_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_storOut_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else txtEntNo.Text = txtStartNo.Text;

            if (Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

            // The document key joins the name, the book and the number. For example, name "X",
            // book "3" and number "57" give "X3/57".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            acc.add_storOut_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            chkChecked.Checked = false;
            txtRemarks.Clear();
            txtPrj.Clear(); txtCostID.Clear(); txtCostName.Clear();
            btnStorExport.Text = ""; btnRakExport.Text = "";

            // Clearing the rows of a data-bound grid throws InvalidOperationException, hence the
            // empty catch. Setting DataSource to null afterwards detaches the old table.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();

            }
            catch { }

            DGV_voucher.DataSource = null;

            // dt is reloaded after the header insert, so it includes the new voucher as its last
            // row. The new voucher's detail rows are loaded, and 10 blank rows are added for
            // entry.
            dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_storOut_deteles(txtLastIntID.Text);
            for (int i = 0; i < 10; i++)
                dt1.Rows.Add();

            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            write();
            try
            {
                // The new voucher is shown as the last position. If this fails, the catch falls
                // back to "1".
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }

            call_balance();
            enable_btn();
            // The header is written again, after the remarks, project, cost and export fields were
            // cleared.
            acc.update_StorOut_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, btnStorExport.Text, "", btnRakExport.Text, "", "1", txtVoucherInfo.Text, txtCostID.Text, txtPrj.Text);
            // The attachment panel is pointed at the new document key only while it is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

        }
        /// <summary>
        /// Before saving, balances are refreshed, the license count and stock feature are checked,
        /// and the document name is validated.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            call_balance();
            DonglePermmision p = new DonglePermmision();
            // A true result from chk_OP_Count for the voucher date stops the save without a
            // message here.
            if (p.chk_OP_Count(dtpDate.Value))
                return;
            if (!p.Stock() && p.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" +
                                            "\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            call_save();
        }
        /// <summary>
        /// The worker starts before ShowDialog blocks this method in the loading dialog's modal
        /// loop. The worker's Invoke call is run through that loop.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker backgroundWorker1 = null;
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(worker_DoWork);
            backgroundWorker1.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            // This Update runs only after the loading dialog has closed.
            frmLoading1.get_loading.Update();
        }

        /// <summary>
        /// Adds up a cost over the detail rows returned for txtDoc by get_qty_out_continue_jard.
        /// get_selected_rdb must run first so that select is set before the lookups.
        /// </summary>
        private decimal Call_continue_jard()
        {
            get_selected_rdb();
            DataTable dt = new DataTable();
            decimal Tcost = 0;

            dt = str.get_qty_out_continue_jard(txtDoc.Text);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    // Columns 0 to 2 of each row, together with txtCostID and select, go to
                    // get_pric_continue, and the first cell of its result is added. Rows with no
                    // result, or with a value that is not a number, add nothing. For example, rows
                    // priced 10 and 2.5 plus one with no result give 12.5.
                    if (str.get_pric_continue(select, dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), txtCostID.Text, dt.Rows[i][2].ToString()).Rows.Count > 0)
                        Tcost += Convert.ToDecimal(str.get_pric_continue(select, dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), txtCostID.Text, dt.Rows[i][2].ToString()).Rows[0][0].ToString());
                }
                catch { }
            }
            return Tcost;
        }


        /// <summary>
        /// Runs on a worker thread, but Invoke passes the whole body to the UI thread and waits for
        /// it, so save can use the form's controls.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke((MethodInvoker)(() =>
                {
                    frmLoading1.get_loading.Update();
                    try
                    {
                        save();
                    }
                    catch (Exception ex)
                    {
                        // On failure the loading dialog is closed first, and then the exception
                        // message is shown in the OK dialog.
                        frmLoading1.get_loading.Close();
                        frmOK.get_Ok.lblText.Text = ex.Message;
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }));

        }
    }
}
