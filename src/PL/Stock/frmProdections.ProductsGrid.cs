/*
 * Handles the second voucher grid (DGV_voucher1), the form-wide keyboard shortcuts and saving.
 * When focus leaves a cell, the cell-leave handler normalizes the numeric columns and clears item
 * codes that are not in the product card table. It then fills a default price and recomputes
 * totals through call_balance1, and those totals are what the painting handler draws in the grid's
 * last row. The editing-control hook attaches dataGridView2_PreviewKeyDown, which resolves typed
 * item codes and moves Enter across visible columns, appending rows to dt2. Saving recalculates
 * all balances, checks the license and document name, then runs save on the UI thread while a
 * modal loading dialog is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using ALTENIX.BL;
using FastReport;
using ALTENIX.PL.Account;
using System.Xml.Serialization;
using System.Security.Cryptography;
using ALTENIX.Properties;
using ALTENIX.PL.Stock;


namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        /// <summary>
        /// Commits any pending edit before reading cells, so every step below sees the typed value.
        /// The grid gets focus first when a cell is in edit mode, and only then is EndEdit called.
        /// </summary>
        private void dataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher1.IsCurrentCellInEditMode)
            {
                DGV_voucher1.Focus();
            }
            DGV_voucher1.EndEdit();
            // Failures here, for example when there is no current cell, are swallowed, and the
            // color reset and numeric checks are skipped without notice.
            try
            {
                int clumindex = DGV_voucher1.CurrentCell.ColumnIndex;
                int rowindex = DGV_voucher1.CurrentCell.RowIndex;
                // Column 0 is the row-number column drawn by dataGridView2_CellPainting, so only
                // the other columns get their header and cell colors reset.
                if (clumindex != 0)
                {
                 DataGridViewColumn column = DGV_voucher1.Columns[clumindex];
                column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                DGV_voucher1.CurrentCell.Style.BackColor = Color.White;
                column.HeaderCell.Style.ForeColor = Color.Black;
                DGV_voucher1.CurrentCell.Style.ForeColor = Color.Black;
                }
              
                // Runs only while edit is 1. Columns 4 to 8 pass through chk_numiric1, and columns
                // 4 to 7 through Decimal_Point; column 7 gets 18 as its second argument instead of
                // ColType.PointAmount.
                if (edit == 1)
                {
                    chk_numiric1(4); 
                    chk_numiric1(5); 
                    chk_numiric1(6);
                    chk_numiric1(7);
                    chk_numiric1(8);
                    Decimal_Point(4, (int)ColType.PointAmount, DGV_voucher1);
                    Decimal_Point(5, (int)ColType.PointAmount, DGV_voucher1);
                    Decimal_Point(6, (int)ColType.PointAmount, DGV_voucher1);                
                    Decimal_Point(7, 18, DGV_voucher1);                
                }
            }
            catch
            {
            }
            // Drops every per-cell style in the grid, including the White and Black just set on
            // the current cell, so of the color changes above only the header styles remain.
            for (int i = 0; i < DGV_voucher1.RowCount; i++)
            {
                for (int s = 0; s < DGV_voucher1.ColumnCount; s++)
                {
                    if (this.DGV_voucher1.Rows[i].Cells[s].HasStyle)
                    {
                        DGV_voucher1.Rows[i].Cells[s].Style = null;
                    }

                }
            }
            // Looks up the column-1 code in frmMain.get_main.PrdCard with a DataTable filter; each
            // single quote is doubled so a code containing one still forms a valid filter string.
            // With no match, the code, item name and column 3 are blanked.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher1.CurrentRow.Cells[1].Value = "";
                DGV_voucher1.CurrentRow.Cells[(int)col1.ColItemName].Value = "";
                DGV_voucher1.CurrentRow.Cells[3].Value = "";
            }
            // Only when the code column is left in edit mode, and the price in column 7 is still
            // empty. SelectedIndex 0 of cmbDefultPrice leaves the price alone, and index n reads
            // column n-1 of the unit-1 price table; for example, index 2 reads column 1.
            if (edit == 1 && e.ColumnIndex == 1)
            {
                if (DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher1.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty
                    && cmbDefultPrice.SelectedIndex != 0 && cmbDefultPrice.SelectedIndex != 0)
                {
                    DGV_voucher1.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                }
            }
            // Totals are recomputed last, after the cells have been normalized and possibly
            // cleared.
            call_balance1();
        }

        /// <summary>
        /// Chooses between two context menus by the current column. If reading the current cell
        /// throws, coloumEdit stays 0 and is treated as the row-number column.
        /// </summary>
        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int coloumEdit = 0;
            try
            {
                coloumEdit = DGV_voucher1.CurrentCell.ColumnIndex;
            }
            catch  {
            }

            // Menu 1 opens only on a right-click in edit mode, in full-row selection, with the
            // row-number column current.
            if (e.Button == MouseButtons.Right && edit==1 && coloumEdit ==0 && DGV_voucher1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(MousePosition);
           
            }
        
              // Returns when the grid has no rows, so contextMenuStrip2 never opens on an empty
              // grid; the menu 1 check above has already run.
              if (DGV_voucher1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && coloumEdit !=0)
            {
                contextMenuStrip2.Show(MousePosition);       
            }
        }

        /// <summary>
        /// Draws three regions itself and sets e.Handled so the grid skips its default painting for
        /// them: headers, the row-number column and the last row, which serves as the totals row.
        /// Any exception, for example with no current cell, is swallowed; if it happens before
        /// e.Handled is set, the cell falls back to default painting.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush OrangeColor = new SolidBrush(Color.Black);
                int EditelCol = DGV_voucher1.CurrentCell.ColumnIndex;
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;

                int x, width;
                int y = e.CellBounds.Y;
                x = e.CellBounds.X;
                width = e.CellBounds.Width;
                int height = e.CellBounds.Height;
                // The text rectangle is shifted 5 pixels down, while the border rectangle below
                // uses the unshifted cell bounds.
                RectangleF rectangle1 = new RectangleF(x, y + 5, width, height);

                Pen borderPen = new Pen(DGV_voucher1.GridColor, 1);
              

                // header
                for (int i = 0; i < DGV_voucher1.ColumnCount; i++)
                {
                    // Header cells have RowIndex -1. In edit mode the column that holds the
                    // current cell is marked with blue text and the selectedColumn image; every
                    // other header gets black text on ColuomBackGround.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == EditelCol && edit == 1) OrangeColor = new SolidBrush(Color.Blue); else OrangeColor = new SolidBrush(Color.Black);
                        if (i == EditelCol && edit == 1) e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds); else e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher1.Columns[i].HeaderText, headerFont, OrangeColor, rectangle1, stringFormat);
                        e.Graphics.DrawRectangle(borderPen, x, y, width, height);
                        e.Handled = true;
                        OrangeColor.Dispose();
                    }
                }
                // row number column
                for (int i = 0; i < DGV_voucher1.RowCount; i++)
                {
                    // Writes the row's column-0 Value as centered text. A null Value throws, and
                    // that cell then paints by default. For the last row, the totals section below
                    // repaints the background over this number and leaves column 0 blank.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush SilverColor = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher1.Rows[i].Cells[0].Value.ToString(), headerFont, SilverColor, e.CellBounds, stringFormat);
                        e.Handled = true;
                        SilverColor.Dispose();
                    }
                }
                // totals row
                for (int i = 0; i < DGV_voucher1.ColumnCount; i++)
                {

                    // The last grid row is drawn as a totals row. It shows the amt11, amt22, amt33
                    // and amt44 strings in columns 4, 5, 6 and 8 and a label in column 1, while
                    // column 7 and the rest show only the background and border.
                    if (e.RowIndex == DGV_voucher1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font headerFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush headerbrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                        if (i == 4) e.Graphics.DrawString(this.amt11, headerFont, headerbrush, rectangle1, stringFormat);
                        if (i == 5) e.Graphics.DrawString(this.amt22, headerFont, headerbrush, rectangle1, stringFormat);
                        if (i == 6) e.Graphics.DrawString(this.amt33, headerFont, headerbrush, rectangle1, stringFormat);
                        if (i == 8) e.Graphics.DrawString(this.amt44, headerFont, headerbrush, rectangle1, stringFormat);
                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", headerFont, headerbrush, rectangle1, stringFormat);
                        e.Graphics.DrawRectangle(borderPen, x, y, width, height);
                        e.Handled = true;
                        headerbrush.Dispose();

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens frmColumnsSearch for the double-clicked header column. Columns 4 to 7 are flagged
        /// numeric, and read-only columns set enable_replace to 1. Any already open instance is
        /// closed first, so only one exists at a time, and the new one is shown modeless with this
        /// form as owner.
        /// </summary>
        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = DGV_voucher1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch con = new frmColumnsSearch();
                if (index == 4 || index == 5 || index == 6 || index == 7) con.isNum = true;
                if (DGV_voucher1.Columns[index].ReadOnly) con.enable_replace = 1;
                con.lblColName.Text = DGV_voucher1.Columns[index].Name;
                con.dgv = DGV_voucher1;
                if (DGV_voucher1.CurrentCell != null) con.selectedRow = DGV_voucher1.CurrentCell.RowIndex;
                con.col = DGV_voucher1.Columns[e.ColumnIndex].Index;
                Form frmOp = Application.OpenForms["frmColumnsSearch"];
                if (frmOp != null) frmOp.Close();
                con.Show(this);
            }
        }

        /// <summary>
        /// The grid reuses the same text editing control for many cells, so the handler is removed
        /// before being added to keep exactly one subscription; otherwise each key would run
        /// dataGridView2_PreviewKeyDown once per earlier subscription.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dataGridViewTextBox = e.Control as DataGridViewTextBoxEditingControl;
                dataGridViewTextBox.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView2_PreviewKeyDown);
                dataGridViewTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView2_PreviewKeyDown);
            }

            // The product list is queried with an empty search each time an editor is shown.
            // Column 1 of the result becomes the suggestion list, used only for the code column.
            DataTable dt = new DataTable();
            dt = prd.search_get_prd("");
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
            {
                col.Add(row[1].ToString());
            }
            if (DGV_voucher1.CurrentCell.ColumnIndex == 1)
            {
                TextBox textBoxAc = e.Control as TextBox;


                if (textBoxAc != null)
                {
                    textBoxAc.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBoxAc.AutoCompleteSource = AutoCompleteSource.CustomSource;

                    textBoxAc.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                // Because the editing control is shared, suggestions set for column 1 would carry
                // over to other columns unless they are switched off here.
                TextBox textBoxAc = e.Control as TextBox;
                if (textBoxAc != null)
                {
                    textBoxAc.AutoCompleteMode = AutoCompleteMode.None;

                }
            }


        }

void dataGridView2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Does nothing while edit is 0.
            if (this.edit == 0) return;
            // Code keeps the column-1 text as it was before this key was handled; it is compared
            // further down to decide whether the price gets refilled.
            string Code = "";
            Code = DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString();

            int rowCount;
            int Newrow;
            int currentCol;
            try
            {
                rowCount = DGV_voucher1.CurrentCell.RowIndex;
                Newrow = DGV_voucher1.CurrentCell.RowIndex;
                currentCol = DGV_voucher1.CurrentCell.ColumnIndex;
            }
            catch
            {
                rowCount = 0; Newrow = 0; currentCol = 0;
            }
            // F12 replays a double-click on the current cell; F3, F4, F5 and Insert forward to
            // their buttons.
            if (e.KeyCode == Keys.F12)
            {
                this.dataGridView2_CellDoubleClick(DGV_voucher1, new DataGridViewCellEventArgs(this.DGV_voucher1.CurrentCell.ColumnIndex, DGV_voucher1.CurrentRow.Index));
            }


            if (e.KeyCode == Keys.F3)
            {
                txtCloseBalance.PerformClick();
            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow1.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate1.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow1.PerformClick();
            }
            if (e.KeyCode == Keys.Return) DGV_voucher1.EndEdit();
            // Enter on a non-empty code cell resolves the code. With exactly one search match, the
            // unit index is read from column 3 of the match, the name from column 1 and the
            // canonical code from column 0.
            if (e.KeyCode == Keys.Return && currentCol == 1 && edit == 1 && DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher1.EndEdit();
                if ( prd.search_get_prd(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());

                    // The name is set before the code cell is overwritten, so both queries still
                    // search with the typed text; swapping the two lines would search the name
                    // with the canonical code instead.
                    DGV_voucher1.CurrentRow.Cells[(int)col1.ColItemName].Value = prd.search_get_prd(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher1.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    // An empty quantity becomes 1 before FNgetPrdUnits fills the unit-related
                    // columns 3 to 6 of this row.
                    if (DGV_voucher1.Rows[Newrow].Cells[(int)col1.Qty].FormattedValue.ToString() == string.Empty) DGV_voucher1.Rows[Newrow].Cells[(int)col1.Qty].Value = "1";
                    str.FNgetPrdUnits(DGV_voucher1.Rows[Newrow].Cells[1].Value.ToString(), UnitIndex, "1",DGV_voucher1, Newrow,3, 4,5,6,1);
                    // The price is refilled only when the resolved code differs from the text
                    // captured at the start. For example, typing a partial code that resolves to a
                    // longer one refills the price, while typing the exact code leaves an existing
                    // price unchanged.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher1.Rows[Newrow].Cells[1].FormattedValue.ToString() != Code)
                    {
                        DGV_voucher1.Rows[Newrow].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher1);
                    auto_size_col(DGV_voucher1, 0);
                    // Moves the cursor to column 3 once the row is filled.
                    DGV_voucher1.CurrentCell = DGV_voucher1[3, Newrow];
                }
                else
                {
                    // With zero or several matches, frmPrdSearch opens prefilled with the typed
                    // text. select equal to 1 means a row was chosen, and its codes then go
                    // through the same filling steps as above, with the unit index fixed at 1.
                    if (DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher1.Rows[Newrow].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher1.Rows[Newrow].Cells[(int)col1.ColItemName].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher1.Rows[Newrow].Cells[(int)col1.Qty].FormattedValue.ToString() == string.Empty) DGV_voucher1.Rows[Newrow].Cells[(int)col1.Qty].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher1.Rows[Newrow].Cells[1].Value.ToString(), 1, "1", DGV_voucher1, Newrow, 3, 4, 5,6,1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher1.Rows[Newrow].Cells[1].FormattedValue.ToString() != Code)
                            {
                                DGV_voucher1.Rows[Newrow].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher1.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher1);
                            auto_size_col(DGV_voucher1, 0);
                            DGV_voucher1.CurrentCell = DGV_voucher1[3, Newrow];
                        }
                    }

                }
            }

            // Enter on any row but the last moves to the next visible column. At the last column
            // it wraps to column 1 of the next row.
            if(e.KeyData == Keys.Return  && edit == 1 && DGV_voucher1.CurrentCell.RowIndex != DGV_voucher1.Rows.Count - 1)
            {
                DGV_voucher1.EndEdit();
                int column = this.DGV_voucher1.CurrentCell.ColumnIndex;
                int rowindex = this.DGV_voucher1.CurrentCell.RowIndex;
                int Ncolumn = this.DGV_voucher1.CurrentCell.RowIndex;

                if (column < DGV_voucher1.Columns.Count - 1)
                {
                    // Skips hidden columns to the right of the current one before stepping. For
                    // example, from column 2 with column 3 hidden and column 4 visible, the cursor
                    // ends on column 4.
                    for (int i = column; i < DGV_voucher1.ColumnCount - 1; i++)
                        if (!this.DGV_voucher1.Columns[column + 1].Visible)
                        {
                            column++;
                        }
                    column++;
                }
                else
                {
                    column = 1;
                    rowindex++;
                }
                // If the target is the last row, the totals row, a blank row is added to dt2 and
                // the DataSource reassigned, so the totals row stays at the bottom and data entry
                // never lands on it; row_num then renumbers column 0.
                if (rowindex == this.DGV_voucher1.RowCount - 1)
                {
                    dt2.Rows.Add();
                    this.DGV_voucher1.DataSource = dt2;
                    this.row_num(DGV_voucher1);
                }
                try
                {
                    this.DGV_voucher1.CurrentCell = this.DGV_voucher1[column, rowindex];
                }
                catch
                {
                    if (Ncolumn == this.DGV_voucher1.RowCount - 2)
                    {
                        dt2.Rows.Add();
                        this.DGV_voucher1.DataSource = dt2;
                        this.row_num(DGV_voucher1);
                    }
                    this.DGV_voucher1.CurrentCell = this.DGV_voucher1[1, rowindex+1];
                }

             }

            // Commits the edit again on Enter, whichever branch ran above.
            if (e.KeyCode == Keys.Return|| e.KeyCode == Keys.Enter)
            {
                DGV_voucher1.EndEdit();
            }
    

}
        /// <summary>
        /// Cancels every user deletion, so rows cannot be removed with the grid's own Delete key.
        /// </summary>
        private void dataGridView2_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;

        }
        /// <summary>
        /// On Enter, resolves the focused code box. With exactly one account match, the box gets
        /// the canonical ID and the name; with zero or several, frmAccNameSearch opens in mode 1
        /// with the typed text.
        /// </summary>
        private void frmProdections_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (txtAccID.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // The account's type in column 2 must equal "حساب تفصيلي";
                                // otherwise a red message is shown and both boxes are cleared. A
                                // failed lookup also clears both.
                                if (rec.searach_acc_by_ID(txtAccID.Text, string.Empty).Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear(); txtAccID.Clear(); 
                                }
                            }
                            catch
                            {
                                txtAccName.Clear(); txtAccID.Clear();
                            }

                        }
                        else
                        {
                            if (txtAccID.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                    // set_optons runs after every Enter, whether or not the account box had focus.
                    set_optons();

                }
                catch
                {
                }
                // Same resolution for the second account pair, txtAccID1 and txtAccName1, with its
                // own swallowed failures.
                try
                {
                    if (txtAccID1.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                        {
                            txtAccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                            txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID1.Text, string.Empty).Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName1.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName1.Clear(); txtAccID1.Clear();
                                }
                            }
                            catch
                            {
                                txtAccName1.Clear(); txtAccID1.Clear();
                            }
                        }
                        else
                        {
                            if (txtAccID1.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }

                            }

                        }
                    }

                    set_optons();

                }
                catch
                {
                }

                // Unlike the account boxes, the cost box opens frmSearchCoast on any result other
                // than a single match, even when the text is empty; this part has no try block.
                if (txtCostID.Focused)
                {
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        DataTable dtCost = cst.get_coast_search(txtCostID.Text);
                        txtCostID.Text = dtCost.Rows[0][0].ToString();
                        txtCostName.Text = dtCost.Rows[0][1].ToString();

                    }
                    else
                    {
                        frmSearchCoast.get_Coast.mode = 1;
                        frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                        }
                    }

                }
                // Suppressing Enter in the three grids keeps their default move-down from running
                // on top of the navigation done in dataGridView2_PreviewKeyDown.
                if (e.KeyData == Keys.Return && (DGV_voucher.Focused|| DGV_voucher1.Focused|| dgvSideEnt.Focused)) e.SuppressKeyPress = true;
            }
            // Ctrl+D, F9, Esc and F6 to F10 forward to their buttons.
            if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();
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
            // Right arrow triggers btnNext and Left arrow btnBack, each only while that button is
            // enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // In view mode the arrow keys are marked handled, so the focused control does not also
            // move after the voucher changes.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;
        }

        /// <summary>
        /// All three balances are recalculated before any check, so the save works with current
        /// totals.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            call_balance();
            call_balance1();
            SideEntBlance();
            DonglePermmision dp = new DonglePermmision();
            // When chk_OP_Count returns true, saving stops here without any message from this
            // method.
            if (dp.chk_OP_Count(dtpDate.Value)) return;
            // Saving is blocked with a message when the license lacks stock support and trial() is
            // true, or when the document name is empty or only whitespace.
            if (!dp.Stock() && dp.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
                call_save();
        }
        /// <summary>
        /// The worker's DoWork marshals save back to the UI thread. ShowDialog on the loading form
        /// blocks here, and its message loop is what carries out that marshaled call. The lines
        /// after ShowDialog run only once the loading dialog has closed.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();

            // Column 14 of the first owner row is parsed as a boolean. Together with a posted
            // voucher ("مرحل"), it triggers a printer choice, and callPrint runs only when a
            // printer was selected.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        /// <summary>
        /// Runs on a pool thread. Invoke blocks that thread until save completes on the UI thread,
        /// because save works with form controls, which have to be used from the thread that
        /// created them.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                frmLoading1.get_loading.Update();
                save();
            }));
        }
    }
}
