/*
 * Runs the purchase order form's record navigation and its switch between browsing and editing.
 * load picks the book, checks its password, reads the book's orders into dt and shows the last
 * one. The navigation handlers move the zero-based position field over dt, keep txtPosition one
 * larger, and reload the header and lines through get_last_pruch_no and get_last_pruch_deteles.
 * btnNew and btnEdit enter edit mode through enable_btn, which reserves the document for this
 * machine; Disable_btn releases it. btnSave validates its inputs before call_save runs save while
 * a loading dialog is modal.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace ALTENIX.PL.Stock
{
    public partial class frmPurchesOrder : System.Windows.Forms.Form
    {

        /// <summary>
        /// Prepares the form when it opens: it chooses the book, checks its password and moves to
        /// an order. mode and txtDoc are read here, so they must be set before this runs. With mode
        /// 0 the form opens on the last order of the book. Any other value keeps the book fields
        /// that are already filled in.
        /// </summary>
        private void load()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form see key presses before the focused control does.
            this.KeyPreview = true;
            WindowState = FormWindowState.Maximized;


            // The price list combo uses PriceName as both the shown text and the selected value,
            // so SelectedValue yields the name.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            // In the full edition a book must be chosen or taken from the first configured book.
            // The simplified edition branch below has no book choice at all.
            if (!gen.IsSimpyfiedEddition())
            {

                // The picker is forced in two cases: when the first book of type "20" has an empty
                // name, or when the owner flag in column 8 is "True", mode is 0 and no document is
                // loaded yet. Otherwise the first book is used directly.
                if (book.get_books("20").Rows[0][1].ToString() == string.Empty
                    || (set1.get_owner().Rows[0][8].ToString() == true.ToString() && mode == 0 && (txtDoc.Text == string.Empty)))
                {

                    // The picker is a shared instance. Its select field is read afterwards: 1 is
                    // treated as a choice and 0 as no choice.
                    frmPurchesOrderBook.get_PurchesOrderBook.ShowDialog();
                    if (frmPurchesOrderBook.get_PurchesOrderBook.select == 1)
                    {
                        try
                        {
                            // Cells 0, 1 and 2 of the chosen row hold the book number, the name
                            // and the starting entry number, matching columns 0 to 2 of get_books.
                            txtBook.Text = "دفتر :" + frmPurchesOrderBook.get_PurchesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmPurchesOrderBook.get_PurchesOrderBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmPurchesOrderBook.get_PurchesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmPurchesOrderBook.get_PurchesOrderBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmPurchesOrderBook.get_PurchesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            // Loads the lines for the current order and sizes the grid before the
                            // option readers run.
                            this.get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();

                        }

                        catch
                        {

                            // Any failure while reading the chosen row, such as there being no
                            // current row, ends here. The user is told a book must be chosen or
                            // created, every action that needs a book is disabled, and load
                            // returns without reading orders.
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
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

                    // No choice gives the same message and disabled buttons as the failure above,
                    // and load stops before the password check.
                    if (frmPurchesOrderBook.get_PurchesOrderBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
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

                    // A new form copies the book number, name and start number from the first
                    // book. An already opened document only rebuilds the caption from the book
                    // fields it already has.
                    if (mode == 0)
                    {
                        // get_books is queried again for each field, and every one of these lines
                        // reads row 0.
                        txtBook.Text = "دفتر :" + book.get_books("20").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("20").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("20").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("20").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("20").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    read_option();
                }
            }
            else
            {

                // In the simplified edition there is one fixed book numbered 1, starting at 1, and
                // the book button is hidden.
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                this.read_option();
            }

            // If the password check for the book fails, the form closes instead of showing its
            // orders.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "PurchaseOrder"))
            {
                this.Close();
            }

            else
            {



                // dt holds one row per order in the book. position is the zero-based index into
                // it, and txtPosition shows position + 1.
                dt = acc.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));

                // Example: with 5 orders, position becomes 4 and txtPosition shows 5, the last
                // order. With no orders, position is -1 and txtPosition would show 0, which the
                // next check turns into 1.
                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = ((position + 1)).ToString();
                }
                if (txtPosition.Text == "0")
                    txtPosition.Text = "1";


                // Next and Last are switched on only when the shown position is before the last
                // row. Back and First are switched on only when it is past the first row. This
                // code never switches them off.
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


                // An empty book disables every record action and returns before any header or
                // lines are loaded.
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

                // The order of steps is header, then lines, then grid sizing, then column options.
                // When GoToEdit is true, the loaded order is opened for editing once and the flag
                // is then cleared.
                get_last_pruch_no();
                get_last_pruch_deteles();
                resize_dgv(DGV_voucher);
                read_col_option();
                if (this.GoToEdit == true)
                    btnEdit.PerformClick();
                this.GoToEdit = false;
            }
        }

        /// <summary>
        /// Switches the form into edit mode. The document is reserved under this machine's name
        /// through DocRes with true, and Disable_btn passes false for the same ID. Navigation, New,
        /// Edit, Delete, Book, Print and Export are disabled so the shown document cannot change
        /// while editing. The white background marks the mode.
        /// </summary>
        private void enable_btn()
        {
            // Editing always starts on the first tab.
            if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;

            BL.Gen balanceGen = new BL.Gen();
            // Balances are refreshed on a separate BL.Gen instance before editing begins.
            balanceGen.update_all_balance();
            this.chkTax1.Enabled = true;
            btnPrj.ReadOnly = true;
            btnPrj.ReadOnly = false;
            btnSearch4.Enabled = true;

            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            // The reservation is keyed by the internal ID in txtLastIntID, so that field must
            // already hold the order's ID when this runs.
            balanceGen.DocRes(txtLastIntID.Text, "PurchasOrder", true);

            btnFromQutation.Enabled = false;
            btnSearch1.Enabled = true;
            txtSalerID.Enabled = true;
            btnOrgin.Enabled = true;
            btnAsmKit.Enabled = true;
            btnAddGroup.Enabled = true;
            txtAccID.Enabled = true;
            // Delete-all is off in edit mode and is switched back on by Disable_btn.
            btnDeleteAll.Enabled = false;
            btnStor.Enabled = true;
            btnSearch.Enabled = true;
            btnPrj.Enabled = true;
            txtSnum.ReadOnly = false;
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
            btnPrintGroup.Enabled = false;

            txtAccID.Focus();

        }




        /// <summary>
        /// Starts a new order. It checks permissions and the document name, allocates an internal
        /// ID and an entry number, writes the header at once and opens an empty grid in edit mode.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // If the permission check for this command returns true, the handler stops without any
            // further message here.
            if (gen.UserCmdMsg("19", 2))
                return;

            // Column 4 of the user's row marks read-only users, who are turned away with the
            // bilingual message.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // When owner setting column 12 is true, the date is reset to now. Otherwise the date
            // last shown is kept.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;

            edit = 1;
            // The internal ID from get_last_PurchasOrder_ID becomes the key for the lines, the
            // reservation and the header insert.
            txtLastIntID.Text = acc.get_last_PurchasOrder_ID().Rows[0][0].ToString();


            // The entry number is the value from get_PurchasOrder_no, unless that value is 1.
            // Example: if it returns 1 and the book starts at 500, the entry number is 500; if it
            // returns 37, the entry number is 37.
            if (Convert.ToInt32(acc.get_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
            {
                this.txtEntNo.Text = acc.get_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();

            }
            else
            {
                txtEntNo.Text = txtStartNo.Text;
            }
            // When Einvoice.IsDocStartFromOne is true, LastDocSerial for the new ID replaces the
            // number chosen above.
            if (this.Einvoice.IsDocStartFromOne() == true)
            {
                this.txtEntNo.Text = this.Einvoice.LastDocSerial(txtLastIntID.Text);
            }

            // The document code is the name, the book number, a slash and the entry number. For
            // example, name PO, book 3 and entry 500 give PO3/500.
            this.txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // The header is written with the flag "no" before the form is cleared and before any
            // lines exist. update_PurchasOrder_no later rewrites it with the cleared field values.
            acc.add_PurchasOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text,
                txtStartNo.Text);
            txtRemarks.Clear();
            txtAccID.Clear();
            txtAccName.Clear();
            txtSalerID.Clear();
            txtSalerName.Clear();
            // The project and store are kept for the next order only when their keep check boxes
            // are ticked.
            if (!this.chkGetPrj.Checked)
                btnPrj.Text = "";
            if (!this.chkGetStror.Checked)
                this.btnStor.Text = "";
            txtSnum.Clear();
            // Clearing rows on a grid that is bound to a data source throws, so the exception is
            // swallowed and the binding is dropped on the next line.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }

            catch { }
            DGV_voucher.DataSource = null;

            // dt is read again after the header insert, so its row count, used below for
            // txtPosition, is taken after the new header was written.
            dt = acc.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));

            // The lines for the new ID are loaded to get the table's columns, then padded with 10
            // blank rows for entry.
            dt1 = acc.get_last_PurchasOrder_deteles(txtLastIntID.Text);
            for (int i = 0; i < 10; i++)
            {
                dt1.Rows.Add();
            }
            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);

            write();
            // If the row count cannot be read, the position falls back to 1.
            try
            {
                txtPosition.Text = (dt.Rows.Count).ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }

            // After enable_btn has reserved the document, the header is rewritten with the
            // now-cleared fields, the tax label and the tax check state.
            this.call_balance();
            enable_btn();
            acc.update_PurchasOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, btnPrj.Text,
                txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text, "0",
                Item_orgin, txtSalerID.Text, lblTax.Text, chkTax1.Checked);
            // When the attachment tab is visible, the attachment list is pointed at the new
            // document code and refreshed.
            if (tabControl2.Visible)
            {
                this.DocNovigatAttach.Doc = this.txtDoc.Text;
                this.DocNovigatAttach.get_attachNovigate();
            }

        }

        /// <summary>
        /// Moves to the first order. With position 0, txtPosition shows 1, so the comparison with
        /// position + 1 always holds and Next and Last are always enabled. Back and First are then
        /// disabled. Load errors are swallowed.
        /// </summary>
        private void btnfirstest_Click(object sender, System.EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = (Convert.ToInt32(position + 1)).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                get_last_pruch_no();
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
        /// Moves back one order. The Next check compares the old txtPosition with the new position
        /// + 2. For example, going from text 5 to position 3 gives 5 &lt;= 5, so Next is enabled
        /// whenever the text and position agreed. txtPosition is updated only after the checks.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                position -= 1;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                txtPosition.Text = (Convert.ToInt32(position + 1)).ToString();
                get_last_pruch_no();
                this.get_last_pruch_deteles();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Jumps to the order number typed in the go-to dialog, clamped to the range 1 to
        /// dt.Rows.Count. Example with 5 orders: 9 becomes 5, disables Next and Last, enables Back
        /// and First, and sets position to 4. An entry of 0 becomes 1 with Back and First disabled.
        /// </summary>
        private void txtPosition_Click(object sender, System.EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select of 0 leaves the position and the buttons unchanged.
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            // Text that is not a number throws in Convert.ToInt32, the exception is caught, and no
            // order is loaded.
            try
            {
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

                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = (dt.Rows.Count).ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                this.get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves forward one order and resets mode to 0. txtPosition is advanced from its own text,
        /// not from position, so the two stay in step only if they already agreed. Example with 5
        /// orders: going from position 3 to 4, the test 4 &gt;= 4 disables Next and Last.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                mode = 0;
                position += 1;
                txtPosition.Text = ((Convert.ToInt32(txtPosition.Text) + 1)).ToString();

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
                if (Convert.ToInt32(txtPosition.Text) > (dt.Rows.Count))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                this.get_last_pruch_deteles();
            }

            catch
            {
            }
        }

        /// <summary>
        /// Moves to the last order: position is dt.Rows.Count - 1, so with 5 orders it is 4 and the
        /// text is 5. With a single order, position 0 leaves Back and First as they were. The final
        /// check runs after loading; with the text equal to the count it does not fire.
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

                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                this.get_last_pruch_deteles();

                if (Convert.ToInt32(txtPosition.Text) > (dt.Rows.Count))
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
        /// Opens the shown order for editing after three checks, in this order: a read-only user,
        /// an existing reservation (its machine name is shown from column 0), and edit permission
        /// in column 3 of the user's row.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (gen.UserCmdMsg("19", 3))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (gen.ChkDocRes(txtLastIntID.Text, "PurchasOrder").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "PurchasOrder").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل طلبية الشراء ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // An empty grid gets 10 blank rows in dt1 before binding, so there is somewhere to
            // type.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    dt1.Rows.Add();
                }
                DGV_voucher.DataSource = dt1;
            }
            // dt is reloaded so the navigation counts match the book when editing starts. Setting
            // edit to 1 makes btnExit ask before discarding changes.
            dt = acc.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            edit = 1;
            enable_btn();
            write();
        }


        /// <summary>
        /// Returns the form to browsing mode. It refreshes balances, releases this document's
        /// reservation through DocRes with false, locks the entry fields and re-enables New, Edit,
        /// Delete, Book, Print, Export and the position box. Next, Back, First and Last are not
        /// touched here; btnExit sets them from the position afterwards.
        /// </summary>
        private void Disable_btn()
        {
            BL.Gen balanceGen = new BL.Gen();
            balanceGen.update_all_balance();
            this.chkTax1.Enabled = false;
            btnSearch4.Enabled = false;
            lblRes.Visible = false;
            balanceGen.DocRes(txtLastIntID.Text, "PurchasOrder", false);

            btnFromQutation.Enabled = true;
            btnSearch1.Enabled = false;
            txtSalerID.Enabled = false;
            btnOrgin.Enabled = false;
            btnAsmKit.Enabled = false;
            btnAddGroup.Enabled = false;
            txtAccID.Enabled = false;
            btnDeleteAll.Enabled = true;
            btnStor.Enabled = false;
            btnSearch.Enabled = false;
            btnPrj.Enabled = false;
            txtSnum.ReadOnly = true;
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
            btnPrintGroup.Enabled = true;

        }

        /// <summary>
        /// While editing, exit asks for confirmation. On yes it discards the changes by reading the
        /// order again and stays open. On no it stays in edit mode. Outside edit mode the form
        /// closes.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            if (edit == 1)
            {

                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();


                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // read() runs after dt is reloaded and before Disable_btn releases the
                    // reservation. position is then rebuilt from the shown text.
                    dt = acc.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // Both checks can hold, and the second one runs last and wins. Example with 5
                    // orders: text 4 matches both and ends with Next enabled; text 5 matches only
                    // the first and ends with Next disabled.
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
                else
                {
                    return;
                }
            }
            else
                this.Close();
        }

        /// <summary>
        /// Lets the user switch books using a new picker instance. The current book number is saved
        /// in the DelyBook setting before the dialog opens.
        /// </summary>
        private void btnBook_Click(object sender, System.EventArgs e)
        {

            frmPurchesOrderBook form = new frmPurchesOrderBook();
            Properties.Settings.Default.DelyBook = txtBookNo.Text;
            Properties.Settings.Default.Save();
            form.ShowDialog();
            if (form.select == 1)
            {
                try
                {
                    // If the password check for the chosen book fails, the method returns at once:
                    // the current book stays in place and none of the button updates below run.
                    if (!gen.BookPasswordRequr(form.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "PurchaseOrder"))
                    {
                        return;
                    }
                    txtBook.Text = "دفتر :" + form.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + form.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = form.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = form.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = form.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    // dt is reloaded for the new book before its lines are read.
                    dt = acc.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));
                    this.get_last_pruch_deteles();
                    this.read_option();
                    this.read_col_option();

                }

                catch
                {
                    // On failure the message is shown, the picker is opened again and the record
                    // buttons are disabled. The code after this block then checks form.select
                    // again.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    form.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                }
            }



            // After a choice, position moves to the last order of the new book. The four
            // navigation buttons are first turned off and then re-enabled by the same range rules
            // as load.
            try
            {
                if (form.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = ((position + 1)).ToString();
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;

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

                    get_last_pruch_no();
                    this.get_last_pruch_deteles();
                }
            }

            catch { }

            // The record buttons follow whether the book has orders. An empty book also clears the
            // header fields and shows two blank line rows.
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
                btnStor.Text = "";
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                this.call_balance();
                DGV_voucher.DataSource = dt1;
                txtEntNo.Clear();

            }
        }

        /// <summary>
        /// Validates before saving and stops at the first failure. It runs call_balance, sets an
        /// empty Item_orgin to "1", then checks the dongle operation count for the date, the
        /// licence modules, the document name, and a store when store setting column 7 requires
        /// one.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.call_balance();
            if (this.Item_orgin == string.Empty)
                this.Item_orgin = "1";

            BL.DonglePermmision dong = new BL.DonglePermmision();

            if (dong.chk_OP_Count(dtpDate.Value))
            {
                return;
            }

            // The licence message appears only when none of the Cont, Salary and Stock modules is
            // present and trial() is true.
            if (!dong.Cont() && !dong.Salary() && !dong.Stock() && dong.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                return;
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (Convert.ToBoolean(this.str.get_storSetting().Rows[0][7]))
            {
                if (this.btnStor.Text == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "تحديد المستودع مطلوب في اعدادات المستودع";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            // This local dt hides the form's dt field inside the handler. Each document that
            // already uses the serial number in txtSnum is reported in its own dialog with its
            // number and customer, but the save still goes ahead.
            DataTable dt = new DataTable();
            dt = gen.chk_sNo_inDelyIn(txtSnum.Text, txtLastIntID.Text, "DelyOut");
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص "+ txtSnum.Text + " موجود بالسند رقم " + dt.Rows[i][0].ToString() + " للعميل " + dt.Rows[i][1];
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();

            }

            this.call_save();
        }
        /// <summary>
        /// Runs save() through a BackgroundWorker while the modal loading dialog blocks the user.
        /// RunWorkerAsync comes first. The worker's Invoke then waits for the UI thread, which
        /// pumps messages inside ShowDialog, so save runs on the UI thread while the dialog is up.
        /// The dialog is hidden first because ShowDialog cannot be called on a form that is already
        /// visible.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker bw = null;
            bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            bw.RunWorkerAsync();
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// The whole body is marshalled back to the form's thread with Invoke, so save can use
        /// controls directly. Any exception from save closes the loading dialog and shows its
        /// message in red. On success, nothing here closes the dialog.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                try
                {
                    frmLoading1.get_loading.Update();
                    save();
                }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
));
        }
    }



}
