/*
 * Recalculates the voucher grid and its footer totals from the quantity, price and discount cells
 * of each row. call_balance walks every row and fills the line value, tax amount, tax-factor text
 * and net cells, adding up quantities, subtotal, row discounts and net sums as it goes. For each
 * tax a product is not excluded from, it calls call_tax_row, which computes that row's tax and
 * adds it into the running Tax1Amt to Tax5Amt fields. After the loop, those fields feed the tax
 * labels, an optional rounding discount and the grand total. Recalculation of line values and
 * taxes runs only while edit is 1; otherwise stored cells and labels are reused.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ALTENIX.BL;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        /// <summary>
        /// Rebuilds every derived cell and footer label from scratch on each call, so it can be run
        /// again after any cell change. Per-row taxes come from call_tax_row, which also adds into
        /// the Tax1Amt to Tax5Amt fields that this method zeroes first and reads after the loop.
        /// </summary>
        private void call_balance()
        {

            // Takes the current product tax table from the main form before any product lookups,
            // so rows are checked against up-to-date tax exclusions.
            taxDT = frmMain.get_main.taxDT;

            // Quantity totals for the three quantity columns; each one counts only rows that have
            // a product code.
            decimal qtyCount = 0;
            decimal qtyCount1 = 0;
            decimal qtyCount2 = 0;
            decimal subTotal = 0;

            // rowDescount is the voucher-wide discount total (decimal), while rowDiscount holds
            // only the current row's discount as a double for the tax and net arithmetic.
            decimal rowDescount = 0;
            double rowDiscount = 0;
            double rowSum = 0;
            double taxAmount = 0;
            double tax1Sum = 0;
            double tax2Sum = 0;
            double tax3Sum = 0;
            double tax4Sum = 0;
            double tax5Sum = 0;

            // These fields are only ever added to by call_tax_row, so they must start at zero here
            // or taxes from an earlier recalculation would be counted twice.
            Tax5Amt = Tax4Amt = Tax3Amt = Tax2Amt = Tax1Amt = 0;

            double TaxQty1 = 0;
            double TaxQty2 = 0;
            double TaxQty3 = 0;
            double TaxQty4 = 0;
            double TaxQty5 = 0;

            // taxZeroTotal is a running total handed to cal_taxZero during the loop, so it has to
            // restart at zero each time.
            taxZeroTotal = 0;
            TaxZeroAmt = 0;

            // lblRDescount is parsed as a decimal near the end of this method, so a blank label is
            // turned into "0" first.
            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";

            if (lblRDescount.Text == string.Empty)
                lblRDescount.Text = "0";

            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";


            // Only while editing: when the user is in column 8 and column 4 holds a non-zero
            // number, column 7 is derived as column 8 divided by column 4, e.g. 100 / 4 gives 25.
            if (edit == 1)
            {
                chk_numiric(8);
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8
                    && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    // Point_DT column 18 supplies the digits placed after the decimal point in the
                    // pattern; with "00" the pattern is "#,0.00", so 25 shows as "25.00" and
                    // 1234.5 as "1,234.50".
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }


            // start loop in all data to get sum

            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // Reset per row so that a row with an empty discount cell does not reuse the
                // previous row's discount in its tax and net amounts.
                rowDiscount = 0;
                // A row can fail part-way: its text may not parse, or its product code may have no
                // entry in taxDT. It then drops into the catch, which names the row in an error
                // message. The totals keep what that row had already added, and its later cells
                // are left as they were.
                try
                {
                    // DGV discount sum
                    if (DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString() != string.Empty)
                    {
                        // The same cell text is parsed twice: once into the per-row double used
                        // below and once into the decimal voucher total.
                        rowDiscount = Convert.ToDouble(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                        rowDescount += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                    }

                    // Quantities count only when the row has a product code, so a half-filled row
                    // adds nothing.
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        qtyCount += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        qtyCount1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        qtyCount2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString());

                    // Line value is Qty1 times Price1, e.g. 3 × 40 = 120; if any of quantity,
                    // price or product code is blank, the value cell is cleared instead.
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)

                        DGV_voucher.Rows[i].Cells[value].Value = (System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString())
                                                                        *
                                                                 System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString())).ToString();



                    else
                        DGV_voucher.Rows[i].Cells[value].Value = "";

                    // The value is stored as formatted text, so the subtotal and the tax base
                    // below use the value already rounded to the configured decimals.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].Value.ToString())));

                    // Subtotal is before discounts and taxes; discounts are taken off only in the
                    // net and grand totals.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        subTotal += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());

                    // Tax cells are recomputed only while editing. They are cleared first so that
                    // a row whose product is excluded from every tax ends with empty tax cells and
                    // is handled by the no-tax branch below.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty && edit == 1)
                    {
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = string.Empty;
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = string.Empty;
                        // Finds the product's tax settings. If there is no match, foundRow[0]
                        // throws and the row falls into the catch.
                        DataRow[] foundRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");

                        // Columns 0 to 4 of the tax row are exclusion flags for taxes 1 to 5: a
                        // true value skips that tax for this product, whatever the tax's enable
                        // setting.
                        if (!Convert.ToBoolean(foundRow[0][0].ToString()) && tax1Enable)
                        {
                            tax1Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;           // cal tax1 for all row
                            TaxQty1 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            // call_tax_row returns the combined tax of every tax that applies to
                            // the row, computed on the value less the row discount; passing 1
                            // makes it add the first tax's share into Tax1Amt.
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(rowDiscount),
                                                                                       Convert.ToBoolean(foundRow[0][0].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][1].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][2].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][3].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][4].ToString()),
                                                                                       Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()),
                                                                                       DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);

                            // taxFactor1 is the factor text call_tax_row just built, such as
                            // "(15%)", and it stays empty if no tax applied.
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                            // Column 7 of the tax row marks products that are also passed to
                            // cal_taxZero; it receives the running total of such products so far,
                            // not just this row.
                            if (Convert.ToBoolean(foundRow[0][7].ToString()))
                            {
                                taxZeroTotal += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                                cal_taxZero(taxZeroTotal, DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString());
                            }
                        }

                        // Each later block repeats the same call with the same arguments, so the
                        // tax cell gets the same combined sum again. Only the last argument
                        // changes, which makes each enabled tax add into its own TaxNAmt field
                        // once per row.
                        if (!Convert.ToBoolean(foundRow[0][1].ToString()) && tax2Enable)
                        {
                            tax2Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                            TaxQty2 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(rowDiscount),
                                                                                       Convert.ToBoolean(foundRow[0][0].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][1].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][2].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][3].ToString()),
                                                                                       Convert.ToBoolean(foundRow[0][4].ToString()),
                                                                                       Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()),
                                                                                        DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 2);


                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (!Convert.ToBoolean(foundRow[0][2].ToString()) && tax3Enable)
                        {
                            tax3Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                            TaxQty3 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(rowDiscount),
                                                                                      Convert.ToBoolean(foundRow[0][0].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][1].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][2].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][3].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][4].ToString()),
                                                                                      Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()),
                                                                                       DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),3);

                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (!Convert.ToBoolean(foundRow[0][3].ToString()) && tax4Enable)
                        {
                            tax4Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                            TaxQty4 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(rowDiscount),
                                                                                      Convert.ToBoolean(foundRow[0][0].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][1].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][2].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][3].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][4].ToString()),
                                                                                      Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()),
                                                                                       DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),4);

                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (!Convert.ToBoolean(foundRow[0][4].ToString()) && tax5Enable)
                        {
                            tax5Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                            TaxQty5 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(rowDiscount),
                                                                                      Convert.ToBoolean(foundRow[0][0].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][1].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][2].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][3].ToString()),
                                                                                      Convert.ToBoolean(foundRow[0][4].ToString()),
                                                                                      Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()),
                                                                                       DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),5);

                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                    }

                    // When a tax amount and factor are present, net is value plus tax less
                    // discount, e.g. 120 + 15 − 10 = 125. Outside edit mode these cells keep their
                    // earlier contents, so stored tax figures are reused.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        rowSum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString())
                                           +
                                                  Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - rowDiscount;

                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString())
                                           +
                                                  Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - rowDiscount;
                    }
                    // An empty factor means no tax applied, so net is just value less discount,
                    // e.g. 120 − 10 = 110.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                    {
                        rowSum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - rowDiscount;
                    }
                    // The net cell is stored as formatted text with the same decimals as the other
                    // amounts.
                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString())));


                    // Adds up the tax shown on each row. The footer tax labels, however, come from
                    // the Tax1Amt to Tax5Amt fields.
                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                        taxAmount += Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }
                }
                catch
                {
                    // Names the failing row, counting from 1, in a dialog; the loop then moves on
                    // to the next row.
                    frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }




            // Column sizes are adjusted only while editing, after the cell texts have been
            // rewritten.
            if (edit == 1)
                auto_size_col(DGV_voucher, 0);

            // Quantities use Point_DT column 19 for their decimals, while money amounts use column
            // 18.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qtyCount);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qtyCount1);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qtyCount2);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", subTotal);
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", rowSum);
            amt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblTaxAmount.Text);
            amt7 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", rowDescount);

            // The subtotal box is parsed again below for rounding and the grand total, so it holds
            // formatted text with thousands separators.
            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;


            if (edit == 1)
            {
                // Raw Tax1Amt to Tax5Amt values from the loop go into the labels unformatted; they
                // are summed and then formatted further down.
                lblTax1Value.Text = Tax1Amt.ToString();
                lblTax2Value.Text = Tax2Amt.ToString();
                lblTax3Value.Text = Tax3Amt.ToString();
                lblTax4Value.Text = Tax4Amt.ToString();
                lblTax5Value.Text = Tax5Amt.ToString();
            }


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



            lblTaxAmount.Text = (Convert.ToDouble(lblTax1Value.Text) + Convert.ToDouble(lblTax2Value.Text) + Convert.ToDouble(lblTax3Value.Text) + Convert.ToDouble(lblTax4Value.Text) + Convert.ToDouble(lblTax5Value.Text)).ToString();

            // Each label is formatted only after the sum is taken, so the total is built from the
            // unrounded values.
            lblTax1Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax1Value.Text));
            lblTax2Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax2Value.Text));
            lblTax3Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax3Value.Text));
            lblTax4Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax4Value.Text));
            lblTax5Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax5Value.Text));
            lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount.Text));

            // Rounding applies only while editing and when txtRound holds a step other than zero
            // or blank.
            if (txtRound.Text != "0" && txtRound.Text != string.Empty && edit == 1)
            {
                double b = Convert.ToDouble(txtRound.Text);
                double c = Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTaxAmount.Text) - Convert.ToDouble(rowDescount);
                // d is what lies above the last whole multiple of the step. With c = 1,200 + 57.50
                // − 20 = 1,237.50 and step 5: floor(247.5) = 247, 247 × 5 = 1,235, so d = 2.50.
                double d = c - Math.Floor(Convert.ToDouble(c) / b) * b;

                lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(d));
            }

            // Without a rounding step the rounding discount is zero while editing; outside edit
            // mode the stored value is kept.
            if ((txtRound.Text == "0" || txtRound.Text == string.Empty) && edit == 1)
                lblRDescount.Text = "0";

            // Total discount is the row discounts plus the rounding remainder, e.g. 20 + 2.50 =
            // 22.50.
            lblDescountTotal.Text = (Convert.ToDecimal(rowDescount) + Convert.ToDecimal(lblRDescount.Text)).ToString();
            // Grand total is subtotal minus all discounts plus tax, e.g. 1,200 − 22.50 + 57.50 =
            // 1,235, a whole multiple of the rounding step.
            txtGenTotal.Text = (Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(lblDescountTotal.Text) + Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            // The grand total takes its decimal digits from column 18 of gen.get_owner() rather
            // than Point_DT.
            txtGenTotal.Text = string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
            lblGrandAmoun.Text = txtGenTotal.Text;
        }


        /// <summary>
        /// Works out the combined tax for one row amount across all five taxes and builds the
        /// factor text in taxFactor1. For each tax, the enableN argument is that product's
        /// exclusion flag. A tax counts only when its checkbox is unchecked, its enable field is
        /// set and the product is not excluded. TaxNum picks which single TaxNAmt field receives
        /// its share, so repeated calls for one row do not add any tax twice.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod, int TaxNum)
        {
            decimal tax1 = 0;
            decimal tax2 = 0;
            decimal tax3 = 0;
            decimal tax4 = 0;
            decimal tax5 = 0;
            // Cleared on each call, so the factor text describes only the taxes that apply to this
            // row.
            taxFactor1 = "";

            taxDT = frmMain.get_main.taxDT;
            // The same product lookup as the caller; an unknown code makes foundRow[0] throw, and
            // the error goes back to the caller's catch.
            DataRow[] foundRow = taxDT.Select("ProductCode = '" + PRDCod + "'");

            // Column 8 of the product's tax row, when not blank, replaces PercentValue1 as the
            // rate of the first tax; the other taxes always use their own PercentValueN.
            string x = foundRow[0][8].ToString();

            string x0 = "";

            if (x == string.Empty)
                x0 = PercentValue1;
            else
                x0 = x;

            if (!chkTax1.Checked && tax1Enable && !enable)
            // _______________ tax 1 __________________
            {
                // In percentage mode the tax is a share of the amount, e.g. 200 × (15 / 100) = 30,
                // and the factor reads "(15%)".
                if (PorFix1 == "نسبة مئوية" && x0 != string.Empty)
                {
                    tax1 = TaxAmt * (Convert.ToDecimal(x0) / 100);
                    taxFactor1 = "(" + x0 + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + x0 + "%)";
                }
                // In fixed mode the tax is the fixed value per unit times the quantity, e.g. 2 × 3
                // = 6, shown as "(2)".
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    tax1 = Convert.ToDecimal(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }
                // When TaxType1 holds the deduction setting, the tax becomes negative, so it
                // lowers the net and grand totals.
                if (TaxType1 == "حسم الضريبة")
                    tax1 *= (-1);
                // Only the call made for tax 1 adds into Tax1Amt; calls for the other taxes still
                // compute tax1 into the return value.
                if (!chkTax1.Checked && tax1Enable)
                    if (TaxNum == 1)
                        Tax1Amt += tax1;
            }

            // Tax 2 appends its factor to the existing text, so two percentage taxes read like
            // "(15%)(5%)".
            if (!chkTax2.Checked && tax2Enable && !enable1)
            // _______________ tax 2 __________________

            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    tax2 = TaxAmt * (Convert.ToDecimal(PercentValue2) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    // For a deduction, the minus goes right after the last "(": with "(15%)(5%)",
                    // the length is 9 and 9 − 1 − 2 = 6, which gives "(15%)(-5%)".
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");
                }

                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    tax2 = Convert.ToDecimal(FixValue2) * Qty;
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }
                if (TaxType2 == "حسم الضريبة")
                    tax2 *= (-1);

                // Tax2Amt grows only on the call made for tax 2, once per row.
                if (TaxNum == 2)
                    Tax2Amt += tax2;

            }

            // Tax 3 follows the same pattern as tax 2 with its own percent, fixed value and type
            // fields.
            if (!chkTax3.Checked && tax3Enable && !enable2)
            // _______________ tax 3 __________________

            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    tax3 = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");
                }
                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    tax3 = Convert.ToDecimal(FixValue3) * Qty;
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }
                if (TaxType3 == "حسم الضريبة")
                    tax3 *= (-1);
                if (TaxNum == 3)
                    Tax3Amt += tax3;
            }

            // Tax 4 follows the same pattern with its own settings.
            if (!chkTax4.Checked && tax4Enable && !enable3)
            // _______________ tax 4 __________________

            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    tax4 = TaxAmt * (Convert.ToDecimal(PercentValue4) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");
                }
                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    tax4 = Convert.ToDecimal(FixValue4) * Qty;
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }
                if (TaxType4 == "حسم الضريبة")
                    tax4 *= (-1);

                if (TaxNum == 4)
                    Tax4Amt += tax4;
            }

            // Tax 5 follows the same pattern with its own settings.
            if (!chkTax5.Checked && tax5Enable && !enable4)
            // _______________ tax 5 __________________
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    tax5 = TaxAmt * (Convert.ToDecimal(PercentValue5) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");
                }
                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    tax5 += Convert.ToDecimal(FixValue5) * Qty;
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }
                if (TaxType5 == "حسم الضريبة")
                    tax5 *= (-1);

                if (TaxNum == 5)
                    Tax5Amt += tax5;
            }
            // The sum includes negative deduction taxes, so the row tax can be below zero; taxes
            // that do not apply contribute 0.
            return (tax1 + tax2 + tax3 + tax4 + tax5);
        }
    }
}
