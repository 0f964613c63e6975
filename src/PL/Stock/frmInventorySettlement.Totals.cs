/*
 * Recomputes the DGV_voucher grid and its totals. The current row is handled first: its products,
 * cell 4 × 5 into cell 6 and cell 7 × 8 into cell 9, are worked out, and their differences go into
 * cells 10 to 13. Then every row but the last is summed column by column, and, when edit is 1,
 * taxed product by product using taxDT and CostBySerialDT copied from frmMain.get_main. Amounts
 * are reformatted with a custom pattern whose fraction part comes from Point_DT row 0, column 18;
 * quantities use column 19. The two button handlers share one account search dialog and copy the
 * chosen id and name into a pair of text boxes before calling set_optons.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : Form
    {
        /// <summary>
        /// Needs DGV_voucher to have a current row, because the first part reads CurrentRow outside
        /// any try; a null row or unparsable text there throws to the caller. Reassigning
        /// CostBySerialDT and taxDT on each call picks up whatever tables frmMain.get_main holds at
        /// that moment.
        /// </summary>
        private void call_balance()
        {
            this.CostBySerialDT = frmMain.get_main.CostBySerialDT;
            this.taxDT = frmMain.get_main.taxDT;
            double taxBase1 = 0.0;
            double taxBase2 = 0.0;
            double taxBase3 = 0.0;
            double taxBase4 = 0.0;
            double taxBase5 = 0.0;
            double taxTotal = 0.0;
            double price = 0.0;
            double serialCost = 0.0;
            double qty = 0.0;
            double taxQty1 = 0.0;
            double taxQty2 = 0.0;
            double taxQty3 = 0.0;
            double taxQty4 = 0.0;
            double taxQty5 = 0.0;
            Decimal sum = 0.0M;
            Decimal sum2 = 0.0M;
            Decimal sum3 = 0.0M;
            Decimal sum4 = 0.0M;
            Decimal sum5 = 0.0M;
            Decimal sum6 = 0.0M;
            Decimal sum7 = 0.0M;
            Decimal sum8 = 0.0M;
            this.thQty = 0.0M;
            this.ActQty = 0.0M;
            this.thAmt = 0.0M;
            this.ActAmt = 0.0M;
            // The chained assignment sets all five tax amount fields to zero in one statement.
            this.Tax1Amt = (this.Tax2Amt = (this.Tax3Amt = (this.Tax4Amt = (this.Tax5Amt = 0.0M))));
            this.TaxMetgaenPersentTotal = 0.0;
            // TaxMetgaenPersent is reset only when edit is 1, which is also the only case in which
            // the loop adds to it. Each edit-mode call therefore rebuilds it from zero, while
            // other calls leave it as it was.
            if (this.edit == 1)
            {
                this.TaxMetgaenPersent = 0.0;
            }
            // Cell 6 is filled only when cells 4, 5 and 1 all have text. Otherwise it is blanked
            // and thAmt stays 0, so the difference logic below treats the row as having no amount
            // on that side.
            if (this.DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != "" && this.DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString() != "" && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString())).ToString();
                this.thAmt = Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[6].Value.ToString());
            }
            else
            {
                this.DGV_voucher.CurrentRow.Cells[6].Value = "";
                this.thAmt = 0.0M;
            }
            if (this.DGV_voucher.CurrentRow.Cells[6].Value.ToString() != "")
            {
                // If Point_DT row 0, column 18 held "00", the pattern would become {0:#,0.00}, and
                // 1234.5 would show as 1,234.50 with the current culture's separators.
                this.DGV_voucher.CurrentRow.Cells[6].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[6].Value.ToString())));
            }
            // Mirrors the cell 6 step for cells 7, 8 and 9, feeding ActAmt instead of thAmt.
            if (this.DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != "" && this.DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != "" && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[9].Value = (Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()) * Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString())).ToString();
                this.ActAmt = Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[9].Value.ToString());
            }
            else
            {
                this.DGV_voucher.CurrentRow.Cells[9].Value = "";
                this.ActAmt = 0.0M;
            }
            if (this.DGV_voucher.CurrentRow.Cells[9].Value.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[9].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[9].Value.ToString())));
            }
            // thQty and ActQty keep their zero reset when cell 1 or the quantity cell is empty. An
            // empty row therefore ends with both values equal, and the equality check below clears
            // cells 10 and 11.
            if (this.DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != "" && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.thQty = Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
            }
            if (this.DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != "" && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.ActQty = Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString());
            }
            // Suppose thQty is 10 and ActQty is 12. Then cell 10 gets (10 − 12) × −1 = 2 and cell
            // 11 is blanked. Cell 12 gets ActAmt − thAmt, still unformatted at this point.
            if (this.thQty < this.ActQty && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[10].Value = (this.thQty - this.ActQty) * -1m;
                this.DGV_voucher.CurrentRow.Cells[11].Value = "";
                this.DGV_voucher.CurrentRow.Cells[12].Value = (this.thAmt - this.ActAmt) * -1m;
                this.DGV_voucher.CurrentRow.Cells[13].Value = "";
            }
            // Suppose thQty is 12 and ActQty is 10. Then cell 11 gets 2 and cell 10 is blanked.
            // Cell 13 gets thAmt − ActAmt.
            if (this.thQty > this.ActQty && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[11].Value = this.thQty - this.ActQty;
                this.DGV_voucher.CurrentRow.Cells[10].Value = "";
                this.DGV_voucher.CurrentRow.Cells[13].Value = this.thAmt - this.ActAmt;
                this.DGV_voucher.CurrentRow.Cells[12].Value = "";
            }
            // These amount checks run after the quantity checks and rewrite cells 12 and 13 from
            // the amounts alone, now formatted. Those two cells follow the amount comparison even
            // when it points the other way from the quantities, for example when cells 5 and 8
            // hold different prices.
            if (this.thAmt < this.ActAmt && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[12].Value = (this.thAmt - this.ActAmt) * -1m;
                this.DGV_voucher.CurrentRow.Cells[12].Value = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[12].Value.ToString()));
                this.DGV_voucher.CurrentRow.Cells[13].Value = "";
            }
            if (this.thAmt > this.ActAmt && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != "")
            {
                this.DGV_voucher.CurrentRow.Cells[13].Value = this.thAmt - this.ActAmt;
                this.DGV_voucher.CurrentRow.Cells[13].Value = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[13].Value.ToString()));
                this.DGV_voucher.CurrentRow.Cells[12].Value = "";
            }
            // Unlike the checks above, these equality checks do not test cell 1. When cell 1 is
            // empty, both pairs stay at 0, so all four difference cells are cleared.
            if (this.thQty == this.ActQty)
            {
                this.DGV_voucher.CurrentRow.Cells[10].Value = "";
                this.DGV_voucher.CurrentRow.Cells[11].Value = "";
            }
            if (this.thAmt == this.ActAmt)
            {
                this.DGV_voucher.CurrentRow.Cells[12].Value = "";
                this.DGV_voucher.CurrentRow.Cells[13].Value = "";
            }
            // The loop stops one short of Rows.Count, which leaves the last grid row out of the
            // sums and the tax work.
            for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
            {
                // A failure anywhere in a row, such as a product missing from taxDT, a single
                // quote in a filter value or unparsable cell text, skips the rest of that row and
                // names the row in an error message. The column sums above the tax section are
                // added first, so a tax failure does not drop the row from those totals.
                try
                {
                    // These values are reset for each row. A row with an empty price or quantity,
                    // or with no serial match, then counts as 0 instead of inheriting the previous
                    // row's values.
                    price = 0.0;
                    serialCost = 0.0;
                    qty = 0.0;
                    // In edit mode the tax cells are blanked before anything else, so a row that
                    // fails or is not taxed shows no old tax amount.
                    if (this.edit == 1)
                    {
                        this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = "";
                        this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = "";
                    }
                    if (this.DGV_voucher.Rows[i].Cells[this.Price1].FormattedValue.ToString() != "")
                    {
                        price = Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Price1].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString() != "")
                    {
                        qty = Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                    }
                    // sum through sum8 collect columns 4, 6, 7, 9, 10, 11, 12 and 13, each only
                    // for rows with text in cell 1. They parse displayed text, which may carry
                    // group separators; Convert.ToDecimal accepts these under the current culture.
                    if (this.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum2 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum3 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum4 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum5 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum6 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum7 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString());
                    }
                    if (this.DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != "")
                    {
                        sum8 += Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString());
                    }
                    // Tax work needs a value and a PrdID on the row and edit set to 1. Outside
                    // edit mode only the column sums above are updated.
                    if (this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString() != "" && this.edit == 1)
                    {
                        this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = "";
                        this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = "";
                        // When no taxDT row matches the product code, array is empty, and array[0]
                        // below throws IndexOutOfRangeException, which the catch turns into the
                        // row message. Only the first matching row is read.
                        DataRow[] array = this.taxDT.Select("ProductCode = '" + this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString() + "'");
                        // The serial key is the PrdID text followed directly by the cell 20 text,
                        // with no separator; for example "P1" and "7" give "P17". On a match,
                        // serialCost comes from column 1 of the first matching row; otherwise it
                        // stays 0.
                        if (this.CostBySerialDT.Select("PrdID = '" + this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString() + this.DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() + "'").Length > 0)
                        {
                            DataRow[] array2 = this.CostBySerialDT.Select("PrdID = '" + this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString() + this.DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() + "'");
                            serialCost = Convert.ToDouble(array2[0][1].ToString());
                        }
                        // In the taxDT row, columns 0 to 4 act per tax: tax n applies when column
                        // n−1 is false and taxnEnable is set. Tax 1 also requires column 7 to be
                        // false, and column 6 chooses its base.
                        if (!Convert.ToBoolean(array[0][0].ToString()) && this.tax1Enable && !Convert.ToBoolean(array[0][7].ToString()))
                        {
                            // With column 6 false, the base for tax 1 is the value cell, the same
                            // base that taxes 2 to 5 use.
                            if (!Convert.ToBoolean(array[0][6].ToString()))
                            {
                                taxBase1 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString());
                                taxQty1 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                                // call_tax_row receives the base, the five flags, the quantity,
                                // the product code and the tax number 1. Its result becomes the
                                // TaxAmount1 text, which is parsed back and formatted two lines
                                // later.
                                this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = this.call_tax_row(Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString()), Convert.ToBoolean(array[0][0].ToString()), Convert.ToBoolean(array[0][1].ToString()), Convert.ToBoolean(array[0][2].ToString()), Convert.ToBoolean(array[0][3].ToString()), Convert.ToBoolean(array[0][4].ToString()), Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString()), this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString(), 1);
                                // The factor cell takes the taxFactor1 field as it stands once
                                // call_tax_row has returned.
                                this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = this.taxFactor1;
                                this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value.ToString())));
                            }
                            else
                            {
                                // With column 6 true, the base is the margin with the percentage
                                // taken out. For example, price 120, serialCost 100, qty 2 and
                                // PercentValue1 15 give 40 / 1.15 ≈ 34.78. The same base is
                                // computed as a double here and in the total below, and as a
                                // decimal for call_tax_row.
                                taxBase1 += (price - serialCost) * qty / (1.0 + Convert.ToDouble(this.PercentValue1) / 100.0);
                                taxQty1 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                                this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = this.call_tax_row(Convert.ToDecimal((price - serialCost) * qty) / (Convert.ToDecimal(this.PercentValue1) / 100M + 1M), Convert.ToBoolean(array[0][0].ToString()), Convert.ToBoolean(array[0][1].ToString()), Convert.ToBoolean(array[0][2].ToString()), Convert.ToBoolean(array[0][3].ToString()), Convert.ToBoolean(array[0][4].ToString()), Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString()), this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString(), 1);
                                this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = this.taxFactor1;
                                this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value.ToString())));
                                // TaxMetgaenPersentTotal gathers only these margin-based tax-1
                                // bases, across all rows of one call.
                                this.TaxMetgaenPersentTotal += (price - serialCost) * qty / (1.0 + Convert.ToDouble(this.PercentValue1) / 100.0);
                            }
                        }
                        // Taxes 2 to 5 follow one pattern, each with its own number and always
                        // using the value-cell base. Each one writes the same TaxAmount1 cell, so
                        // when several apply the cell ends with the last one's amount, and that
                        // amount is what the two additions below read. Every branch stores
                        // taxFactor1 in the factor cell.
                        if (!Convert.ToBoolean(array[0][1].ToString()) && this.tax2Enable)
                        {
                            taxBase2 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString());
                            taxQty2 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = this.call_tax_row(Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString()), Convert.ToBoolean(array[0][0].ToString()), Convert.ToBoolean(array[0][1].ToString()), Convert.ToBoolean(array[0][2].ToString()), Convert.ToBoolean(array[0][3].ToString()), Convert.ToBoolean(array[0][4].ToString()), Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString()), this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString(), 2);
                            this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = this.taxFactor1;
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(array[0][2].ToString()) && this.tax3Enable)
                        {
                            taxBase3 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString());
                            taxQty3 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = this.call_tax_row(Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString()), Convert.ToBoolean(array[0][0].ToString()), Convert.ToBoolean(array[0][1].ToString()), Convert.ToBoolean(array[0][2].ToString()), Convert.ToBoolean(array[0][3].ToString()), Convert.ToBoolean(array[0][4].ToString()), Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString()), this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString(), 3);
                            this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = this.taxFactor1;
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(array[0][3].ToString()) && this.tax4Enable)
                        {
                            taxBase4 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString());
                            taxQty4 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = this.call_tax_row(Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString()), Convert.ToBoolean(array[0][0].ToString()), Convert.ToBoolean(array[0][1].ToString()), Convert.ToBoolean(array[0][2].ToString()), Convert.ToBoolean(array[0][3].ToString()), Convert.ToBoolean(array[0][4].ToString()), Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString()), this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString(), 4);
                            this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = this.taxFactor1;
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(array[0][4].ToString()) && this.tax5Enable)
                        {
                            taxBase5 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString());
                            taxQty5 += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString());
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = this.call_tax_row(Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString()), Convert.ToBoolean(array[0][0].ToString()), Convert.ToBoolean(array[0][1].ToString()), Convert.ToBoolean(array[0][2].ToString()), Convert.ToBoolean(array[0][3].ToString()), Convert.ToBoolean(array[0][4].ToString()), Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.Qty1].FormattedValue.ToString()), this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString(), 5);
                            this.DGV_voucher.Rows[i].Cells[this.TaxFaxtor].Value = this.taxFactor1;
                            this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].Value.ToString())));
                        }
                        // TaxMetgaenPersent adds the row's final tax amount only for margin-based
                        // products (column 6 true) whose cell 20 has text.
                        if (this.DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() != "" && this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].FormattedValue.ToString() != "" && Convert.ToBoolean(array[0][6].ToString()))
                        {
                            this.TaxMetgaenPersent += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].FormattedValue.ToString());
                        }
                        // taxTotal adds whatever tax text the row ends with, whichever branch
                        // wrote it.
                        if (this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].FormattedValue.ToString() != "")
                        {
                            taxTotal += Convert.ToDouble(this.DGV_voucher.Rows[i].Cells[this.TaxAmount1].FormattedValue.ToString());
                        }
                    }
                }
                catch
                {
                    // The row number is i + 1, counting from 1. ShowDialog blocks once for each
                    // failing row, so several bad rows bring up several dialogs in turn before the
                    // loop goes on.
                    frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
            // The second argument follows the same split as the formatting below: 19 for the
            // quantity columns 4, 7, 10 and 11, and 18 for the price and amount columns 5, 6, 8,
            // 9, 12 and 13.
            this.Decimal_Point(4, 19);
            this.Decimal_Point(5, 18);
            this.Decimal_Point(6, 18);
            this.Decimal_Point(7, 19);
            this.Decimal_Point(8, 18);
            this.Decimal_Point(9, 18);
            this.Decimal_Point(10, 19);
            this.Decimal_Point(11, 19);
            this.Decimal_Point(12, 18);
            this.Decimal_Point(13, 18);
            // In edit mode the labels take Tax1Amt to Tax5Amt as they stand after the loop; this
            // method itself only sets them to zero. Outside edit mode the labels keep their
            // earlier text.
            if (this.edit == 1)
            {
                lblTax1Value.Text = Tax1Amt.ToString();
                lblTax2Value.Text = Tax2Amt.ToString();
                lblTax3Value.Text = Tax3Amt.ToString();
                lblTax4Value.Text = Tax4Amt.ToString();
                lblTax5Value.Text = Tax5Amt.ToString();
            }
            if (this.lblTax1Value.Text == "")
            {
                this.lblTax1Value.Text = "0";
            }
            if (this.lblTax2Value.Text == "")
            {
                this.lblTax2Value.Text = "0";
            }
            if (this.lblTax3Value.Text == "")
            {
                this.lblTax3Value.Text = "0";
            }
            if (this.lblTax4Value.Text == "")
            {
                this.lblTax4Value.Text = "0";
            }
            if (this.lblTax5Value.Text == "")
            {
                this.lblTax5Value.Text = "0";
            }
            // The total is added from the five label texts before those labels are reformatted. It
            // is summed as a double and formatted two steps later with the amount pattern.
            this.lblTaxAmount.Text = (Convert.ToDouble(this.lblTax1Value.Text) + Convert.ToDouble(this.lblTax2Value.Text) + Convert.ToDouble(this.lblTax3Value.Text) + Convert.ToDouble(this.lblTax4Value.Text) + Convert.ToDouble(this.lblTax5Value.Text)).ToString();
            this.lblTax1Value.Text = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.lblTax1Value.Text));
            this.lblTax2Value.Text = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.lblTax2Value.Text));
            this.lblTax3Value.Text = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.lblTax3Value.Text));
            this.lblTax4Value.Text = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.lblTax4Value.Text));
            this.lblTax5Value.Text = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.lblTax5Value.Text));
            this.lblTaxAmount.Text = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.lblTaxAmount.Text));
            // The quantity sums (amt1, amt3, amt5, amt6) use column 19 for their fraction digits,
            // and the amount sums use column 18, matching the Decimal_Point pairing above.
            this.amt1 = string.Format("{0:#,0." + this.Point_DT.Rows[0][19].ToString() + "}", sum);
            this.amt2 = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", sum2);
            this.amt3 = string.Format("{0:#,0." + this.Point_DT.Rows[0][19].ToString() + "}", sum3);
            this.amt4 = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", sum4);
            this.amt5 = string.Format("{0:#,0." + this.Point_DT.Rows[0][19].ToString() + "}", sum5);
            this.amt6 = string.Format("{0:#,0." + this.Point_DT.Rows[0][19].ToString() + "}", sum6);
            this.amt7 = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", sum7);
            this.amt8 = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", sum8);
            // txtposAmt shows the column 12 total, filled where the cell 7 × 8 amount exceeds the
            // cell 4 × 5 amount. txtNegAmt shows the column 13 total for the opposite case.
            this.txtposAmt.Text = amt7;
            this.txtNegAmt.Text = amt8;
        }
        /// <summary>
        /// Sets mode 1 on the shared search form and opens it modally. Only when its select field
        /// is 1 are cells 0 and 1 of its current row copied in as id and name; the id box then gets
        /// focus and set_optons runs.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtAccID1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtAccName1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtAccID1.Focus();
                this.set_optons();
            }
        }

        /// <summary>
        /// Works like btnSearch1_Click except that it fills txtAccID and txtAccName instead of the
        /// boxes ending in 1.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtAccID.Focus();
                this.set_optons();
            }
        }
    }
}
