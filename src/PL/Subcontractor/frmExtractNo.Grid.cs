/*
 * Keeps a subcontractor extract's line-item grid and its totals in step with what the user types,
 * and loads a stored extract into the form. Editing events first clear non-numeric text in columns
 * 3, 4 and 6 of the current row, then call call_balance. call_balance recomputes columns 5 and 7
 * of every row, stores formatted column totals in amt3, amt4, amt5 and amt7, and derives tax, the
 * percentage deduction and the contractor net. CellPainting draws those amt fields into the last
 * grid row, which always acts as the totals row. The edit flag decides whether highlighting,
 * reformatting, row moves and label updates take effect, and Point_DT row 0 columns 18 and 19
 * supply the fractional part of every number format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using ZedGraph;
using FastReport;
using ALTENIX;


namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtractNo : Form
    {

   /// <summary>
   /// Skips the last grid row and any row with a blank column 1, then recomputes columns 5 and 7 of
   /// each remaining row in one of two modes chosen by rdbQty. It rewrites columns 3 to 7 as
   /// formatted strings and sums them for the totals row. A separate running amount, sum_amt7,
   /// feeds tax, deduction and net. When edit is not 1, only the grid and the amt fields change,
   /// and the labels keep the values loaded with the record.
   /// </summary>
   void call_balance()
        {
          
            // Reset on every pass so a discount tax from an earlier call cannot reach the net when
            // the discount or tax fields are now empty.
            DescTax = 0;
            string num3, num4, num5, num6;
            decimal sum_amt3 = 0, sum_amt4 = 0, sum_amt5 = 0, sum_amt7 = 0, sum_amt7_1 = 0, sum_amt7_6 = 0, sum_amt7_tax = 0;
          
            // Stops one row short because the last row is painted as the totals row by
            // CellPainting and must not be counted as data.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                {
                    num3 = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                    num4 = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                    num5 = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                    num6 = dataGridView1.Rows[i].Cells[6].FormattedValue.ToString();
                   

                    // Quantity mode: column 5 becomes column 3 plus column 4, and column 7 becomes
                    // column 5 times column 6.
                    if (rdbQty)
                    {
                        // These three checks run in order and later ones overwrite earlier ones.
                        // With column 3 empty, column 5 copies column 4. With both filled, it is
                        // their sum. With column 4 empty, column 5 is blanked whatever column 3
                        // holds.
                        if (num3 == string.Empty)
                            dataGridView1.Rows[i].Cells[5].Value = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();


                        if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        {
                            dataGridView1.Rows[i].Cells[5].Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString()) + Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                        }
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty)
                            dataGridView1.Rows[i].Cells[5].Value = "";
                        if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        {
                            // Example: column 3 = 10, column 4 = 5, column 6 = 2 gives column 5 =
                            // 15 and column 7 = 30.
                            dataGridView1.Rows[i].Cells[7].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString())
                                * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                        else
                            dataGridView1.Rows[i].Cells[7].Value = "";

                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty &&
                            dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        {
                            // Uses column 4, not column 5, so in the example above sum_amt7 gains
                            // 5 × 2 = 10 while column 7 shows 30. The totals row therefore shows a
                            // different figure from the one used for tax and net.
                            sum_amt7 += (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString())
                                        * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                    }
                    // Percentage mode: column 5 is column 4 minus column 3, and both amounts are
                    // column 6 scaled by a percentage.
                    if (!rdbQty)
                    {
                        if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        {
                            // Example: column 3 = 20, column 4 = 50 gives column 5 = 30. If either
                            // cell is empty, column 5 simply copies column 4 (possibly empty).
                            dataGridView1.Rows[i].Cells[5].Value =  (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) - Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString()));
                        }
                        else
                         dataGridView1.Rows[i].Cells[5].Value = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        {
                            // With column 4 = 50 and column 6 = 1000, column 7 = 50 / 100 × 1000 =
                            // 500.
                            dataGridView1.Rows[i].Cells[7].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) / 100
                                * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                        else
                            dataGridView1.Rows[i].Cells[7].Value = "";

                        if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty &&
                            dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        {

                            // Uses the column 5 difference instead: 1000 × 30 / 100 = 300 is added
                            // to sum_amt7, while column 7 still shows 500.
                            sum_amt7 += Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString())
                                * (Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) / 100);
                        }
                    }
                    // Formatting happens after the arithmetic, so values are stored back as
                    // strings with group separators. Columns 3 to 5 take their pattern from
                    // Point_DT column 19, and columns 6 and 7 from column 18.
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].Value.ToString())));

                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        dataGridView1.Rows[i].Cells[4].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].Value.ToString())));

                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        dataGridView1.Rows[i].Cells[5].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].Value.ToString())));

                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                        dataGridView1.Rows[i].Cells[6].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].Value.ToString())));

                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                        dataGridView1.Rows[i].Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].Value.ToString())));

                    // The sums re-parse the just-formatted strings; Convert.ToDecimal accepts the
                    // group separators the format added.
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        sum_amt3 += Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        sum_amt4 += Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        sum_amt5 += Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());

                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                        sum_amt7_1 += Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());

                }
            }
       




            // The formatted totals are kept in fields because CellPainting reads them when it
            // draws the last row. amt7 is the column 7 total, not sum_amt7.
            amt3 = sum_amt3.ToString();
            amt4 =  sum_amt4.ToString();
            amt5 =  sum_amt5.ToString();
            amt7 = sum_amt7_1.ToString();
            amt3 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt3)));
            amt4 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt4)));
            amt5 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt5)));
            amt7 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(amt7)));

                // Tax is computed only when both the rate and its id are filled and chkTax1 is
                // unchecked; otherwise sum_amt7_tax stays 0.
                if (txtTax.Text != string.Empty && txtTaxID.Text != string.Empty && chkTax1.Checked==false)
                {
                    if (!chkAmtIncTax)
                    {
                        // Amounts exclude tax, so tax is added on top: 1000 at 15 gives 150.
                        sum_amt7_tax = sum_amt7 * (Convert.ToDecimal(txtTax.Text) / 100);
                    }

                    if (chkAmtIncTax)
                    {
                        // Amounts already include tax, so the tax share is extracted: 1150 - 1150
                        // / 1.15 = 150.
                        sum_amt7_tax = sum_amt7 - (sum_amt7 / (1 + (Convert.ToDecimal(txtTax.Text) / 100)));
                    }

                }



                // The discount in txtDescAmt carries its own tax under the same conditions, for
                // example 100 at 15 gives DescTax = 15.
                if (txtTax.Text != string.Empty && txtTaxID.Text != string.Empty && chkTax1.Checked == false && txtDescAmt.Text != string.Empty)
                {
                    DescTax = Convert.ToDecimal( txtDescAmt.Text) * (Convert.ToDecimal(txtTax.Text) / 100);
                }

                // The percentage in HajezPercent applies only when HajezID is also set. In the
                // tax-inclusive case it is taken from the amount without tax: (1150 - 150) × 10% =
                // 100. In the exclusive case it is 1000 × 10% = 100.
                if (HajezPercent != string.Empty && HajezID != string.Empty)
                {
                    if (chkAmtIncTax)
                    sum_amt7_6 = (sum_amt7 - sum_amt7_tax) * (Convert.ToDecimal(HajezPercent) / 100);
                    
                    if(!chkAmtIncTax)
                    sum_amt7_6 = sum_amt7 * (Convert.ToDecimal(HajezPercent) / 100);
                }

                // Labels are rewritten only in edit mode; in view mode they keep the stored values
                // set by getLastSubContcractorNo.
                if (edit == 1)
                {
                    lblNet.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", sum_amt7);
                    lblHajezTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", sum_amt7_6);
                    lblTaxTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", sum_amt7_tax);
                    lblTotal.Text = amt7;
                    // Empty discount and payment fields are filled with 0.00 so the
                    // Convert.ToDecimal calls below do not throw. This change is visible to the
                    // user.
                    if (txtDescAmt.Text == string.Empty) txtDescAmt.Text = "0.00";
                    if (txtPayDown.Text == string.Empty) txtPayDown.Text = "0.00";
                    if (!chkAmtIncTax)
                    {
                        // Example for the exclusive case: 1000 - 100 deduction - 100 discount - 15
                        // discount tax - 50 payment + 150 tax = 885.
                        lblContractorNet.Text = ((sum_amt7 - sum_amt7_6)-(Convert.ToDecimal(txtDescAmt.Text)) -DescTax  - (Convert.ToDecimal(txtPayDown.Text)) + sum_amt7_tax).ToString();

                    }
                    if (chkAmtIncTax)
                    {
                        // The inclusive case adds no tax because it is already inside sum_amt7:
                        // 1150 - 100 - 100 - 15 - 50 = 885.
                        lblContractorNet.Text = ((sum_amt7 - sum_amt7_6) - (Convert.ToDecimal(txtDescAmt.Text)) - DescTax - (Convert.ToDecimal(txtPayDown.Text)) ).ToString();

                    }

                    // The raw decimal text written above is parsed again and reformatted with the
                    // Point_DT column 18 pattern.
                    lblContractorNet.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(lblContractorNet.Text)));


                }

        }
   /// <summary>
   /// Clicking column 0 in edit mode switches to full-row selection, which the delete and move
   /// commands rely on through SelectedRows. If there is no current cell, col_num stays 0 and
   /// full-row mode is used.
   /// </summary>
   private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col_num = 0;
            try
            {
                col_num = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (col_num == 0&& edit==1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if(edit==1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Renumbers the rows, then clears non-numeric text from columns 4, 3 and 6 of the current
        /// row before recomputing. call_balance would throw on unparsable text, so the clearing
        /// must come first.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            row_num(dataGridView1);
            chk_numiric(4); 
            chk_numiric(3);
            chk_numiric(6);
            call_balance();
        }

        /// <summary>
        /// Highlights the column header and the cell in edit mode; CellLeave removes these colours
        /// again.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col_num = dataGridView1.CurrentCell.ColumnIndex;
            int row_num = dataGridView1.CurrentCell.RowIndex;

            if (col_num != 0 && edit == 1)
            {
                DataGridViewColumn selectedColumn = dataGridView1.Columns[col_num];
                selectedColumn.HeaderCell.Style.BackColor = Color.Orange;
                selectedColumn.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }

        }

        /// <summary>
        /// Mirrors the cell value into its tooltip. A null value or a header index throws, and the
        /// empty catch leaves the tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works on the current row only. An empty cell is left alone, and any other text that
        /// decimal.TryParse rejects, such as 12a, is replaced with an empty string. Grouped numbers
        /// such as 1,234.50 pass.
        /// </summary>
        private void chk_numiric(int cell)
        {
            if (dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString() == string.Empty) return;
            dataGridView1.EndEdit();
            decimal Num;
            bool isNum = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out Num);
            if (!isNum)
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Reformats one current-row cell with the pattern from Point_DT column Dec; empty or
        /// non-numeric cells are left unchanged.
        /// </summary>
        private void Decimal_Point(int cell, int Dec)
        {
            dataGridView1.EndEdit();
            decimal Num;
            bool isNum = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out Num);
            if (isNum)
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][Dec].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));

        }

        /// <summary>
        /// Commits the edit before any value is read, so the checks and totals below see what was
        /// typed.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            // An exception here, for example from a null current cell, skips the reset and the
            // reformatting, but the loop below still runs.
            try
            {
                int col_num = dataGridView1.CurrentCell.ColumnIndex;
                int row_num = dataGridView1.CurrentCell.RowIndex;

                if (col_num != 0)
                {
                    DataGridViewColumn selectedColumn = dataGridView1.Columns[col_num];
                    selectedColumn.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    selectedColumn.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {

                    Decimal_Point(4, 19);
                    Decimal_Point(3, 19);
                    Decimal_Point(6, 18);
                }

            }
            catch { }
            // Clears every per-cell style, including the yellow set by CellEnter, so only one cell
            // is ever highlighted.
            for (int j = 0; j < dataGridView1.RowCount; j++)
            {
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (dataGridView1.Rows[j].Cells[i].HasStyle == true)
                    {
                        dataGridView1.Rows[j].Cells[i].Style = null;
                    }
                }

                // Rows with a blank column 1 have columns 2 to 7 emptied, so they carry no
                // amounts. This also applies to the last row, whose totals are painted from the
                // amt fields rather than read from its cells.
                if (dataGridView1.Rows[j].Cells[1].FormattedValue.ToString().Trim() == string.Empty)
                {
                    dataGridView1.Rows[j].Cells[2].Value = "";
                    dataGridView1.Rows[j].Cells[3].Value = "";
                    dataGridView1.Rows[j].Cells[4].Value = "";
                    dataGridView1.Rows[j].Cells[5].Value = "";
                    dataGridView1.Rows[j].Cells[6].Value = "";
                    dataGridView1.Rows[j].Cells[7].Value = "";
                }
            }
            // The same validate-then-recompute order as CellEndEdit keeps the totals current after
            // the reformatting above.
            chk_numiric(4);
            chk_numiric(3);
            chk_numiric(6);
            call_balance();
        }
        /// <summary>
        /// Takes over the drawing of three kinds of cells: column headers, column 0 of each row
        /// (which shows the row number), and every cell of the last row, which becomes the totals
        /// footer. The loops only look for the match for e.RowIndex and e.ColumnIndex. Any
        /// exception, for example a null current cell, is swallowed, and the cell may then be drawn
        /// by the default painter.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            try
            {
                SolidBrush SB = new SolidBrush(Color.Black);
                int col_num = dataGridView1.CurrentCell.ColumnIndex;
            
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                int x;
                int y = e.CellBounds.Y;
                x = e.CellBounds.X;
                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height;
                // Text is drawn 5 pixels lower than the cell top, while the border rectangle uses
                // the full cell bounds.
                RectangleF rect = new RectangleF(x, y + 5, w, h);
                Pen P = new Pen(dataGridView1.GridColor, 1);
                Font F = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush SBB = new SolidBrush(Color.Black);
                for (int iC = 0; iC < dataGridView1.ColumnCount; iC++)
                {


                    if (e.RowIndex < 0 && e.ColumnIndex == iC)
                    {


                        // In edit mode the current column's header gets the selected image and
                        // blue text; every other header gets the normal background and black text.
                        if (iC == col_num && edit == 1) SB = new SolidBrush(Color.Blue);
                        else SB = new SolidBrush(Color.Black);
                        if (iC == col_num && edit == 1) e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Columns[iC].HeaderText, F, SB, rect, format);
                        e.Graphics.DrawRectangle(P, x, y, w, h);
                        e.Handled = true;
                        SB.Dispose();


                    }
                }

                for (int iR = 0; iR < dataGridView1.RowCount; iR++)
                {
                    if (e.RowIndex == iR && e.ColumnIndex == 0)
                    {

                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[iR].Cells[0].Value.ToString(), F, SBB, e.CellBounds, format);
                        e.Handled = true;
                        SBB.Dispose();


                    }
                }

                for (int iC = 0; iC < dataGridView1.ColumnCount; iC++)
                {
                    // The last row shows the amt totals under columns 3, 4, 5 and 7 and a fixed
                    // caption under column 1. The other columns get only the background and
                    // border.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == iC)
                    {
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (iC == 3) e.Graphics.DrawString(amt3, F, SBB, rect, format);
                        if (iC == 4) e.Graphics.DrawString(amt4, F, SBB, rect, format);
                        if (iC == 5) e.Graphics.DrawString(amt5, F, SBB, rect, format);
                        if (iC == 7) e.Graphics.DrawString(amt7, F, SBB, rect, format);

                        if (iC == 1) e.Graphics.DrawString("مجـــاميــع", F, SBB, rect, format);
                        e.Graphics.DrawRectangle(P, x, y, w, h);
                        e.Handled = true;
                        SBB.Dispose();


                    }
                }


            }
            catch { }

        }
        /// <summary>
        /// Opens a search form for the double-clicked header. Column 4 is marked numeric, and
        /// read-only columns set enable_replace to 1. The grid, the current row and the column
        /// index are passed over. An already open instance is closed first, so only the new one
        /// stays open.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch qu = new frmColumnsSearch();
                if (col == 4) qu.isNum = true;
                if (dataGridView1.Columns[col].ReadOnly) qu.enable_replace = 1;
                qu.lblColName.Text = dataGridView1.Columns[col].HeaderText;
                qu.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) qu.selectedRow = dataGridView1.CurrentCell.RowIndex;
                qu.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form openForms = Application.OpenForms["frmColumnsSearch"];
                if (openForms != null) openForms.Close();
                qu.Show(this);
            }
        }

        /// <summary>
        /// A stopCol of 0 turns this off. Otherwise every column is reset to white and each column
        /// after stopCol is tinted orange; any exception sets stopCol back to 0.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int j = 0; j < dataGridView1.ColumnCount; j++)
            {
                dataGridView1.Columns[j].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }
        }

        /// <summary>
        /// A right click on column 0 in edit mode opens the row menu (delete and move). A right
        /// click on any other column opens the second menu, but only when the grid has rows. With
        /// no current cell, col_num counts as 0.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int col_num = 0;
            try
            {
                col_num = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && col_num == 0)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }

            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && col_num != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A single row is only the totals row, so there is nothing to delete.
            if (dataGridView1.Rows.Count == 1)
                return;

            // Uses the shared two-button dialog; a select value of 0 means the user declined.
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {
                return;
            }

            try
            {
                foreach (DataGridViewRow Row in dataGridView1.SelectedRows)
                {
                    // The last row is skipped because it is the totals row.
                    if (Row.Index == dataGridView1.Rows.Count - 1)
                    {
                    }
                    else
                        dataGridView1.Rows.Remove(Row);
                }
                row_num(dataGridView1);
            }
            catch { }

        }

        /// <summary>
        /// Exceptions, for example when no row is selected, are swallowed. The row numbers are
        /// refreshed even when edit is not 1.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(dataGridView1);
            }
            catch { }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(dataGridView1);
            }
            catch { }
        }


        /// <summary>
        /// Moves the row by swapping cell values with the row above, column by column, and keeps
        /// the row objects in place. Column 0 is swapped too, which is why the caller renumbers
        /// afterwards. The first row and the totals row are not moved. Example: with row 3
        /// selected, its values trade with row 2 and row 2 becomes selected.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0 && dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 1)
            {

                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object swap = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = swap;
                }

                int currentrowindex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[currentrowindex - 1].Selected = true;
            }

        }

        /// <summary>
        /// Blocked at the second-to-last row so data is never swapped into the totals row. With the
        /// totals row itself selected, index + 1 is out of range, and the caller's catch absorbs
        /// the exception.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {

                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object swap = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = swap;
                }

                int currentrowindex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[currentrowindex + 1].Selected = true;
            }

        }

        /// <summary>
        /// These menu handlers delegate to the buttons so the confirmation, edit check and
        /// renumbering all apply.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen g = new Gen();
            g.col_sum(dataGridView1);
        }
        /// <summary>
        /// Resets the header fields and the contractor, deduction, tax-flag and IsFree state for an
        /// empty record. The posting label gets the same yellow that getLastSubContcractorNo uses
        /// for any unposted caption. rdbQty and chkAmtIncTax are left unchanged.
        /// </summary>
        void clearText()
        {
            ContractorID = "";
            
            HajezID = "";
            txtContractorName.Clear();
            txtPrj.Clear();
            txtNo.Clear();
            txtContractorName.Clear();
            txtPrj.Clear();
            txtRemarks.Clear();
            txtPrintfieled1.Clear();
            txtPrintfieled2.Clear();
            txtPrintfieled3.Clear();
            txtPrintfieled4.Clear();
            txtPrintfieled5.Clear();
            txtDetales.Clear();
            txtRemarks.Clear();
            txtExtraxtNo.Clear();
            txtDoc.Clear();
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            txtCostID.Clear();
            txtCostName.Clear();
            txtContNo.Clear();
            txtDescAmt.Clear();
            txtDescDetales.Clear();
            txtPayDown.Clear();
            lblNewBalance.Text = "";
            lblLastBalance.Text = "";
            txtHajezPersent.Clear();
            chkTax1.Checked = false;
            IsFree = false;
            HajezPercent = "";
           }
  
        /// <summary>
        /// Rebuilds the grid from the details of txtID. Clearing a bound grid can throw, which is
        /// why it is wrapped. One blank row is always appended to serve as the totals row, so three
        /// stored lines give four grid rows. No stored lines give two blank entry rows plus that
        /// totals row.
        /// </summary>
        public void get_last_Subcontractor_deteles()
        {
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {

            }

            dt1 = Extract.getExtractDetales(txtID.Text);
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);

            }
            dt1.Rows.Add();

            dataGridView1.DataSource = dt1;

            call_balance();
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Shows the record at index position in dt. If dt is empty, the form is cleared and the
        /// grid is loaded from the current txtID; with no details, two blank rows are bound, the
        /// second of which becomes the totals row. After call_balance the labels are blanked again
        /// because in edit mode it would have written zero totals into them.
        /// </summary>
        private void getLastSubContcractorNo()
        {
            if (dt.Rows.Count == 0)
            {
                clearText();

                dt1 = Extract.getExtractDetales(txtID.Text);
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);

                    resize_dgv(dataGridView1);

                    call_balance();
                    lblNet.Text = "";
                    lblTotal.Text = "";
                    lblHajezTotal.Text = "";
                    lblTaxTotal.Text = "";
                    lblNewBalance.Text = "";
                    lblLastBalance.Text = "";
                    txtDescAmt.Clear();
                    txtDescDetales.Clear();
                    txtPayDown.Clear();
                    lblNewBalance.Text = "";
                    lblLastBalance.Text = "";
                    lblContractorNet.Text = "";
                    
                    txtHajezPersent.Clear();
                }
                return;
            }
           
            // The columns of dt are read by fixed index 0 to 36, so the query behind dt must keep
            // this exact order.
            txtID.Text = dt.Rows[position][0].ToString();
            txtNo.Text = dt.Rows[position][1].ToString();
            contID = dt.Rows[position][2].ToString();
            txtContNo.Text = contID;
            dtpDate.Text = dt.Rows[position][3].ToString();

            
            dtpStartDate.Text = dt.Rows[position][4].ToString();
            dtpEndDate.Text = dt.Rows[position][5].ToString();
           

            
            txtDoc.Text = dt.Rows[position][6].ToString();
            txtExtraxtNo.Text = dt.Rows[position][7].ToString();
            txtRemarks.Text = dt.Rows[position][8].ToString();
            txtDetales.Text = dt.Rows[position][9].ToString();
          
            ContractorID = dt.Rows[position][10].ToString(); ;
            txtContractorName.Text = dt.Rows[position][11].ToString();
            HajezID = dt.Rows[position][12].ToString();
            txtPrj.Text = dt.Rows[position][13].ToString();

            txtPrintfieled1.Text = dt.Rows[position][14].ToString();
            txtPrintfieled2.Text = dt.Rows[position][15].ToString();
            txtPrintfieled3.Text = dt.Rows[position][16].ToString();
            txtPrintfieled4.Text = dt.Rows[position][17].ToString();
            txtPrintfieled5.Text = dt.Rows[position][18].ToString();
            txtCostID.Text = dt.Rows[position][19].ToString();
            txtCostName.Text = dt.Rows[position][20].ToString();

            lblPost.Text = dt.Rows[position][21].ToString();
            
            // Convert.ToBoolean on a string accepts only True or False, ignoring case and
            // surrounding spaces; empty or other text throws a FormatException. The same applies
            // to columns 29 and 36.
            rdbQty = Convert.ToBoolean(dt.Rows[position][22].ToString());
            chkAmtIncTax = Convert.ToBoolean(dt.Rows[position][23].ToString());
            // The percentage is kept only when a deduction id exists; otherwise it stays empty,
            // which makes call_balance skip the deduction.
            if (HajezID != string.Empty)
                HajezPercent = dt.Rows[position][24].ToString();
            else
                HajezPercent = "";
            // The stored totals are shown as they are; call_balance replaces them only in edit
            // mode.
            lblNet.Text = dt.Rows[position][25].ToString();
            lblTotal.Text =dt.Rows[position][26].ToString();
            lblHajezTotal.Text = dt.Rows[position][27].ToString();
            lblTaxTotal.Text = dt.Rows[position][28].ToString();
            chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][29].ToString());
            txtDescAmt.Text = dt.Rows[position][30].ToString();
            txtDescDetales.Text = dt.Rows[position][31].ToString();
            txtPayDown.Text = dt.Rows[position][32].ToString();
            op = dt.Rows[position][33].ToString();
            lblContractorNet.Text = dt.Rows[position][34].ToString();
            JournalVocherOP = dt.Rows[position][35].ToString();
            IsFree =Convert.ToBoolean( dt.Rows[position][36].ToString());


            txtHajezPersent.Text = HajezPercent;
          

            // Balances are looked up only when op is set. Row 0 of the result is shown as the last
            // balance.
            if (op != string.Empty)
            {
                LastNewBalance = rec.getLastNewBalnceRec(ContractorID, op);
                if (LastNewBalance.Rows.Count < 1)
                {

                    lblLastBalance.Text = "";
                }
                else if (LastNewBalance.Rows[0][0].ToString() != string.Empty)
                    lblLastBalance.Text = LastNewBalance.Rows[0][0].ToString();
                else
                    lblLastBalance.Text = "";

                // The new balance is computed only when exactly two rows come back. Example: 500
                // and 200 give 700, formatted with the gen.get_owner() column 18 pattern. If only
                // row 1 has a value, it is shown unformatted; any other row count blanks the
                // label.
                if (LastNewBalance.Rows.Count == 2)
                {
                    if (LastNewBalance.Rows[0][0].ToString() != string.Empty && LastNewBalance.Rows[1][0].ToString() != string.Empty)
                    {

                        lblNewBalance.Text = (Convert.ToDecimal(LastNewBalance.Rows[0][0].ToString()) + Convert.ToDecimal(LastNewBalance.Rows[1][0].ToString())).ToString();
                        lblNewBalance.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(lblNewBalance.Text)));
                    
                    }
                    else
                        lblNewBalance.Text = "";
                    if (LastNewBalance.Rows[0][0].ToString() == string.Empty && LastNewBalance.Rows[1][0].ToString() != string.Empty)
                        lblNewBalance.Text = LastNewBalance.Rows[1][0].ToString();

                }
                else
                    lblNewBalance.Text = "";
            }
          
            // Only the exact posted caption turns the label light blue; any other text, including
            // the caption clearText sets, turns it yellow.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue;
            else lblPost.BackColor = Color.Yellow;
            // Attachments are refreshed only while their tab is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            if (txtID.Text != string.Empty)
            {
                // The first cell returned by gen.getVocherChecked must be a True or False string,
                // or Convert.ToBoolean throws.
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtID.Text, this.Name , txtDoc.Text , txtNo.Text, "0").Rows[0][0].ToString());


            }
        }
    }
}
