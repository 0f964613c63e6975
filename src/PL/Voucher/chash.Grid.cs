/*
 * Drives the grid and edit mode of the cash voucher form chash. It custom-paints the header,
 * column 0 and the totals row, and opens a lookup dialog when a cell is double-clicked. It also
 * offers autocomplete while typing, and validates and formats cells when they are left. The shared
 * edit field gates most of this: btnEdit_Click sets it to 1 after checking permissions,
 * reservation and posting status, then calls write and enable_btn, and btnExit_Click sets it back
 * to 0 after reloading through read. The last grid row acts as a totals row: it is painted from
 * txtDebitTotal and txtCreditTotal and is skipped by every lookup. Leaving a cell blanks account,
 * cost-centre and project values missing from the main form's cached tables, and blanks amounts
 * that do not parse as numbers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Drawing;
using ALTENIX.PL.Account;
using ALTENIX.PL.Stock;
using System.Drawing.Printing;

namespace ALTENIX.PL.Voucher
{
    public partial class chash : Form
    {

        /// <summary>
        /// Owner-draws column headers (row index below 0), column 0 of every row and every cell of
        /// the last row, and sets Handled so the grid skips its own painting for those cells; all
        /// other cells paint normally. Any exception inside is ignored.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush bishes = new SolidBrush(Color.Black);
                // CurrentCell is read for every painted cell, so with no current cell this throws
                // and the catch skips all custom painting for that call.
                int view = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat cellFormat = new StringFormat();
                cellFormat.Alignment = StringAlignment.Center;
                int cellx;
                int celly = e.CellBounds.Y;
                cellx = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int height = e.CellBounds.Height;

                // Text is drawn 5 pixels lower than the cell top, while the border below uses the
                // unshifted bounds.
                RectangleF cc = new RectangleF(cellx, celly + 5, width, height);
                Pen mypen = new Pen(dataGridView1.GridColor, 1);

                Font fhedr = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush hedrBrush = new SolidBrush(Color.Black);

                for (int hh = 0; hh < dataGridView1.ColumnCount; hh++)
                {
                    // Only the iteration whose hh equals the event's column draws, so one header
                    // cell is drawn per event; painting the header of column 3 draws only when hh
                    // is 3.
                    if (e.RowIndex < 0 && e.ColumnIndex == hh)
                    {
                        // In edit mode, the header of the column holding the current cell gets
                        // blue text over the selectedColumn image; every other header uses black
                        // text over the normal background.
                        if (hh == view && edit == 1)
                            bishes = new SolidBrush(Color.Blue);
                        else
                            bishes = new SolidBrush(Color.Black);

                        if (hh == view && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[hh].HeaderText, fhedr, bishes, cc, cellFormat);
                        e.Graphics.DrawRectangle(mypen, cellx, celly, width, height);
                        e.Handled = true;
                        bishes.Dispose();
                    }
                }
                // Column 0 of each row, the last row included, gets the header background with its
                // own value centred; a null value there throws and ends painting through the
                // catch.
                for (int hh = 0; hh < dataGridView1.RowCount; hh++)
                {
                    if (e.RowIndex == hh && e.ColumnIndex == 0)
                    {
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[hh].Cells[0].Value.ToString(), fhedr, hedrBrush, e.CellBounds, cellFormat);
                        e.Handled = true;
                        hedrBrush.Dispose();
                    }
                }

                for (int hh = 0; hh < dataGridView1.ColumnCount; hh++)
                {
                    // The last row is repainted as totals and overwrites what the loop above drew
                    // in its column 0. Column 1 shows the debit total, column 2 the credit total,
                    // column 5 a fixed label, and other columns show only the background and
                    // border.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == hh)
                    {
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (hh == 1)
                            e.Graphics.DrawString(txtDebitTotal.Text, fhedr, hedrBrush, cc, cellFormat);
                        if (hh == 2)
                            e.Graphics.DrawString(txtCreditTotal.Text, fhedr, hedrBrush, cc, cellFormat);
                        if (hh == 5)
                            e.Graphics.DrawString("مجـــاميــع", fhedr, hedrBrush, cc, cellFormat);
                        e.Graphics.DrawRectangle(mypen, cellx, celly, width, height);
                        e.Handled = true;
                        hedrBrush.Dispose();
                    }
                }
            }
            catch
            {

            }
        }
      
        /// <summary>
        /// Puts the form into editing state. It returns to the first tab, refreshes balances, shows
        /// the header account's balance, reserves the voucher for this machine through DocRes, and
        /// turns editing commands on while navigation, new, delete, print, book and export stay
        /// off. btnEdit_Click calls it right after setting edit to 1.
        /// </summary>
        private void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;
            Gen gn = new Gen();
            // Balances are recalculated before Get_Acc_Summry is read, so the label shows the
            // refreshed figure.
            gn.update_all_balance();
            gn.update_Special_acc_balance(txtAccID.Text);
            // When the first cell of the summary is empty, a zero-balance text replaces the bare
            // prefix.
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                lblBalance.Visible = true;
                lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty)
                    lblBalance.Text = "الرصيد صفر";
            }
            // Column 8 of the user's permission row decides whether the header account field and
            // its search button become editable; if it is false they keep their current state.
            if (Convert.ToBoolean(gn.chech_admin_user(Properties.Settings.Default.User).Rows[0][8].ToString()))
            {
                txtAccID.Enabled = true;
                btnSearch.Enabled = true;
            }
            // An empty header account takes the cash account's code and name.
            if (txtAccID.Text == string.Empty)
            {
                txtAccID.Text = txtCashID.Text; txtAccName.Text = txtCashName.Text;
            }
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            // Records the reservation for txtLastCachID under the type "Cash"; btnEdit_Click
            // checks the same key through ChkDocRes and refuses to edit while a reservation is
            // found.
            gn.DocRes(txtLastCachID.Text, "Cash", true);
            btnCellCopy.Enabled = true;
            btnReturnAmount.Enabled = true;
            btnInsertTax.Enabled = true;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            btnNew.Enabled = false;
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
            btnBook.Enabled = false;
            // The form, both tab pages and the grid background turn white while editing.
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;                   
            dataGridView1.BackgroundColor = Color.White;          
            txtAccID.Focus();
        }

        /// <summary>
        /// Runs a chain of checks before edit mode: a user command check, an e-invoice check on the
        /// posting label, read-only permission, an existing reservation, and permission to edit
        /// checked vouchers. A posted voucher must be unposted first, which needs a confirmation
        /// and a further permission. Only when every check passes are edit, write and enable_btn
        /// reached.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            // When either helper returns true, the click ends with nothing changed on the form.
            if (gen.UserCmdMsg("2", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;

            // A true value in column 4 of the user's permission row means read-only access, so
            // editing is refused with a message.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastCachID.Text, "Cash").Rows.Count > 0)
            {
                // ChkDocRes is queried a second time to read the reserving machine's name from the
                // first cell of its first row.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastCachID.Text, "Cash").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                // Reached when permission column 6 is false and chkChecked is ticked; a user
                // without that permission can still edit unchecked vouchers.
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else
            {
                // For a posted voucher the user is told of its status and then asked to unpost;
                // editing continues only after a successful unpost.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    // select == 1 means the user confirmed; any other answer returns without
                    // entering edit mode.
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // Unposting needs permission column 3; without it the method stops and the
                        // voucher stays posted.
                        if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        // Both the voucher header and its detail rows are written as unposted
                        // before the label changes, so the label shows the stored status.
                        acc.post_cash_no(Convert.ToString(txtLastCachID.Text), "غير مرحل");
                        acc.post_cash_deteles(Convert.ToString(txtLastCachID.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                    }
                    else
                        return;
                }
                // An empty grid gets ten blank rows in dt1 to type into; a grid that already has
                // rows keeps its data source.
                if (dataGridView1.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++)
                        dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                }

                // dt is reloaded for the book number; btnExit_Click later compares txtPosition
                // with its row count to set the navigation buttons.
                dt = acc.get_last_cash_no(txtBookNo.Text);
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                // edit is set before write and enable_btn, so repaints and handlers they trigger
                // already see edit mode.
                edit = 1; write(); enable_btn();
            }
        }

        /// <summary>
        /// Outside edit mode this closes the form. In edit mode it asks whether to discard changes;
        /// on confirm it reloads with read, calls Disable_btn, restores navigation buttons from the
        /// position and resets edit to 0. Declining leaves the form in edit mode with its changes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?"; frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    Disable_btn();
                    // txtPosition is one-based, so position is the zero-based index; non-numeric
                    // text would throw here.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // These two checks overlap when txtPosition equals dt.Rows.Count - 1, and then
                    // the second wins. With 5 rows, a position of 4 turns Next and Last off and
                    // then on again, while a position of 5 leaves them off.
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
                    // At the first record, Back and First end up disabled even if the check above
                    // enabled them.
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    edit = 0;
                }
                else  
                {

                }
            }
            else
                Close();
        }

        /// <summary>
        /// Opens a fresh account search in mode 1; a non-empty current code is stored in the AccID
        /// setting beforehand, and an empty code leaves that setting as it was.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmAccNameSearch def = new frmAccNameSearch();
            def.mode = 1;
            if (txtAccID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtAccID.Text;
            def.ShowDialog();
            try
            {
                // Only a confirmed selection copies the chosen row's code and name and refreshes
                // the balance label; any error while reading the row is ignored.
                if (def.select == 1)
                {
                    txtAccID.Text = def.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtAccName.Text = def.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtAccID.Focus();
                    if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                    {
                        lblBalance.Visible = true;
                        lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty)
                            lblBalance.Text = "الرصيد صفر";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In edit mode, a click in column 0 switches to whole-row selection and a click elsewhere
        /// switches back to row-header selection. Outside edit mode the mode is not touched, and a
        /// missing current cell counts as column 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;        
            }
            catch { }
            if (c == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
               
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Opens a lookup for the double-clicked column and writes the choice into the row of the
        /// current cell. Every branch needs edit mode and skips the last row, which is the totals
        /// row. The columns are 3 for account search, 7 for frmSearchCoast, 9 for project, 10 for
        /// tax type, 11 for cycling ItemType, 12 for origin, 13 for tax number, 14 for crnList and
        /// 5 for Remarks.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0)
                return;
            // Lookups write to the current cell's row (view), not to e.RowIndex; an empty grid has
            // already returned above.
            int view = dataGridView1.CurrentCell.RowIndex;
            if (e.RowIndex == -1) return;

            if (e.ColumnIndex == 3 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                // The cell's existing code is handed to the search form through the AccID setting;
                // an empty cell leaves the setting unchanged.
                if (dataGridView1.Rows[view].Cells[3].FormattedValue.ToString() != string.Empty)
                    Properties.Settings.Default.AccID = dataGridView1.Rows[view].Cells[3].FormattedValue.ToString();
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    try
                    {
                        // Any pending cell edit is committed before the row's code and name are
                        // set.
                        dataGridView1.NotifyCurrentCellDirty(true);
                        dataGridView1.EndEdit();
                        dataGridView1.Rows[view].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dataGridView1.Rows[view].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        // Column 13 gets the account's tax number only when get_Acc_Tax_no returns
                        // a row; otherwise it keeps its value.
                        if (gen.get_Acc_Tax_no(dataGridView1.Rows[view].Cells[3].Value.ToString()).Rows.Count > 0)
                            dataGridView1.Rows[view].Cells[13].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[view].Cells[3].Value.ToString()).Rows[0][0].ToString();
                        // Exactly one project linked to the account fills column 9 from the second
                        // column of that row. More than one leads to the prompt below, and none
                        // leaves column 9 unchanged.
                        if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                            dataGridView1.Rows[view].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                        // Focus moves to column 5 of the same row for the next entry.
                        dataGridView1.CurrentCell = dataGridView1[5, view];
                        if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                        {
                            frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                            frmOK.get_Ok.lblText.ForeColor = Color.Black;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select == 1)
                            {
                                // A confirmed project choice writes prjName into column 9;
                                // cancelling leaves the value set above.
                                frmPrjGenSearch.get_GenSearch.ShowDialog();
                                try
                                {
                                    if (frmPrjGenSearch.get_GenSearch.select == 1)
                                    {
                                        dataGridView1.NotifyCurrentCellDirty(true);
                                        dataGridView1.EndEdit();
                                        dataGridView1.Rows[view].Cells[9].Value = frmPrjGenSearch.get_GenSearch.prjName;
                                        auto_size_col(dataGridView1, 0);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        auto_size_col(dataGridView1, 0);
                    }
                    catch
                    {

                    }
                }
            }
            // A confirmed cost-centre choice fills columns 7 and 8 from the first two columns of
            // the chosen row, then focus moves to column 9.
            if (e.ColumnIndex == 7 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                try
                {
                    frmSearchCoast.get_Coast.mode = 1;
                    frmSearchCoast.get_Coast.ShowDialog();
                    if (frmSearchCoast.get_Coast.select == 1)
                    {
                        dataGridView1.NotifyCurrentCellDirty(true);
                        dataGridView1.EndEdit();
                        dataGridView1.Rows[view].Cells[7].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dataGridView1.Rows[view].Cells[8].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();                       
                        auto_size_col(dataGridView1, 0);
                        dataGridView1.CurrentCell = dataGridView1[9, view];
                    }
                }
                catch
                {

                }
            }
            // Project lookup on its own; it writes prjName without checking which projects the
            // row's account is linked to.
            if (e.ColumnIndex == 9 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                frmPrjGenSearch.get_GenSearch.ShowDialog();
                try
                {
                    if (frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        dataGridView1.NotifyCurrentCellDirty(true);
                        dataGridView1.EndEdit();
                        dataGridView1.Rows[view].Cells[9].Value = frmPrjGenSearch.get_GenSearch.prjName;
                        auto_size_col(dataGridView1, 0);
                    }
                }
                catch
                {
                }
            }
            // Each double-click advances the form-wide type counter through 0, 1, 2 and back to 0,
            // and writes that ItemType entry. Because the counter is shared, the next value
            // depends on earlier clicks in any row.
            if (e.ColumnIndex == 11 && (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1) && edit == 1)
            {
                type++;
                if (type > 2) type = 0;
                dataGridView1.CurrentRow.Cells[11].Value = ItemType[type].ToString();
            }

            if (e.ColumnIndex == 12 && (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1) && edit == 1)
            {
                // A select of 1 takes the name from the second column of the dialog's grid, and a
                // select1 of 1 takes its Orgin property; if both are set, Orgin wins because it is
                // written last.
                frm_ItemOrigin.get_ItemOrigin.isTrans = true;
                frm_ItemOrigin.get_ItemOrigin.ShowDialog();
                if (frm_ItemOrigin.get_ItemOrigin.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[12].Value = frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                }
                if (frm_ItemOrigin.get_ItemOrigin.select1 == 1)
                {
                    dataGridView1.CurrentRow.Cells[12].Value = frm_ItemOrigin.get_ItemOrigin.Orgin;
                }
            }
            if (e.ColumnIndex == 10 && (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1) && edit == 1)
            {
                // A confirmed tax type writes the first column of the chosen row into column 10.
                frmTaxType.get_TaxType.ShowDialog();
                if (frmTaxType.get_TaxType.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[10].Value = frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
            }
            if (e.ColumnIndex == 13 && (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1) && edit == 1)
            {
                // A confirmed tax number writes the second column of the chosen row into column
                // 13, after committing any open edit.
                frmTaxNoList.get_TaxNoList.ShowDialog();
                if (frmTaxNoList.get_TaxNoList.select == 1)
                {
                    dataGridView1.EndEdit();
                    dataGridView1.CurrentRow.Cells[13].Value = frmTaxNoList.get_TaxNoList.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                }
            }
            if (e.ColumnIndex == 14 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                // A confirmed crnList choice fills columns 14 and 15 from the first and third
                // columns of the chosen row. Then call_balance runs and focus moves to column 16.
                crnList.ShowDialog();
                if (crnList.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[14].Value = crnList.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView1.CurrentRow.Cells[15].Value = crnList.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                    call_balance();
                    dataGridView1.CurrentCell = dataGridView1[16, view];
                    auto_size_col(dataGridView1, 0);
                }
            }
            if (e.ColumnIndex == 5 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                // A confirmed remark writes the first column of the chosen row into column 5 and
                // resizes the columns.
                Remarks.ShowDialog();
                if (Remarks.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[5].Value = Remarks.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    auto_size_col(dataGridView1, 0);
                }
            }
        }

        /// <summary>
        /// After every committed cell edit, row_num and call_balance run, in edit mode or not.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            row_num(dataGridView1);
            call_balance();
        }

        /// <summary>
        /// In edit mode, entering any column but 0 gives that column's header an orange background
        /// with blue text and the cell yellow with blue text; CellLeave resets these styles.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col; int row;
            col = dataGridView1.CurrentCell.ColumnIndex;
            row = dataGridView1.CurrentCell.RowIndex;
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn dataGridViewColumn1 = dataGridView1.Columns[col];
                dataGridViewColumn1.HeaderCell.Style.BackColor = Color.Orange;
                dataGridViewColumn1.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Commits the edit, resets the highlight colours, formats amounts in edit mode and removes
        /// every per-cell style. It then checks the current row against the main form's cached
        /// account, cost-centre and project tables, and blanks amount cells that do not hold a
        /// number. The lookups and numeric checks run whether or not edit is 1.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();              
            }
            // The edit is committed first, so the formatting and checks below read the final
            // value.
            dataGridView1.EndEdit();
           
            try
            {
                int col, row;             
                col = dataGridView1.CurrentCell.ColumnIndex;
                row = dataGridView1.CurrentCell.RowIndex;
                if (col != 0)
                {
                    DataGridViewColumn dataGridViewColumn1 = dataGridView1.Columns[col];
                    dataGridViewColumn1.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    dataGridViewColumn1.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                // Columns 1, 2, 16 and 17 are regrouped with the configured decimal count only
                // while editing; errors here are ignored.
                if (edit == 1)
                {                  
                    Decimal_Point(1);
                    Decimal_Point(2);
                    Decimal_Point(16);
                    Decimal_Point(17);
                }
            }
            catch { }
            // Every cell in every row with its own style loses it, which removes the yellow
            // highlight CellEnter set and any other per-cell style.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    if (dataGridView1.Rows[i].Cells[j].HasStyle)
                    {
                        dataGridView1.Rows[i].Cells[j].Style = null;
                    }
                }
            }
            // An account code missing from AccCard's code column clears both code and name. Single
            // quotes are doubled so the filter string stays valid: a'b is searched as a''b.
            if (ALTENIX.PL.frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[3].Value = "";
                dataGridView1.CurrentRow.Cells[4].Value = "";
            }
            if (ALTENIX.PL.frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[7].Value = "";
                dataGridView1.CurrentRow.Cells[8].Value = "";
            }
            // A project is kept when it matches a project name exactly or that name with '#'
            // appended; for a project P, both P and P# are kept and anything else is cleared.
            if (ALTENIX.PL.frmMain.get_main.prjCard.Select("[اسم المشروع] = '" + dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0 && ALTENIX.PL.frmMain.get_main.prjCard.Select("[اسم المشروع]+'#' = '" + dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[9].Value = "";              
            }
            // Columns 1, 2, 15, 16 and 17 must parse as decimals; text such as 12a is blanked.
            chk_numiric(1);
            chk_numiric(2);
            chk_numiric(15);
            chk_numiric(16);
            chk_numiric(17);            

        }

        /// <summary>
        /// Blanks a current-row cell whose formatted text does not parse as a decimal in the
        /// current culture; an empty cell also fails and is set to an empty string. Grouped values
        /// such as 1,234.50 produced by Decimal_Point parse and are kept.
        /// </summary>
        private void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal d; bool ok = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!ok)
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
       
        /// <summary>
        /// Rewrites a current-row cell that parses as a decimal using a format built from "#,0."
        /// plus the text in row 0, column 18 of Point_DT. For example, if that text is 00, then
        /// 1234.5 becomes 1,234.50. The value is parsed again from Value, not from the formatted
        /// text.
        /// </summary>
        private void Decimal_Point(int cell)
        {
            
            dataGridView1.EndEdit();
            decimal d; bool ok = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (ok)
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));
            
        }

        /// <summary>
        /// Double-clicking a header opens a column search window bound to this grid and column.
        /// Columns 1, 2, 15, 16 and 17 open it in numeric mode, and read-only columns set
        /// enable_replace to 1. An open window named frmColumnsSearch is closed first, and the new
        /// one is owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col; col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch f = new frmColumnsSearch();
                if (col == 1 || col == 2 || col == 15 || col == 16 || col == 17)
                    f.isNum = true;                
                if (dataGridView1.Columns[col].ReadOnly)
                    f.enable_replace = 1;
                f.lblColName.Text = dataGridView1.Columns[col].Name;
                f.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null)
                    if (dataGridView1.CurrentCell != null) f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                f.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form openform = Application.OpenForms["frmColumnsSearch"];
                if (openform != null)
                    openform.Close();
                f.Show(this);
            }
            
        }

        /// <summary>
        /// Attaches key handling and autocomplete to the editor of the cell being edited. Because
        /// the grid can reuse its editing control, the PreviewKeyDown handler is removed before it
        /// is added, so it stays attached once however often editing starts.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);               
            }
            // Columns 5, 3, 7 and 9 reload their suggestion lists every time editing starts.
            // Columns 3 and 7 take the second column of their tables, and columns 5 and 9 take the
            // first; other columns get an empty table.
            DataTable dt = new DataTable();
            if (dataGridView1.CurrentCell.ColumnIndex == 5)
                dt = rec.get_remarks();
            if (dataGridView1.CurrentCell.ColumnIndex == 3)
                dt = rec.get_acc_name();
            if (dataGridView1.CurrentCell.ColumnIndex == 7)
                dt = cst.get_coast();
            if (dataGridView1.CurrentCell.ColumnIndex == 9)
                dt = prj.get_all_prj_gen();
            AutoCompleteStringCollection col = new AutoCompleteStringCollection(); 
            foreach (DataRow dr in dt.Rows)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 5)
                    col.Add(dr[0].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 3)
                    col.Add(dr[1].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 7)
                    col.Add(dr[1].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 9)
                    col.Add(dr[0].ToString());
            }

            // Suggest mode with the custom list applies only to those four columns; any other
            // column turns autocomplete off, since the editing control can be reused across
            // columns.
            if (dataGridView1.CurrentCell.ColumnIndex == 5 || dataGridView1.CurrentCell.ColumnIndex == 3 || dataGridView1.CurrentCell.ColumnIndex == 7 || dataGridView1.CurrentCell.ColumnIndex == 9)
            {
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                    txt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                    txt.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;                  
                }
            }

        }

        /// <summary>
        /// Right-clicking in edit mode while the current column is 0 shows contextMenuStrip1.
        /// Right-clicking when the current column is not 0 shows contextMenuStrip2 in either mode.
        /// With an empty grid only the first can appear, and a missing current cell counts as
        /// column 0.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }

            if (e.Button == MouseButtons.Right && edit == 1 && c == 0)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && c != 0)
            {            
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
    }
}
