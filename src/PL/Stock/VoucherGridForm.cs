/*
 * Shared handlers for an invoice lines grid: each deriving form overrides the virtual members to
 * hand over its own grid, edit mode, stock label, default-price list, decimals table and unit
 * fields, and its designer wires the handlers below to the grid's events. Entering a cell
 * highlights it and shows the product's stock balance. Ending an edit converts quantities between
 * units and reformats them. Leaving a cell clears the highlighting, drops product codes not in the
 * product card, blanks non-numeric amounts and fills a default price. Ending an edit and leaving a
 * cell both call CallBalance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The lines grid's handlers the purchase invoice, the purchase return and the sales invoice
    /// share (their designers hook them by name). Each form hands over the members below; the
    /// column numbers are the ones all three declare. Not abstract, so the designer can still
    /// open the forms.
    /// </summary>
    public class VoucherGridForm : Form
    {
        /// <summary>
        /// Column numbers of the lines grid: 1 product code, 3 unit, 4 to 6 the quantity in each of
        /// three units, 7 price, 9 line discount; column 2 is cleared with the code and column 8 is
        /// checked as a number.
        /// </summary>
        private const int PrdID = 1, Unit = 3, Qty1 = 4, Qty2 = 5, Qty3 = 6, Price1 = 7, RowDescount1 = 9;
        private readonly Stor str = new Stor();
        /// <summary>
        /// Each of these throws until the deriving form overrides it, so any handler below fails on
        /// a form that has not supplied what it reads.
        /// </summary>
        protected virtual DataGridView Grid => throw new NotImplementedException();
        protected virtual int EditMode => throw new NotImplementedException();
        protected virtual Label QtyStockLabel => throw new NotImplementedException();
        protected virtual ComboBox DefultPriceCombo => throw new NotImplementedException();
        protected virtual DataTable PointDT => throw new NotImplementedException();
        /// <summary>
        /// Returned by reference so that FNgetUnitIndex writes the unit found straight into the
        /// deriving form's own fields.
        /// </summary>
        protected virtual ref int UnitIndexRef => throw new NotImplementedException();
        protected virtual ref int UnitRdbRef => throw new NotImplementedException();
        protected virtual void RowNum(DataGridView dgv) => throw new NotImplementedException();
        protected virtual void CallBalance() => throw new NotImplementedException();

        protected void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // With no current cell the property read throws, and column 0 is assumed.
            int x = 0;
            try
            {
                x = Grid.CurrentCell.ColumnIndex;
            }
            catch { }
            // In edit mode, a click in column 0 selects the whole row; any other column lets
            // single cells be selected again. Outside edit mode the selection mode is left as it
            // is.
            if (x == 0 && EditMode == 1)
            {
                Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (EditMode == 1)
            {
                Grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        protected void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (EditMode == 0) return;
            // Lines are renumbered after every edit, before the quantity work below.
            RowNum(Grid); 
            int c = Grid.CurrentCell.ColumnIndex;
            int r_num = Grid.CurrentCell.RowIndex;
            if (EditMode == 1 && (c == Qty1 || c == Qty2 || c == Qty3))
            {
                // Works out the row's unit from its unit cell and product, then converts the typed
                // quantity into the other unit columns; (c - 4) + 1 turns column 4, 5 or 6 into
                // quantity 1, 2 or 3.
                str.FNgetUnitIndex(Grid.Rows[r_num].Cells[Unit].Value.ToString(), Grid.Rows[r_num].Cells[PrdID].Value.ToString(), ref UnitIndexRef, ref UnitRdbRef);

                // Runs before the conversion, so text that is not a number is blanked first.
                chk_numiric(c);
                str.FNgetPrdUnits(Grid.Rows[r_num].Cells[PrdID].Value.ToString(), 
                    UnitIndexRef,
                    Grid.Rows[r_num].Cells[c].Value.ToString(),
                    Grid,
                    r_num,
                    Unit, Qty1, Qty2, Qty3, (c - 4) + 1);

            }

                // The balance is recalculated after any edited column, not only after quantities.
                CallBalance();

            if (EditMode == 1)
            {
                // Column 19 of PointDT holds the decimals for quantities, 18 those for prices and
                // discounts.
                Decimal_Point(Qty1, 19);
                Decimal_Point(Qty2, 19);
                Decimal_Point(Qty3, 19);
            }
        }

        protected void chk_numiric(int cell)
        {
            // The pending edit is committed first, so the text parsed is the one just typed.
            Grid.EndEdit();
            decimal v;
            // Parsed in the current culture; an empty cell fails the parse as well and is set to
            // "".
            bool isDecimal = decimal.TryParse(Grid.CurrentRow.Cells[cell].FormattedValue.ToString(), out v);
            if (!isDecimal)
                Grid.CurrentRow.Cells[cell].Value = "";
        }

        protected void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int c = Grid.CurrentCell.ColumnIndex;
            int r = Grid.CurrentCell.RowIndex;

            // Marks the entered column's header and the cell itself; CellLeave puts the colours
            // back.
            if (c != 0 && EditMode == 1)
            {
                DataGridViewColumn newColumn = Grid.Columns[c];
                newColumn.HeaderCell.Style.BackColor = Color.Orange;
                newColumn.HeaderCell.Style.ForeColor = Color.Blue;
                Grid.CurrentCell.Style.BackColor = Color.Yellow;
                Grid.CurrentCell.Style.ForeColor = Color.Blue;
            }
            if (Grid.Rows.Count > 1)
            {
                string stor = "";
                // A product with no stock row hides the label, as does any mode other than 1. An
                // empty balance shows as closed, zero as zero in red, a negative balance in red
                // and a positive one in black.
                if (str.get_prd_qty(Grid.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows.Count > 0 && EditMode == 1)
                {
                    stor = str.get_prd_qty(Grid.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][0].ToString();
                    QtyStockLabel.Visible = true;
                    if (stor != string.Empty)
                    {
                        if (Convert.ToDouble(stor) > 0)
                        {
                            QtyStockLabel.ForeColor = System.Drawing.Color.Black;
                            QtyStockLabel.Text = "الرصيد " + stor;
                        }
                        if (Convert.ToDouble(stor) < 0)
                        {
                            QtyStockLabel.ForeColor = System.Drawing.Color.Red;
                            QtyStockLabel.Text = "الرصيد " + stor;
                        }
                        if (Convert.ToDouble(stor) == 0)
                        {
                            QtyStockLabel.ForeColor = System.Drawing.Color.Red;
                            QtyStockLabel.Text = "الرصيد صفر";
                        }
                    }
                    if (stor == string.Empty)
                    {
                        QtyStockLabel.ForeColor = System.Drawing.Color.Red;
                        QtyStockLabel.Text = "الرصيد مغلق";
                    }
                }
                else
                    QtyStockLabel.Visible = false;
            }
        }

        protected void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // A null value makes ToString throw; the exception is swallowed and the tooltip
                // stays as it was.
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        protected void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (Grid.IsCurrentCellInEditMode)
            {
                // Focusing the grid while a cell is still being edited lets the EndEdit that
                // follows commit the text.
                Grid.Focus();
            }
            Grid.EndEdit();
            // Colour reset and formatting are skipped together if any step throws, for example
            // when there is no current cell.
            try
            {
            int c = Grid.CurrentCell.ColumnIndex;
            int r = Grid.CurrentCell.RowIndex;
            if (c != 0)
            {
                DataGridViewColumn newColumn = Grid.Columns[c];
                newColumn.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                Grid.CurrentCell.Style.BackColor = Color.White;
                newColumn.HeaderCell.Style.ForeColor = Color.Black;
                Grid.CurrentCell.Style.ForeColor = Color.Black;
            }
            if (EditMode == 1)
            {
                Decimal_Point(Qty1, 19);
                Decimal_Point(Qty2, 19);
                Decimal_Point(Qty3, 19);
                Decimal_Point(Price1, 18);
                Decimal_Point(RowDescount1, 18);
            }
            }
            catch { }
            // Every cell's own style is dropped, clearing highlighting left on any row, not only
            // on the current one.
            for (int index1 = 0; index1 < Grid.RowCount; index1++)
            {
                for (int index2 = 0; index2 < Grid.ColumnCount; index2++)
                {
                    if (Grid.Rows[index1].Cells[index2].HasStyle)
                    {
                        Grid.Rows[index1].Cells[index2].Style = null;
                    }
                }
            }
            // The code is looked up in the product card with single quotes doubled; when no
            // product matches, the code, column 2 and the unit are blanked.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + Grid.CurrentRow.Cells[PrdID].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                Grid.CurrentRow.Cells[PrdID].Value = "";
                Grid.CurrentRow.Cells[2].Value = "";
                Grid.CurrentRow.Cells[Unit].Value = "";
            }
            chk_numiric(Qty1);
            chk_numiric(Qty2);
            chk_numiric(Qty3);
            chk_numiric(Price1);
            chk_numiric(RowDescount1);
            chk_numiric(8);

            // Only on leaving the code column: an empty price is filled from the default price
            // list. Index 0 fills nothing; index 2, for example, takes column 1 of the first row
            // of the product's prices.
            if (EditMode == 1 && e.ColumnIndex == PrdID)
            {
                if (Grid.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty &&
                    Grid.CurrentRow.Cells[Price1].FormattedValue.ToString() == string.Empty && DefultPriceCombo.SelectedIndex != 0)
                {
                    Grid.CurrentRow.Cells[Price1].Value = str.get_Price_For_Multi_Units(Grid.CurrentRow.Cells[PrdID].FormattedValue.ToString(), 1).Rows[0][DefultPriceCombo.SelectedIndex - 1].ToString();
                }
            }
            if (EditMode == 1 && e.ColumnIndex == PrdID)
               
                str.ApplyPartNum(Grid.CurrentRow.Cells[PrdID].FormattedValue.ToString(), Grid, 21);
            CallBalance();
        }


        /// <summary>
        /// The format appends PointDT's stored text after the decimal point: if it holds "00",
        /// 1234.5 becomes "1,234.50". Text that does not parse is left as it is.
        /// </summary>
        protected void Decimal_Point(int cell, int col)
        {
            Grid.EndEdit();
            decimal temp;
            bool ok = decimal.TryParse(Grid.CurrentRow.Cells[cell].FormattedValue.ToString(), out temp);
            if (ok)
              
                Grid.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + PointDT.Rows[0][col].ToString() + "}", Convert.ToDecimal(Grid.CurrentRow.Cells[cell].Value.ToString())));
        }

        protected void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Row -1 means the double-click was on the column header.
            if (e.RowIndex == -1)
            {
                int columnIndex = Grid.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmSearch = new frmColumnsSearch();
                // Quantity, price and discount columns are searched as numbers; a read-only column
                // gets enable_replace set to 1.
                if (columnIndex == Qty1 || columnIndex == Qty2 || columnIndex == Qty3 || columnIndex == Price1 || columnIndex == RowDescount1) frmSearch.isNum = true;
                if (Grid.Columns[columnIndex].ReadOnly ) frmSearch.enable_replace = 1;
                frmSearch.lblColName.Text = Grid.Columns[columnIndex].Name;
                frmSearch.dgv = Grid;
                if (Grid.CurrentCell != null) frmSearch.selectedRow = Grid.CurrentCell.RowIndex;
                frmSearch.col = Grid.Columns[e.ColumnIndex].Index;
                // Any search window already open is closed first, so only one is open at a time;
                // the new one is owned by this form.
                Form openForm = Application.OpenForms["frmColumnsSearch"];
                if (openForm != null) openForm.Close();
                frmSearch.Show(this);

            }
        }
    }
}
