/*
 * Runs the voucher grid of the sales return form and the buttons around it. It covers custom
 * painting, keyboard shortcuts and navigation, product lookup on Enter, row editing, and document
 * delete, renumber and sequence checks. Many grid actions run only when the shared edit field is
 * 1, and they write through dt1, the DataTable bound to DGV_voucher, which is rebound after each
 * row is added. The last grid row is painted as a totals row from amt1..amt7, and navigation, row
 * moves and adding rows keep the cursor off it. Keyboard shortcuts and context menu items call the
 * button handlers through PerformClick, so the checks live in the buttons. Document operations go
 * through the gen, acc and book helpers and report through the shared frmOK and frmTowBtn dialogs,
 * whose select field holds the user's choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;



namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Formats a cell of the current row with thousands separators, taking the decimal count
        /// from Point_DT row 0, column col. That text is appended after "0." in the format, so if
        /// it held "00", 1234.5 would show as "1,234.50". EndEdit runs first so FormattedValue
        /// holds the committed text, and text that does not parse is left unchanged.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal temp;
            bool ok = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out temp);
            if (ok)
              
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }
        /// <summary>
        /// Right-click menus: contextMenuStrip1 appears only while editing, in full-row selection,
        /// with column 0 current. contextMenuStrip2 appears for any other current column, but only
        /// when the grid has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With no current cell the property access throws, and the catch keeps ColIndex at 0,
            // so the row menu test can still pass.
            int ColIndex = 0;
            try
            {
                ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == System.Windows.Forms.MouseButtons.Right && edit == 1 && ColIndex == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                this.contextMenuStrip1.Show(MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right &&  ColIndex != 0 )
            {
                this.contextMenuStrip2.Show(MousePosition);

            }
        }

        /// <summary>
        /// Owner-draws three kinds of cells and sets e.Handled so the grid skips its own painting
        /// for them: column headers, the column 0 cell of each row, and every cell of the last row.
        /// Any exception, including a null CurrentCell at the start, is swallowed, and the default
        /// painting remains.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                int ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                int X = e.CellBounds.X, Y = e.CellBounds.Y;
                int Width = e.CellBounds.Width, Height = e.CellBounds.Height;
                // The text rectangle sits 5 pixels lower because format only centres text
                // horizontally.
                RectangleF NRec = new RectangleF(X, Y + 5, Width, Height);

                Pen p = new Pen(DGV_voucher.GridColor, 1);


                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // Header cells arrive with RowIndex -1, and the loop matches e.ColumnIndex
                    // only when it is a real column index.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        // While editing, the header of the current column gets a blue caption and
                        // the selectedColumn image instead of the normal background.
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
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    // Column 0 is drawn as a header-style label showing its cell value; a null
                    // value throws here and falls to the catch.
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
                    // The last row shows the totals amt1..amt7 under the columns whose indexes are
                    // held in Qty1, Qty2, Qty3, value, NetWTax1, TaxAmount1 and RowDescount1, plus
                    // a caption in column 1. This loop runs after the row-number loop, so it
                    // paints over column 0 of that row again.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush SBrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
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
        /// Double-clicking a header opens a new frmColumnsSearch bound to this grid and column.
        /// Numeric mode is set for the quantity, price and discount columns, and enable_replace is
        /// set for read-only columns. Any open instance is closed first, so only one is shown,
        /// owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex == -1)
            {
                int columnIndex = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmSearch = new frmColumnsSearch();
                if (columnIndex == Qty1 || columnIndex == Qty2 || columnIndex == Qty3 || columnIndex == Price1 || columnIndex == RowDescount1) frmSearch.isNum = true;
                if (DGV_voucher.Columns[columnIndex].ReadOnly ) frmSearch.enable_replace = 1;
                frmSearch.lblColName.Text = DGV_voucher.Columns[columnIndex].Name;
                frmSearch.dgv = DGV_voucher;
                // selectedRow is set only when a cell is current; otherwise the search form keeps
                // its own value.
                if (DGV_voucher.CurrentCell != null) frmSearch.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frmSearch.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                Form openForm = Application.OpenForms["frmColumnsSearch"];
                if (openForm != null) openForm.Close();
                frmSearch.Show(this);

            }
        }
       

        /// <summary>
        /// The grid reuses one editing control across cells, so the handler is removed before it is
        /// added, which keeps PreviewKeyDown subscriptions from stacking up.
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


            // The product list is reloaded each time editing starts, and column 1 of each returned
            // row feeds the suggestions.
            DataTable t = new DataTable();
            t = prd.get_prd();
            AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
            foreach (DataRow row in t.Rows)
            {
                acsc.Add(row[1].ToString());
            }

            // Autocomplete must be switched off for other columns, because the reused TextBox
            // keeps the settings from a column 1 edit.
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
        /// Key handling for the editing control: function-key shortcuts, product lookup on Enter in
        /// column 1, Ctrl+S to set a wrap column, and Enter navigation. Nothing happens when edit
        /// is 0.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;

            // Holds the product text from before this key press. Later steps compare column 1 with
            // it, so units and price are reloaded only when the product changed.
            string PrdCode = "";
            PrdCode = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();


            int row = 0, rowSummation = 0, Col = 0;
            try
            {
                row = DGV_voucher.CurrentCell.RowIndex;
                rowSummation = DGV_voucher.CurrentCell.RowIndex;
                Col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                rowSummation = 0;
                Col = 0;
            }

            // Shortcuts run the same handlers as the buttons: F12 acts as a double-click, F4
            // deletes rows, F5 copies from above, and Insert inserts a row.
            if (e.KeyCode == Keys.F12)
            {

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
            if (e.KeyCode == Keys.Enter)
                DGV_voucher.EndEdit();
            // Enter in column 1 with product text resolves the product. Exactly one match from
            // search_get_prd fills the row directly; otherwise the product search dialog opens
            // prefilled with the text.
            if (e.KeyCode == Keys.Enter && Col == 1  && edit == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    // Columns of the lookup result used here: 0 is the product id written back to
                    // the PrdID cell, 1 is the name for column 2, and 3 is the unit index.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[PrdID].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][0].ToString();
                    // An empty quantity in column 4 defaults to "1" before FNgetPrdUnits receives
                    // it, together with the grid, the row and the column indexes 3, 4, 5, 6 and 1.
                    if (DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[rowSummation].Cells[4].Value = "1";
                    if (DGV_voucher.Rows[rowSummation].Cells[1].FormattedValue.ToString() != PrdCode) str.FNgetPrdUnits(DGV_voucher.Rows[rowSummation].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString(), DGV_voucher, rowSummation, 3, 4, 5, 6, 1);
                    // Any default price choice other than index 0 writes a price into column 7.
                    // The combo index is shifted down by one into the price table, so index 2
                    // reads price column 1.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowSummation].Cells[1].FormattedValue.ToString() != PrdCode)
                    {
                        DGV_voucher.Rows[rowSummation].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // After a product is set, the cursor moves to column 3 of the same row.
                    DGV_voucher.CurrentCell = DGV_voucher[3, rowSummation];
                  

                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
                        // ShowDialog blocks until the search closes. select equal to 1 means a
                        // product was picked, and its code and name come from the dialog's current
                        // row.
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[rowSummation].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowSummation].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[rowSummation].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[rowSummation].Cells[4].Value = "1";
                            // Products picked in the dialog always use unit index 1, not a
                            // looked-up UnitIndex.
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


            // Ctrl+S stores the current column in stopCol and colours every column after it
            // orange, and Enter navigation then wraps to the next row after that column. All
            // columns are reset to white first, so only the latest mark shows.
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

                    // If the marking throws, stopCol goes back to 0, which means no wrap column.
                    stopCol = 0;

                }
            }
            // Enter moves to the next visible column or wraps to column 1 of the next row; this is
            // skipped when the cursor is on the last row.
            if (e.KeyData == (Keys.Enter) && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {

                DGV_voucher.EndEdit();

                // A stopCol of 0 means wrap after the last column. Example: stopCol 4 gives
                // stopColEnd 5, so Enter in column 4 fails the test below and wraps.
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
                    // Each pass steps past the next column only while it is hidden. With column 3
                    // hidden and column 4 visible, Enter in column 2 lands in column 4.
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


                // Reaching the last row would put the cursor on the totals row, so a row is added
                // to dt1 and the grid is rebound, which keeps the totals row last.
                if (nextRow == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();

                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                try
                {


                    // Setting CurrentCell throws for a column past the end or a hidden cell. The
                    // fallback moves to column 1 of the row after nextRow, first adding a row if
                    // the starting row was second to last.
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

            // Enter commits any pending edit even when none of the branches above ran.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                DGV_voucher.EndEdit();


            }



        }

        /// <summary>
        /// Removing rows with the Delete key is always cancelled, so rows leave the grid only
        /// through btnDelRow and its confirmation.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;

        }
        /// <summary>
        /// Deletes the whole document after a chain of checks, each ending in a message. The checks
        /// are the UserCmdMsg command check, read-only permission in column 4 of the user row, a
        /// reservation held by another device, the column 6 permission needed for checked
        /// documents, and frozen status.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 4)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if (gen.ChkDocRes(txtLastIntID.Text, "SReturn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "SReturn").Rows[0][0].ToString();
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
                // The posted notice does not return, so the delete confirmation is still offered
                // after it.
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
                    // The document is flagged deleted and its header and entry details are sent to
                    // the recycle bin. The header, the entries and the detail sets "0", "1" and
                    // "2" then all receive the same status text.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_Sreturn_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);
                    acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");

                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_Sreturn_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_Sreturn_deteles(txtDoc.Text, "غير مرحل", "1");
                    acc.post_Sreturn_deteles(txtDoc.Text, "غير مرحل", "2");

                    // Steps back one position. txtPosition is one-based, so position 3 becomes 2
                    // and the box shows "3".
                    position--;
                    txtPosition.Text = (position + 1).ToString();

                    gen.update_all_balance();
                    // dt is refreshed so the checks below use the document count after the delete.
                    dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                    // Deleting the first document leaves position at -1, and it is reset to 0 when
                    // documents remain.
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    // The recycle toolbar icon is chosen by whether gen.recycle returns any rows.
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                    else frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;

                    // With no document left, the box stays at 1 and the document buttons are
                    // disabled.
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

                    // When txtPosition equals dt.Rows.Count - 1, both tests pass and the second
                    // one runs last, leaving Next and Last enabled.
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

                    // Loads header and details again through get_last_pruch_no and
                    // get_last_pruch_deteles, and any exception is swallowed.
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
        /// Appends a row to dt1 and rebinds, then puts the cursor in column 1 of the row just above
        /// the last grid row. Afterwards it renumbers rows and recalculates through call_balance.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }

        }
        /// <summary>
        /// One row means only the last grid row exists, so there is nothing to delete.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();

            if (frmTowBtn.get_TowBtn.select == 0)
                return;


            try
            {
                // Every selected row except the last grid row is removed. The table then gets
                // AcceptChanges, which drops deleted rows and also marks every remaining row
                // unchanged.
                foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
                {
                    if (row.Index == DGV_voucher.Rows.Count - 1)
                        continue;
                    DGV_voucher.Rows.Remove(row);
                }
                row_num(DGV_voucher);
            }
            catch
            {

            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();

        }
        /// <summary>
        /// Copies the current column's value from the nearest earlier row where it is not empty.
        /// From row 5 with rows 4 and 3 empty, Rrow ends at 3 and row 2 is copied. On the first
        /// row, or when every row above is empty, the index reaches -1, the access throws, and
        /// nothing is copied.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int Rrow = DGV_voucher.CurrentCell.RowIndex;
                    int col = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[Rrow - 1].Cells[col].Value.ToString() == string.Empty) Rrow--;
                    }
                    DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[Rrow - 1].Cells[col].Value;
                    // Copying a product code in column 1 also copies its name from column 2.
                    if (col == 1)
                    {

                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[Rrow - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col + 1].Value = DGV_voucher.Rows[Rrow - 1].Cells[col + 1].Value;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Copies the current cell's value into every row below it, down to and including the last
        /// grid row; this runs only while editing, and errors are swallowed.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = DGV_voucher.CurrentCell.RowIndex;
            int col = DGV_voucher.CurrentCell.ColumnIndex;

            try
            {
                if (edit == 1)
                {
                    for (int i = row + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[col].Value = DGV_voucher.Rows[row].Cells[col].Value;
                }
            }
            catch { }
        }


        /// <summary>
        /// Inserts a blank row at the cursor. A row is appended to dt1, then each row from the
        /// bottom up takes the formatted text of the row above, so no row is overwritten before it
        /// is copied. With the cursor on row 2 and 6 rows, row 5 takes row 4, then 4 takes 3, then
        /// 3 takes 2. Values move as strings, and the current row is then cleared except for column
        /// 0, which row_num renumbers.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {

            if (edit == 1)
            {
                dt1.Rows.Add();

                DGV_voucher.DataSource = dt1;

                int row = DGV_voucher.CurrentCell.RowIndex;

                for (int i = DGV_voucher.RowCount - 1; i > row; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();


                    }

                }

                for (int j = 1; j < DGV_voucher.Columns.Count; j++)
                {
                    DGV_voucher.Rows[row].Cells[j].Value = "";
                }
                row_num(DGV_voucher);

            }
        }
        /// <summary>
        /// Moving needs a selected row; without one, SelectedRows[0] throws and the catch ignores
        /// it.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch { }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {

            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch { }


        }
        /// <summary>
        /// Swaps every cell of the first selected row with the row above and moves the selection
        /// with it; the first row does not move.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                {
                    var v = DGV_voucher[j, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[j, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[j, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[j, DGV_voucher.SelectedRows[0].Index - 1].Value = v;
                }
                int h2 = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[h2 - 1].Selected = true;
            }
        }
        /// <summary>
        /// The same swap with the row below. The second-to-last row is not moved down, so the last
        /// grid row is never swapped.
        /// </summary>
        private void row_down()
        {

            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                {
                    var v = DGV_voucher[j, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[j, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[j, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[j, DGV_voucher.SelectedRows[0].Index + 1].Value = v;
                }

                int h2 = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[h2 + 1].Selected = true;
            }

        }
        /// <summary>
        /// Context menu items reuse the buttons through PerformClick, so the buttons' edit checks
        /// and confirmations still apply.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }

        /// <summary>
        /// Renumbers the book's documents after the permission, document-name and recycle-bin
        /// checks and a confirmation, then reloads the form through btnReload.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {

                // set_optons runs before the recycle-bin check, so it runs even when renumbering
                // is refused.
                set_optons();
                // The start number is passed zero-based, so "1" gives 0; text that is not numeric
                // makes Convert.ToInt32 throw FormatException.
                int loc = Convert.ToInt32(txtStartNo.Text) - 1;

                if (book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    acc.sort_Sreturn_no(Convert.ToInt32(txtBookNo.Text), loc);
                    frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();


                    btnReload.PerformClick();

                }


            }
        }

        /// <summary>
        /// Reports whether the book sequence is sound by comparing the two values from
        /// chck_Sreturn_sort as 64-bit integers; unequal values mean it is not sound. No message is
        /// shown when no documents are loaded, no row comes back, or the first value is empty.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            int flag = 0;
            if (acc.chck_Sreturn_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_Sreturn_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
                return;

            if (Convert.ToInt64(acc.chck_Sreturn_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_Sreturn_sort(txtBookNo.Text).Rows[0][1].ToString())) flag = 1;
            if (flag == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();



            }
            if (flag == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;

                frmOK.get_Ok.ShowDialog();

            }
        }

        /// <summary>
        /// Opens the store picker as a modal dialog, and when a store was chosen, shows the first
        /// cell of its current row as the button text.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {

            frmStor Fstor = new frmStor();
            Fstor.ShowDialog();
            if (Fstor.select == 1) btnStor.Text = Fstor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }



    }
}
