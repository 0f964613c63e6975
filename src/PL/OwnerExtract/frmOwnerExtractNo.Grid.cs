/*
 * Recalculates and paints an editable line-item grid in which each row's quantity, amount and rate
 * cells produce derived cells (columns 5, 7, 8, 9, 10 and 11). The grid's last row is a painted
 * totals row. Cell end-edit and cell-leave events check the numeric input cells, then call
 * call_balance. That method rewrites each row's derived cells, formats them, and stores column
 * totals in the amt fields, which CellPainting draws into the totals row. When edit is 1, it also
 * fills the retention, tax and net labels. The remaining handlers handle highlighting, context
 * menus, column search, row deletion and moving rows up or down.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Drawing;
using wiaFormatID = WIA.FormatID;
using WIA;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Management;
using ALTENIX.PL.OwnerExtract;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo
    {
        /// <summary>
        /// Visits every populated row once, in one of two modes picked by rdbQty. In both modes it
        /// fills column 5, writes the products into columns 7 and 11, and adds each row's column 7
        /// product to internal_Percent_sum. When edit is 1 it also fills the tax cells (8, 9) and
        /// column 10. After the loop it formats the column totals into amt3 to amt11 and derives
        /// the contract-level retention (XamtHajez), tax (amt_tax) and DescTax. In edit mode it
        /// writes these to the summary labels.
        /// </summary>
        private void call_balance()
        {
            // DescTax is a shared field, so it is cleared on every pass. Otherwise a stale value
            // would survive once txtDescAmt or the tax fields are emptied.
            DescTax = 0;

            string qty, internal_Percent, external_Percent, UPS;
            decimal rel_cash_sum = 0; decimal external_Percent_sum = 0; decimal internal_Percent_sum = 0;
            decimal Op_after_pri_sum = 0; decimal tax_value_sum = 0; decimal sum_Op_after_pri_tax = 0;
            decimal amt_tax = 0; decimal AmtHajez = 0; decimal XamtHajez = 0;
            decimal qty_sum = 0, amount_sum = 0;

            // Stops one short of the last row, because that row is drawn as the totals row in
            // CellPainting and must never enter its own sums.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // Rows whose column 1 is blank are skipped entirely: their cells are neither
                // recalculated nor reformatted, and they add nothing to any total.
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                {
                    qty = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                    internal_Percent = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                    external_Percent = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                    UPS = dataGridView1.Rows[i].Cells[6].FormattedValue.ToString();

                    // In this mode column 5 is column 3 plus column 4, and both products use
                    // column 6 as a plain multiplier. For example, 2, 10 and 5 give column 5 = 12,
                    // column 11 = 12 × 5 = 60 and column 7 = 10 × 5 = 50.
                    if (rdbQty == true)
                    {
                        // With an empty column 3, column 5 copies column 4's text. If column 4 is
                        // also empty, the check two lines further on overwrites it with "".
                        if (qty == string.Empty) dataGridView1.Rows[i].Cells[5].Value = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();

                        if ((dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty))
                        {
                            dataGridView1.Rows[i].Cells[5].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString()) + Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()));
                        }
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty) dataGridView1.Rows[i].Cells[5].Value = "";

                        if ((dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty))//CashRel (قيمة نسبة الصرف)
                        {
                            dataGridView1.Rows[i].Cells[11].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                        else dataGridView1.Rows[i].Cells[11].Value = "";

                        if ((dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty))//intPerc (نسبة داخلي)
                        {
                            dataGridView1.Rows[i].Cells[7].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                        else dataGridView1.Rows[i].Cells[7].Value = "";

                        if ((dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty))
                        {
                            // Repeats the column 7 product rather than reading the cell back, so
                            // the sum uses the unrounded value, before column 7 is reformatted
                            // later in the pass.
                            internal_Percent_sum += (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                    }
                    //-------------------------------------------------------------------------------
                    if (rdbQty == false)
                    {
                        if ((dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty))
                        {
                            dataGridView1.Rows[i].Cells[5].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) - Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString()));
                        }
                        else dataGridView1.Rows[i].Cells[5].Value = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();

                        if ((dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty))//CashRel (قيمة نسبة الصرف)
                        {
                            dataGridView1.Rows[i].Cells[11].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) / 100 * Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()));
                        }
                        else dataGridView1.Rows[i].Cells[11].Value = "";

                        if ((dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty))//intPerc (نسبة داخلي)
                        {
                            dataGridView1.Rows[i].Cells[7].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()) / 100 * Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()));
                        }
                        else dataGridView1.Rows[i].Cells[7].Value = "";

                        if ((dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty))
                        {
                            // Adds column 6 × column 5 / 100, the same figure just written to
                            // column 7. With the numbers above it adds 800.
                            internal_Percent_sum += (Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].FormattedValue.ToString()) * (Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) / 100));
                        }
                    }
                    // Tax cells and column 10 are only maintained while editing. In view mode they
                    // keep whatever values they already hold, and those values are still summed
                    // below.
                    if (edit == 1)
                    {
                        //المكون الضريبي
                        if (txtTax.Text != string.Empty && txtTaxID.Text != string.Empty && chkTax1.Checked == false && (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty))//internal_Percent_tax_value
                        {
                            if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                            {
                                dataGridView1.Rows[i].Cells[8].Value = "(" + txtTax.Text + "%)";
                                if ((dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty))//علي المقاول
                                {
                                    //يحسب قيمة النسبة
                                    if (chkAmtIncTax == false)
                                    {
                                        // When a retention percentage and ID exist and
                                        // rdbTaxOnCash is checked, the row's retention share is
                                        // taken off column 7 before taxing. AmtHajez is declared
                                        // outside the loop. It only changes here, and these
                                        // conditions do not change between rows, so it is either
                                        // recomputed for each row or stays 0.
                                        if (HajezPercent != string.Empty && HajezID != string.Empty && rdbTaxOnCash.Checked == true)
                                        {
                                            AmtHajez = Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) * (Convert.ToDecimal(HajezPercent) / 100);
                                        }
                                        // Tax is added on top of the base. For example, column 7 =
                                        // 1000, a 10% retention (100) and a 14% rate give (1000 −
                                        // 100) × 0.14 = 126.
                                        dataGridView1.Rows[i].Cells[9].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) - AmtHajez) * (Convert.ToDecimal(txtTax.Text) / 100);//tax_value
                                    }

                                    if (chkAmtIncTax == true)
                                    {
                                        if (HajezPercent != string.Empty && HajezID != string.Empty && rdbTaxOnCash.Checked == true)
                                        {
                                            AmtHajez = Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) * (Convert.ToDecimal(HajezPercent) / 100);
                                        }
                                        // Here column 7 already includes tax, so the tax is the
                                        // base minus the base divided by 1 + rate. For example,
                                        // 1140 with no retention at 14% gives 1140 − 1140 / 1.14 =
                                        // 140.
                                        dataGridView1.Rows[i].Cells[9].Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) - AmtHajez - ((Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) - AmtHajez) / (1 + (Convert.ToDecimal(txtTax.Text) / 100)));//tax_value
                                    }
                                }                          
                            }
                        }
                        else//مسح عند رفض الضريبة
                        {                           
                            dataGridView1.Rows[i].Cells[8].Value = "";
                            dataGridView1.Rows[i].Cells[9].Value = "";
                        }
                        if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            //الصافي
                            if ((dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty) && (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty)) dataGridView1.Rows[i].Cells[10].Value = (Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) + Convert.ToDecimal(dataGridView1.Rows[i].Cells[9].FormattedValue.ToString()));//Op_after_tax
                            else dataGridView1.Rows[i].Cells[10].Value = dataGridView1.Rows[i].Cells[7].Value.ToString();
                        }
                        else dataGridView1.Rows[i].Cells[10].Value = "";
                    }
                    // Rewrites the cells as grouped text using the pattern "#,0." followed by the
                    // string read from Point_DT's first row (index 19 here, 18 for columns 6
                    // onward). If that string were "00", 1234.5 would become "1,234.50". On the
                    // next pass, Convert.ToDecimal parses this text back, since its default number
                    // style accepts group separators.
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[4].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[5].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[6].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[6].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[9].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[9].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[10].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[10].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[10].Value.ToString())));
                    if (dataGridView1.Rows[i].Cells[11].FormattedValue.ToString() != string.Empty) dataGridView1.Rows[i].Cells[11].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[11].Value.ToString())));

                    // The totals are taken after reformatting, so they add up the rounded figures
                    // the user sees, not the raw products.
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty) qty_sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty) amount_sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty) external_Percent_sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty) Op_after_pri_sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty) tax_value_sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[9].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[10].FormattedValue.ToString() != string.Empty) sum_Op_after_pri_tax += Convert.ToDecimal(dataGridView1.Rows[i].Cells[10].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[11].FormattedValue.ToString() != string.Empty) rel_cash_sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[11].FormattedValue.ToString());
                }
            }
            // amt3 to amt11 are shared with CellPainting, which draws them in the totals row under
            // columns 3, 4, 5, 7, 9, 10 and 11.
            amt3 = qty_sum.ToString();
            amt4 = amount_sum.ToString();
            amt5 = external_Percent_sum.ToString();
            amt7 = Op_after_pri_sum.ToString();
            amt9 = tax_value_sum.ToString();
            amt10 = sum_Op_after_pri_tax.ToString();
            amt11 = rel_cash_sum.ToString();

            // Each total is round-tripped through its default ToString and a double, then
            // formatted with the same Point_DT pattern as its column. The exceptions are amt9 and
            // amt10, which use index 19 while their cells use 18.
            amt3 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt3)));
            amt4 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt4)));
            amt5 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt5)));
            amt7 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(amt7)));
            amt9 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt9)));
            amt10 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDouble(amt10)));
            amt11 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(amt11)));

            //المكون الضريبي في العقد
            if (txtTax.Text != string.Empty && txtTaxID.Text != string.Empty && chkTax1.Checked == false && txtDescAmt.Text != string.Empty)
            {
                // DescTax is txtDescAmt taxed at txtTax. For example, 200 at 14% gives 28. It is
                // subtracted from the net below.
                DescTax = Convert.ToDecimal(txtDescAmt.Text) * (Convert.ToDecimal(txtTax.Text) / 100);
            }
            //حساب بند الحجز
            if (HajezPercent != string.Empty && HajezID != string.Empty)
            {
                if (chkAmtIncTax) XamtHajez = (internal_Percent_sum - amt_tax) * (Convert.ToDecimal(HajezPercent) / 100);
                // Retention is HajezPercent of internal_Percent_sum. For example, 1000 at 5% gives
                // 50. It is worked out before the tax so that the on-cash tax branch can use it.
                if (!chkAmtIncTax) XamtHajez = internal_Percent_sum * (Convert.ToDecimal(HajezPercent) / 100);
            }
            //الضريبة
            if (txtTax.Text != string.Empty && txtTaxID.Text != string.Empty && chkTax1.Checked == false)
            {
                if (chkAmtIncTax == false)
                {
                    //تحسب عل أساس النسبة
                    if (rdbTaxOnCash.Checked) amt_tax = (internal_Percent_sum - XamtHajez) * (Convert.ToDecimal(txtTax.Text) / 100);
                    else amt_tax = internal_Percent_sum * (Convert.ToDecimal(txtTax.Text) / 100);
                }

                if (chkAmtIncTax == true)
                {
                    //تحسب عل أساس النسبة
                    if (rdbTaxOnCash.Checked) amt_tax = internal_Percent_sum - XamtHajez - ((internal_Percent_sum - XamtHajez) / (1 + (Convert.ToDecimal(txtTax.Text) / 100)));
                    else amt_tax = internal_Percent_sum - (internal_Percent_sum / (1 + (Convert.ToDecimal(txtTax.Text) / 100)));
                }
            }
            if (edit == 1)
            {
                lblNet.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", internal_Percent_sum);
                lblHajezTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", XamtHajez);
                lblTaxTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", amt_tax);
                lblTotal.Text = amt11;

                // Empty discount and down-payment boxes are set to "0.00", both so the user sees
                // zero and so the Convert.ToDecimal calls below do not fail on empty text.
                if (txtDescAmt.Text == string.Empty) txtDescAmt.Text = "0.00";
                if (txtPayDown.Text == string.Empty) txtPayDown.Text = "0.00";
                                  
                if (chkAmtIncTax == false)
                {
                    // Exclusive case: net = sum − retention − discount − DescTax − down payment +
                    // tax. For example, 1000 − 50 − 0 − 0 − 100 + 133 = 983.
                    lblContractorNet.Text = (internal_Percent_sum - XamtHajez - Convert.ToDecimal(txtDescAmt.Text) - DescTax - Convert.ToDecimal(txtPayDown.Text) + amt_tax).ToString();
                }
                if (chkAmtIncTax == true)
                {
                    // Inclusive case: the tax is already inside internal_Percent_sum, so it is not
                    // added again.
                    lblContractorNet.Text = (internal_Percent_sum - XamtHajez - Convert.ToDecimal(txtDescAmt.Text) - DescTax - Convert.ToDecimal(txtPayDown.Text)).ToString();
                }
                // The net was first written as plain decimal text. It is reparsed here as a double
                // and given the grouped format.
                lblContractorNet.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(lblContractorNet.Text)));

            }
        }
        //------------------------------------
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {           
            // If there is no current cell, the exception is swallowed and col stays 0, so the
            // click is treated as a click in column 0.
            int col = 0;
            try { col = dataGridView1.CurrentCell.ColumnIndex; }
            catch { }
            // Clicking column 0 while editing switches to whole-row selection, which the delete
            // and move handlers rely on through SelectedRows. Any other column returns to
            // row-header selection so single cells can be edited.
            if (col == 0 && edit == 1)      //Header_Selected
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        //------------------------------------
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after each edit: renumber rows, clear non-numeric text in columns 4, 3 and 6 of
            // the current row, then recompute all rows and totals.
            row_num(dataGridView1);
            chk_numiric(4);
            chk_numiric(3);
            chk_numiric(6);
            call_balance();
        }
        //------------------------------------
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = dataGridView1.CurrentCell.ColumnIndex;
            int row = dataGridView1.CurrentCell.RowIndex;

           
            // While editing, the entered cell and its column header are coloured. CellLeave undoes
            // this by restoring the header colours and clearing per-cell styles.
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn C = dataGridView1.Columns[col];
                C.HeaderCell.Style.BackColor = Color.Orange;
                C.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }
        //------------------------------------
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try 
            {
                // Every formatted cell gets its own value as a tooltip. A null Value or a header
                // index of −1 throws, which the empty catch ignores, leaving no tooltip.
                DataGridViewCell C = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                C.ToolTipText = e.Value.ToString();
            }
            catch
            { }
        }
        //-------------------------------------------
        void chk_numiric(int cell)
        {
            // An empty cell is accepted as it is. Only non-empty text that fails decimal.TryParse
            // is cleared, and only in the current row.
            if (dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString() == string.Empty) return;
            // Commits any pending edit first, so that FormattedValue reflects what the user typed
            // before it is tested.
            dataGridView1.EndEdit();
            decimal numiric;
            bool x = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out numiric);
            if (!x) dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
        //-------------------------------------------------
        void Decimal_Point(int cell, int Dec)
        {
            dataGridView1.EndEdit();
            decimal numiric;
            bool x = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out numiric);
            // Applies the same "#,0." pattern as call_balance, using the Point_DT index passed in
            // as Dec. Text that does not parse is left for chk_numiric to clear.
            if (x) dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][Dec].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));
        }
        //-------------------------------------------------
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving focus back to the grid while a cell editor is open ends that edit before
            // EndEdit commits it.
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            try
            {
                int col = dataGridView1.CurrentCell.ColumnIndex;
                int row = dataGridView1.CurrentCell.RowIndex;

                // Undoes the highlighting that CellEnter applies, for the cell being left.
                if (col != 0)
                {
                    DataGridViewColumn C = dataGridView1.Columns[col];
                    C.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    C.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    // Reformats the current row's input cells with the same Point_DT indices
                    // call_balance uses for them: 19 for columns 4 and 3, 18 for column 6.
                    Decimal_Point(4, 19);
                    Decimal_Point(3, 19);
                    Decimal_Point(6, 18);
                }
            }
            catch
            {
            }

            for (int h = 0; h < dataGridView1.RowCount; h++)
            {
                for (int x = 0; x < dataGridView1.ColumnCount; x++)
                {
                    // Clears only cells that already carry their own style, which removes any
                    // highlight left behind. Cells without a style are skipped, since reading
                    // Style would create one.
                    if (dataGridView1.Rows[h].Cells[x].HasStyle)
                    {
                        dataGridView1.Rows[h].Cells[x].Style = null;
                    }
                }
                // A row whose column 1 is blank has columns 2 to 7 emptied, so leftover figures
                // are not shown next to an empty first column. call_balance skips such rows in any
                // case.
                if (dataGridView1.Rows[h].Cells[1].FormattedValue.ToString().Trim() == string.Empty)
                {          
                    dataGridView1.Rows[h].Cells[2].Value = "";
                    dataGridView1.Rows[h].Cells[3].Value = "";
                    dataGridView1.Rows[h].Cells[4].Value = "";
                    dataGridView1.Rows[h].Cells[5].Value = "";
                    dataGridView1.Rows[h].Cells[6].Value = "";
                    dataGridView1.Rows[h].Cells[7].Value = "";
                }
            }
            // Same check-then-recalculate order as CellEndEdit, so totals are refreshed even when
            // the user leaves a cell without editing it.
            chk_numiric(4);
            chk_numiric(3);
            chk_numiric(6);
            call_balance();
        }
        //-------------------------------
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Draws three kinds of cells itself: column headers, column 0 (showing its Value
            // text), and every cell of the last row as totals. Any exception, such as no current
            // cell, is swallowed, and cells not marked Handled are painted by the grid as usual.
            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                int col = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                int x, y;
                y = e.CellBounds.Y;
                x = e.CellBounds.X;
                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height;
                // Text is drawn 5 pixels below the cell top, centred horizontally by format.
                RectangleF FillRect = new RectangleF(x, y + 5, w, h);
                Pen pen = new Pen(dataGridView1.GridColor, 1);
                Font fon = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush textBrush = new SolidBrush(Color.Black);

                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    //دهان العمود المحدد عند التحرك عليه باستخدام الحركات
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        // While editing, the header of the current cell's column gets the
                        // selectedColumn image and blue text. All other headers get the
                        // ColuomBackGround image and black text.
                        if (i == col && edit == 1) brush = new SolidBrush(Color.Blue);
                        else brush = new SolidBrush(Color.Black);

                        if (i == col && edit == 1)  e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else  e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, fon, brush, FillRect, format);
                        e.Graphics.DrawRectangle(pen, x, y, w, h);

                        e.Handled = true;
                        brush.Dispose();
                    }
                }
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Column 0 cells are drawn over the background image showing their Value text.
                    // The last row's column 0 is then drawn over again by the totals loop below.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), fon, textBrush, e.CellBounds, format);
                        e.Handled = true;
                        textBrush.Dispose();
                    }
                }

                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    // The last row shows the totals computed by call_balance, with a fixed label
                    // under column 1. Columns without a total get only the background and border.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 3) e.Graphics.DrawString(amt3, fon, textBrush, FillRect, format);
                        if (i == 4) e.Graphics.DrawString(amt4, fon, textBrush, FillRect, format);
                        if (i == 5) e.Graphics.DrawString(amt5, fon, textBrush, FillRect, format);
                        if (i == 7) e.Graphics.DrawString(amt7, fon, textBrush, FillRect, format);
                        if (i == 9) e.Graphics.DrawString(amt9, fon, textBrush, FillRect, format);
                        if (i == 11) e.Graphics.DrawString(amt11, fon, textBrush, FillRect, format);
                        if (i == 10) e.Graphics.DrawString(amt10, fon, textBrush, FillRect, format);
                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", fon, textBrush, FillRect, format);
                      
                        e.Graphics.DrawRectangle(pen, x, y, w, h);

                        e.Handled = true;
                        textBrush.Dispose();
                    }
                }
            }
            catch { }
        }
        //------------------------------------
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only header double-clicks open the search form. It is given the grid and column, and
            // the current row when there is one.
            if (e.RowIndex == -1)
            {
                int colun = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch FrSerch = new frmColumnsSearch();
                // Column 4 is the only column flagged as numeric for the search form.
                // enable_replace is set to 1 only for read-only columns.
                if (colun == 4) FrSerch.isNum = true;
                if (dataGridView1.Columns[colun].ReadOnly) FrSerch.enable_replace = 1;
                FrSerch.lblColName.Text = dataGridView1.Columns[colun].HeaderText;
                FrSerch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) FrSerch.selectedRow = dataGridView1.CurrentCell.RowIndex;
                FrSerch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any frmColumnsSearch already open is closed first, so there is at most one. The
                // new one is shown modeless and owned by this form.
                Form frmsroch = Application.OpenForms["frmColumnsSearch"];
                if (frmsroch != null)
                    frmsroch.Close();
                FrSerch.Show(this);
            }
        }
        //------------------------------
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A stopCol of 0 turns the column colouring off. Otherwise every column is reset to
            // white, and columns after stopCol are shaded orange.
            if (stopCol == 0) return;
            for (int f = 0; f < dataGridView1.ColumnCount; f++)
            {
                dataGridView1.Columns[f].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int f = stopCol + 1; f < dataGridView1.ColumnCount; f++) dataGridView1.Columns[f].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try { col = dataGridView1.CurrentCell.ColumnIndex; }
            catch { }
            // Right-clicking while the current cell is in column 0 and editing is on opens the row
            // menu. With no current cell, col stays 0, so the same menu applies.
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0)
            {
                contextMenuStrip1.Show(MousePosition);
            }
            if (dataGridView1.Rows.Count == 0) return;

            // Right-clicking in any other column opens the second menu, but only when the grid has
            // rows.
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A grid with one row holds only the totals row, so there is nothing to delete.
            if (dataGridView1.Rows.Count == 1) return;

            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // frmTowBtn.get_TowBtn is a shared dialog. A select value of 0 after it closes means
            // no deletion happens.
            if (frmTowBtn.get_TowBtn.select == 0) return;

            try
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // The last row is never removed, because it carries the totals painting. Row
                    // numbers are rebuilt afterwards.
                    if (row.Index == dataGridView1.Rows.Count - 1) continue;
                    dataGridView1.Rows.Remove(row);
                }
                row_num(dataGridView1);
            }
            catch { }
        }
        //-------------------------------
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving is allowed only in edit mode. Renumbering runs either way, and any
                // exception, such as no selected row, is swallowed.
                if (edit == 1) row_up();
                row_num(dataGridView1);
            }
            catch { }
        }
        //--------------------
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(dataGridView1);
            }
            catch { }

        }
        //---------------------------
        void row_up()
        {
            // Moves data, not rows: each cell value is swapped with the row above, then the
            // selection follows. The first row cannot move up, and the totals row never moves.
            // Column 0 is swapped too, so callers renumber afterwards.
            if (dataGridView1.SelectedRows[0].Index != 0 && dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 1)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object tmp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = tmp;
                }
                int index = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[index - 1].Selected = true;
            }
        }
        //---------------------------
        void row_down()
        {
            // Stops at the row just above the totals row, so data is never swapped into the totals
            // row.
            if (dataGridView1.SelectedRows[0].Index != (dataGridView1.Rows.Count - 2))
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object tmp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = tmp;
                }
                int index = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[index + 1].Selected = true;
            }
        }
        //----------------------------
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The menu items route through the buttons' Click handlers, so the confirmation dialog
            // and the edit-mode checks still apply.
            btnDelRow.PerformClick();
        }
        //---------------------------------------------
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }
        //------------------------------------
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }
        //------------------------------------
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Summing is delegated to Gen.col_sum with this grid.
            Gen CC = new Gen();
            CC.col_sum(dataGridView1);
        }

    }
}
