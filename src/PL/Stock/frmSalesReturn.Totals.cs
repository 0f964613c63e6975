/*
 * Recalculates a sales-return voucher from its grid: each line's value, tax and net with tax, then
 * the quantity, subtotal, per-tax, discount, rounding and grand totals shown on the form.
 * call_balance walks the grid rows and, in edit mode, calls call_tax_row once for each enabled tax
 * on a line. call_tax_row returns the line's combined tax but adds only the tax named by its
 * TaxNum argument to the matching Tax1Amt–Tax5Amt field, so each running total is counted once per
 * line. The two methods share those totals and the taxFactor1 label text, which call_balance reads
 * right after each call. Per-product tax flags come from frmMain's taxDT, and Point_DT row 0
 * supplies the decimal part of every display pattern.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.Management;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Mail;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        #region methods

        /// <summary>
        /// Rebuilds the line cells and footer figures. When edit is not 1, the per-line tax cells,
        /// the five tax labels, the rounding discount and TaxMetgaenPersent are not recomputed;
        /// they keep their earlier values and are only summed or formatted again.
        /// </summary>
        private void call_balance()
        {

            // Both tables are read again from the main form on each call, so changes made there
            // show up at the next recalculation.
            CostBySerialDT = frmMain.get_main.CostBySerialDT;
            taxDT = frmMain.get_main.taxDT;

            // Running sum of margin bases (amounts before tax, not the tax itself) for this pass;
            // it only grows in the margin branch below.
            TaxMetgaenPersentTotal = 0;

            DataRow[] w;
            DataRow[] w1;

            decimal lblQtyCount1 = 0;
            decimal lblQtyCount2 = 0;
            decimal lblQtyCount3 = 0;
            decimal lblInvoiceValue = 0;
            decimal lblRDescount1 = 0;

            double lblTaxAmount1 = 0;
            double Tax1Base = 0;
            double Tax2Base = 0;
            double Tax3Base = 0;
            double Tax4Base = 0;
            double Tax5Base = 0;
            double TaxQty1 = 0;
            double TaxQty2 = 0;
            double TaxQty3 = 0;
            double TaxQty4 = 0;
            double TaxQty5 = 0;
            double CostValue = 0;
            double Price = 0;
            double Qty_1 = 0;
            double RRoundValue;
            double RRound;
            double RRound1;
            double Value2 = 0;
            double LblNetTaxAmount = 0;
            decimal RowMarginTax = 0;


            // The per-tax totals must start at zero because call_tax_row only ever adds to them;
            // without this reset each recalculation would pile onto the previous one.
            Tax5Amt = Tax4Amt = Tax3Amt = Tax2Amt = Tax1Amt = 0;
            Tax1Amt = 0;
            Tax2Amt = 0;
            Tax3Amt = 0;
            Tax4Amt = 0;
            Tax5Amt = 0;
            lblRDescount1 = 0;
            // Empty labels are set to "0" so that later Convert calls on them, such as the one on
            // lblRDescount at the end, do not throw.
            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";
            if (lblRDescount.Text == string.Empty)
                lblRDescount.Text = "0";
            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";
            if (edit == 1)
            {
                chk_numiric(8);
                // When the user has just edited column 8 of the current row, column 7 is worked
                // back as column 8 divided by column 4, skipped when column 4 is zero so there is
                // no division by zero. Example: 150 in column 8 and 3 in column 4 give 50.
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty & DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty & edit == 1 & DGV_voucher.CurrentCell.ColumnIndex == (8) && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    // The text in Point_DT row 0 column 18 becomes the decimal part of the pattern
                    // after "#,0."; every money figure below uses this pattern, while quantity
                    // totals use column 19.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
                // TaxMetgaenPersent is cleared only in edit mode; otherwise the value left by the
                // last edit-mode pass is still subtracted from the grand total at the end.
                TaxMetgaenPersent = 0;
                // البدء في جعل المبالغ والضرائب على شكل أرقام
                // count qty
            }
            // The loop stops one short of Rows.Count, so the grid's last row is never read.
            for (int i = 0; i <= DGV_voucher.Rows.Count - 2; i++)
            {
                // Value2 is this row's discount; it is taken off the row value before tax and
                // again in the row net.
                Value2 = 0;
                CostValue = 0;
                RowMarginTax = 0;
                // Any exception in a row, such as a bad number or a product with no row in taxDT,
                // ends that row at that point and names the row in an error message. Whatever it
                // had already added to the totals stays, and the loop goes on.
                try
                {
                    // The same discount text also adds to lblRDescount1, the total of all row
                    // discounts used in the footer.
                    if (DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString() != string.Empty)
                    {
                        Value2 = Convert.ToDouble(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                        lblRDescount1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                    }
                    // Price and Qty_1 feed only the margin formula; the value cell below is
                    // rebuilt from the cell text directly.
                    if (DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString() != string.Empty)
                    {
                        Price = Convert.ToDouble(DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString());
                    }
                    if (DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString() != string.Empty)
                    {
                        Qty_1 = Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                    }
                    // Quantities count toward the footer totals only on rows that have a product
                    // code.
                    if (DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() != string.Empty)
                        lblQtyCount1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[(Qty2)].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() != string.Empty)
                        lblQtyCount2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty2)].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[(Qty3)].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() != string.Empty)
                        lblQtyCount3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty3)].FormattedValue.ToString());


                    // The value cell is rebuilt as quantity times price, or cleared when either
                    // cell is empty, so it always matches its inputs. Example: 3 × 12.5 gives
                    // 37.5.
                    if (DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(Price1)].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Price1)].FormattedValue.ToString());
                    else
                        DGV_voucher.Rows[i].Cells[value].Value = "";
                    // From here on the cell holds formatted text; later reads parse it back from
                    // FormattedValue.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].Value.ToString())));
                    // lblInvoiceValue becomes the subtotal: the sum of row values before discount
                    // and tax.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() != string.Empty)
                        lblInvoiceValue += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());
                    // Tax cells are recomputed only in edit mode. Both are cleared first, so a
                    // product whose taxes are all off ends with an empty tax label and is treated
                    // as untaxed in the net below.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() != string.Empty & edit == 1)
                    {
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = "";
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = "";

                        // التاكد ان الصنف يؤثر على الضريبة من عدم
                        w = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");
                        // The cost lookup key is the product code with the column 20 text appended
                        // directly. CostValue stays 0 when no match is found.
                        if (CostBySerialDT.Select("PrdID = '" + DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() + DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() + "'").Length > 0)
                        {
                            w1 = CostBySerialDT.Select("PrdID = '" + DGV_voucher.Rows[i].Cells[(PrdID)].FormattedValue.ToString() + DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() + "'");
                            // Column 1 of the first matching row is the cost used by the margin
                            // branch.
                            CostValue = Convert.ToDouble(w1[0][1].ToString());
                        }
                        // Tax 1 applies unless the product's column 0 or column 7 flag is set or
                        // tax 1 is off on the form; the column 6 flag then chooses between tax on
                        // the discounted value and tax on the margin.
                        if (!Convert.ToBoolean(w[0][0].ToString()) && tax1Enable && !Convert.ToBoolean(w[0][7].ToString()))
                        {
                            if (!Convert.ToBoolean(w[0][6].ToString()))
                            {

                                Tax1Base += (Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2);
                                TaxQty1 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                                // TaxNum 1 makes call_tax_row add only tax 1 to Tax1Amt, yet its
                                // return value is the row's tax across every enabled tax, and that
                                // is what the cell shows. Example: value 200, no discount, tax 1
                                // at 15% and tax 2 at 5% return 40 and add 30 to Tax1Amt.
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(Value2), Convert.ToBoolean(w[0][0].ToString()), Convert.ToBoolean(w[0][1].ToString()), Convert.ToBoolean(w[0][2].ToString()), Convert.ToBoolean(w[0][3].ToString()), Convert.ToBoolean(w[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                                // taxFactor1 is set by the call just made, so this read has to
                                // come right after it.
                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));

                            }
                            else
                            {

                                // Margin base is profit over cost less the line discount, divided
                                // by 1 + the product's rate (column 8, else PercentValue1)/100 to
                                // take the tax out of it. Example:
                                // price 120, cost 100, qty 2, no discount, rate 15 gives 40 / 1.15
                                // = 34.78.
                                string MarginRate = w[0][8].ToString() == string.Empty ? PercentValue1 : w[0][8].ToString();
                                // Tax1Amt is noted before the call so the tax 1 part that the call
                                // adds can be recovered as RowMarginTax. With the example above, a
                                // base of 34.78 at 15% makes RowMarginTax 5.22.
                                decimal Tax1Before = Tax1Amt;
                                Tax1Base += ((Price - CostValue) * Qty_1 - Value2) / (1 + Convert.ToDouble(MarginRate) / 100);
                                TaxQty1 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(Price - CostValue) * Convert.ToDecimal(Qty_1) - Convert.ToDecimal(Value2)) / (1 + Convert.ToDecimal(MarginRate) / 100), Convert.ToBoolean(w[0][0].ToString()), Convert.ToBoolean(w[0][1].ToString()), Convert.ToBoolean(w[0][2].ToString()), Convert.ToBoolean(w[0][3].ToString()), Convert.ToBoolean(w[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                                RowMarginTax = Tax1Amt - Tax1Before;
                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                                // Adds the same margin base that went into Tax1Base.
                                TaxMetgaenPersentTotal += ((Price - CostValue) * Qty_1 - Value2) / (1 + Convert.ToDouble(MarginRate) / 100);

                            }
                        }


                        // Taxes 2 to 5 share one pattern: each applies unless the product's own
                        // flag in columns 1 to 4 is set. For margin products the call is told tax
                        // 1 is off, so the returned sum leaves out tax on the full value and
                        // RowMarginTax is added instead. Each call overwrites the tax cell, so the
                        // last enabled tax decides the cell, which still holds the whole row tax.
                        if (!Convert.ToBoolean(w[0][1].ToString()) && tax2Enable)
                        {
                            Tax2Base += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2;
                            TaxQty2 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                            // TaxNum 2 adds only tax 2 to Tax2Amt; Tax1Amt is not touched again
                            // because it grows only when TaxNum is 1.
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(Value2), Convert.ToBoolean(w[0][0].ToString()) || Convert.ToBoolean(w[0][6].ToString()), Convert.ToBoolean(w[0][1].ToString()), Convert.ToBoolean(w[0][2].ToString()), Convert.ToBoolean(w[0][3].ToString()), Convert.ToBoolean(w[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 2) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        // Same steps as tax 2, with the product's column 2 flag and TaxNum 3.
                        if (!Convert.ToBoolean(w[0][2].ToString()) && tax3Enable)
                        {
                            Tax3Base += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2;
                            TaxQty3 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(Value2), Convert.ToBoolean(w[0][0].ToString()) || Convert.ToBoolean(w[0][6].ToString()), Convert.ToBoolean(w[0][1].ToString()), Convert.ToBoolean(w[0][2].ToString()), Convert.ToBoolean(w[0][3].ToString()), Convert.ToBoolean(w[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 3) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        // Same steps as tax 2, with the product's column 3 flag and TaxNum 4.
                        if (!Convert.ToBoolean(w[0][3].ToString()) && tax4Enable)
                        {
                            Tax4Base += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2;
                            TaxQty4 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(Value2), Convert.ToBoolean(w[0][0].ToString()) || Convert.ToBoolean(w[0][6].ToString()), Convert.ToBoolean(w[0][1].ToString()), Convert.ToBoolean(w[0][2].ToString()), Convert.ToBoolean(w[0][3].ToString()), Convert.ToBoolean(w[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 4) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        // Same steps as tax 2, with the product's column 4 flag and TaxNum 5.
                        if (!Convert.ToBoolean(w[0][4].ToString()) && tax5Enable)
                        {
                            Tax5Base += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2;
                            TaxQty5 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(Value2), Convert.ToBoolean(w[0][0].ToString()) || Convert.ToBoolean(w[0][6].ToString()), Convert.ToBoolean(w[0][1].ToString()), Convert.ToBoolean(w[0][2].ToString()), Convert.ToBoolean(w[0][3].ToString()), Convert.ToBoolean(w[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[(Qty1)].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 5) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        // For a margin product with text in column 20, the row's margin tax is
                        // gathered into TaxMetgaenPersent, which is taken back out of the rounding
                        // base and the grand total below.
                        if (DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty && Convert.ToBoolean(w[0][6].ToString()))
                        {
                            TaxMetgaenPersent += Convert.ToDouble(RowMarginTax);
                        }
                        // حساب الصافي
                    }
                    // The lookup runs again outside the edit block because the net below needs the
                    // column 6 flag in every mode; a product with no taxDT row throws here and
                    // lands in the catch.
                    w = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");

                    // Net with tax is value plus row tax less discount when a tax label exists,
                    // and value less discount when none does. Example: value 200, tax 40, discount
                    // 10 gives 230.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - Value2;
                    }
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty & DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                    {
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2;
                    }
                    // For margin products this overrides the result above, so the row net leaves
                    // the tax out.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && Convert.ToBoolean(w[0][6].ToString()))
                    {
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Value2;
                    }

                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString())));
                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                        lblTaxAmount1 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }
                    // LblNetTaxAmount sums the formatted row nets and feeds amt5.
                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        LblNetTaxAmount += Convert.ToDouble(DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString());
                }
                catch
                {
                    // The Arabic message names the 1-based row number; ShowDialog blocks until it
                    // is closed, once for each failing row.
                    frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }


            if (edit == 1)
                auto_size_col(DGV_voucher, 0);
            // Quantity totals use the column 19 pattern and money totals column 18; of these
            // strings only amt1 and amt4 are shown by this method.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", lblQtyCount1);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", lblQtyCount2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", lblQtyCount3);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblInvoiceValue);
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", LblNetTaxAmount);
            amt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblTaxAmount.Text);
            amt7 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblRDescount1);


            // عرض الاجماليات
            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;
            // Only edit mode refreshes the per-tax labels from the running totals; outside it they
            // keep their last text, which is summed again below.
            if (edit == 1)
            {
                lblTax1Value.Text = Tax1Amt.ToString();
                lblTax2Value.Text = Tax2Amt.ToString();
                lblTax3Value.Text = Tax3Amt.ToString();
                lblTax4Value.Text = Tax4Amt.ToString();
                lblTax5Value.Text = Tax5Amt.ToString();
            }
            if (lblTax1Value.Text == string.Empty)
                lblTax1Value.Text = "0";
            if (lblTax2Value.Text == string.Empty)
                lblTax2Value.Text = "0";
            if (lblTax3Value.Text == string.Empty)
                lblTax3Value.Text = "0";
            if (lblTax4Value.Text == string.Empty)
                lblTax4Value.Text = "0";
            if (lblTax5Value.Text == string.Empty)
                lblTax5Value.Text = "0";
            // The tax total is the sum of the five labels, read before they are formatted.
            // Example: labels 30 and 10 with the rest 0 give 40.
            lblTaxAmount.Text = (Convert.ToDouble(lblTax1Value.Text) + Convert.ToDouble(lblTax2Value.Text) + Convert.ToDouble(lblTax3Value.Text) + Convert.ToDouble(lblTax4Value.Text) + Convert.ToDouble(lblTax5Value.Text)).ToString();
            lblTax1Value.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax1Value.Text)));
            lblTax2Value.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax2Value.Text)));
            lblTax3Value.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax3Value.Text)));
            lblTax4Value.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax4Value.Text)));
            lblTax5Value.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax5Value.Text)));
            lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount.Text));



            // A rounding step in txtRound turns the remainder of the payable amount over that step
            // into an extra discount. Example: subtotal 1000, tax 40, row discounts 2.5 and no
            // margin tax give 1037.5; with step 5, floor(207.5) × 5 = 1035, so lblRDescount is 2.5
            // and the grand total lands on 1035.
            if (txtRound.Text != "0" && txtRound.Text != string.Empty && edit == 1)
            {
                RRound = Convert.ToDouble(txtRound.Text);
                // حساب تقريب المبالغ 
                // قيمة في الضريبة
                RRoundValue = (Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTaxAmount.Text) - Convert.ToDouble(lblRDescount1) - TaxMetgaenPersent);
                // كم يتجزا القسمة
                RRound1 = RRoundValue - Math.Floor(Convert.ToDouble(RRoundValue) / RRound) * RRound;
                lblRDescount.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(RRound1)));
            }
            // With no step there is no rounding discount in edit mode; outside edit mode
            // lblRDescount keeps its text.
            if ((txtRound.Text == "0" || txtRound.Text == string.Empty) && edit == 1)
                lblRDescount.Text = "0";
            // The total discount is the sum of row discounts plus the rounding discount.
            lblDescountTotal.Text = (Convert.ToDecimal(lblRDescount1) + Convert.ToDecimal(lblRDescount.Text)).ToString();

            // Grand total is subtotal less all discounts plus tax less TaxMetgaenPersent, so
            // margin tax on rows with column 20 text appears in the tax labels but is not charged.
            txtGenTotal.Text = (Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(lblDescountTotal.Text) + Convert.ToDecimal(lblTaxAmount.Text) - Convert.ToDecimal(TaxMetgaenPersent)).ToString();
            txtGenTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text)));
        }
        /// <summary>
        /// Works out one line's tax for each of the five taxes, using TaxAmt as the base for
        /// percentage taxes and Qty for flat per-unit ones, and returns their sum. A tax is skipped
        /// when its check box is checked, its taxNEnable field is false, or the matching enable
        /// argument is true. Only the tax numbered TaxNum is added to its TaxNAmt field, so one
        /// call per tax number counts each total once. taxFactor1 is rebuilt as a label of the
        /// rates applied.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod, int TaxNum)
        {

            decimal t1 = 0;
            decimal t2 = 0;
            decimal t3 = 0;
            decimal t4 = 0;
            decimal t5 = 0;
            // Cleared on each call so the label reflects only this call's taxes.
            taxFactor1 = "";
            taxDT = frmMain.get_main.taxDT;
            DataRow[] t;
            // Throws when the product has no taxDT row; call_balance catches that per row.
            t = taxDT.Select("ProductCode = '" + PRDCod + "'");

            // Column 8 is a per-product rate that replaces PercentValue1 for tax 1 only; taxes 2
            // to 5 use their own form values.
            string ProTax = t[0][8].ToString();
            string Persontax = "";
            if (ProTax == string.Empty)
                Persontax = PercentValue1;
            else
                Persontax = ProTax;

            if (!chkTax1.Checked && tax1Enable && !enable)
            {
                // Percentage mode multiplies the base by rate/100, e.g. 200 at 15% gives 30,
                // labelled "(15%)". The flat-amount mode below charges FixValue1 per unit instead,
                // e.g. 2.5 × 4 units gives 10.
                if (PorFix1 == "نسبة مئوية" && Persontax != string.Empty)
                {
                    t1 = TaxAmt * (Convert.ToDecimal(Persontax) / 100);
                    taxFactor1 = "(" + Persontax + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + Persontax + "%)";
                }
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    t1 = Convert.ToDecimal(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }
                // A tax of the deduction type (حسم الضريبة) is negated after either mode, so it
                // lowers the line's tax.
                if (TaxType1 == "حسم الضريبة")
                    t1 = t1 * -1;
                // Tax1Amt grows only when called as tax 1; other calls still include t1 in the
                // returned sum.
                if (!chkTax1.Checked && tax1Enable)
                    if (TaxNum == 1)
                        Tax1Amt = Tax1Amt + t1;
            }

            if (!chkTax2.Checked && tax2Enable && !enable1)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    t2 = TaxAmt * (Convert.ToDecimal(PercentValue2) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");
                }
                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    t2 = Convert.ToDecimal(FixValue2) * Qty;
                    // In the flat-amount mode taxFactor1 is set to this tax's group alone,
                    // dropping any text built by earlier taxes in this call.
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }
                if (TaxType2 == "حسم الضريبة")
                    t2 = t2 * -1;
                if (TaxNum == 2)
                    Tax2Amt = Tax2Amt + t2;
            }

            // Tax 3 follows the same steps as tax 2, using PercentValue3, FixValue3 and TaxType3.
            if (!chkTax3.Checked && tax3Enable && !enable2)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    t3 = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");
                }
                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    t3 = Convert.ToDecimal(FixValue3) * Qty;
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }
                if (TaxType3 == "حسم الضريبة")
                    t3 = t3 * -1;
                if (TaxNum == 3)
                    Tax3Amt = Tax3Amt + t3;
            }

            // Tax 4 follows the same steps as tax 2, using PercentValue4, FixValue4 and TaxType4.
            if (!chkTax4.Checked && tax4Enable && !enable3)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    t4 = TaxAmt * (Convert.ToDecimal(PercentValue4) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");
                }
                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    t4 = Convert.ToDecimal(FixValue4) * Qty;
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }
                if (TaxType4 == "حسم الضريبة")
                    t4 = t4 * -1;
                if (TaxNum == 4)
                    Tax4Amt = Tax4Amt + t4;
            }

            // Tax 5 follows the same steps as tax 2, using PercentValue5, FixValue5 and TaxType5.
            if (!chkTax5.Checked && tax5Enable && !enable4)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    t5 = TaxAmt * (Convert.ToDecimal(PercentValue5) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");
                }
                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    t5 = t5 + Convert.ToDecimal(FixValue5) * Qty;
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }
                if (TaxType5 == "حسم الضريبة")
                    t5 = t5 * -1;
                if (TaxNum == 5)
                    Tax5Amt = Tax5Amt + t5;
            }
            // t1 now holds the sum of all five, including taxes whose running totals this call did
            // not update.
            t1 = t1 + t2 + t3 + t4 + t5;
            return t1;
        }

        #endregion
    }
}
