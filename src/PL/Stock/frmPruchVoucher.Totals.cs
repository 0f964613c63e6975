/*
 * Recomputes every total shown on the voucher form from its two grids: debit and credit sums from
 * dataGridView1, and quantity, value, per-row tax, net and discount totals from DGV_voucher. In
 * edit mode (edit == 1) it first rewrites the current row's derived cells and recalculates each
 * row's tax through the taxDT product lookup and call_tax_row; otherwise it only sums what the
 * grids already hold. Amounts travel as text: each is formatted with a "#,0." pattern whose
 * fraction part comes from Point_DT, then parsed back with Convert, which accepts the group
 * separators. The class fields Tax1Amt–Tax5Amt, taxZeroTotal, TaxZeroAmt and amt1–amt7 are reset
 * or written here.
 */
namespace ALTENIX.PL.Stock
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using PopupControl;
	using CompleteDateTimePicker;
	using ALTENIX.BL;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using FastReport;
	
	public partial class frmPruchVoucher : VoucherGridForm
	{
        /// <summary>
        /// Works all totals in one pass and in a fixed order: journal sums, current-row
        /// derivations, per-row values and taxes, tax labels, rounding discount, then grand total.
        /// Later steps read text written by earlier ones (txtSubTotal, lblTaxAmount, lblRDescount),
        /// so moving a step changes the result. A parse failure inside a try block is swallowed and
        /// stops the rest of that block or row.
        /// </summary>
        private void call_balance()
        {
            double Debit = 0, Credit = 0, bln = 0;

            if (dataGridView1.Rows.Count > 0)
            {
                // The last row of dataGridView1 is blanked in both amount columns; the summing
                // loop below stops before it, so it never adds to the debit or credit totals.
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = "";
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = "";
            }

            // In edit mode the current row's amount is rebuilt from cells 11, 12 and 13, but only
            // when crn.getCurrencyEq returns rows for the code in cell 10.
            if (edit == 1)
            {
                // A null cell Value or non-numeric text throws here; the empty catch drops the
                // rest of this block, and the row keeps whatever was already written to it.
                try
                {
                    if (crn.getCurrencyEq(dataGridView1.CurrentRow.Cells[10].Value.ToString()).Rows.Count > 0)
                    {
                        // Cell 11 times cell 12 goes to column 1 and column 2 is blanked, e.g.
                        // 3.75 × 100 = 375 in column 1. When both 12 and 13 are filled, the second
                        // branch runs after this one and leaves only column 2 set.
                        if (dataGridView1.CurrentRow.Cells[11].Value.ToString() != string.Empty && dataGridView1.CurrentRow.Cells[12].Value.ToString() != string.Empty)
                        {
                            dataGridView1.CurrentRow.Cells[1].Value = (Convert.ToDouble(dataGridView1.CurrentRow.Cells[11].Value.ToString()) * Convert.ToDouble(dataGridView1.CurrentRow.Cells[12].Value.ToString()));
                            dataGridView1.CurrentRow.Cells[2].Value = "";
                            // The text from Point_DT.Rows[0][18] is placed after the decimal point
                            // of a custom format, so it decides the fraction digits; a value of
                            // "00" would turn 375 into "375.00" and 1234.5 into "1,234.50". The
                            // money amounts in this method use the same pattern.
                            dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].Value.ToString()))));
                            Decimal_Point1(12, 18);
                        }
                        if (dataGridView1.CurrentRow.Cells[11].Value.ToString() != string.Empty && dataGridView1.CurrentRow.Cells[13].Value.ToString() != string.Empty)
                        {
                                // Mirror of the branch above for column 2: cell 13 times cell 11,
                                // with column 1 cleared.
                                dataGridView1.CurrentRow.Cells[2].Value = (Convert.ToDouble(dataGridView1.CurrentRow.Cells[13].Value.ToString()) * Convert.ToDouble(dataGridView1.CurrentRow.Cells[11].Value.ToString()));
                                dataGridView1.CurrentRow.Cells[1].Value = "";
                                dataGridView1.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].Value.ToString()))));
                                Decimal_Point1(13, 18);
                        }
                    }
                }
                catch
                {
                }
            }

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                try
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty) Debit += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty) Credit += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                }
                catch
                {
                }
            }

            // The raw sums are written first and then parsed back to produce the formatted text,
            // so both boxes end up with the same pattern as the cells.
            txtCreditTotal1.Text = Credit.ToString();
            txtDebitTotal1.Text = Debit.ToString();
            txtCreditTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtCreditTotal1.Text)));
            txtDebitTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtDebitTotal1.Text)));
            // The balance is debit minus credit, rounded to three places and shown without the
            // grid pattern, e.g. 1500 − 1234.5678 gives 265.432.
            bln = Debit - Credit;
            txtBalance.Text = Math.Round(bln, 3).ToString();

            // taxDT is taken from the main form on each call, so product tax flags changed there
            // are seen here on the next recalculation.
            taxDT = frmMain.get_main.taxDT;
            DataRow[] foundRow;
            decimal decQty1 = new decimal(0);
            decimal decQty2 = new decimal(0);
            decimal decQty3 = new decimal(0);
            decimal decTotal = new decimal(0);
            decimal decRowDescount = new decimal(0);
            double TaxAmt1 = 0.0;
            double TaxAmt2 = 0.0;
            double TaxAmt3 = 0.0;
            double TaxAmt4 = 0.0;
            double TaxAmt5 = 0.0;
            double TaxAmt6 = 0.0;
            double TaxAmt7 = 0.0;
            double TaxQty1 = 0.0;
            double TaxQty2 = 0.0;
            double TaxQty3 = 0.0;
            double TaxQty4 = 0.0;
            double TaxQty5 = 0.0;
            // These class fields are zeroed before the row loop. This method adds nothing to
            // Tax1Amt–Tax5Amt before showing them, so any nonzero value shown comes from the
            // call_tax_row and cal_taxZero calls made inside the loop.
            taxZeroTotal = 0.0;
            TaxZeroAmt = 0.0;
            Tax1Amt = 0;
            Tax2Amt = 0;
            Tax3Amt = 0;
            Tax4Amt = 0;
            Tax5Amt = 0;

            double RowDesc = 0;

            // Empty discount labels and the CashDes and cashPay fields are set to "0" so the
            // Convert calls at the end do not fail on empty strings.
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";
            if (lblRDescount.Text == string.Empty) lblRDescount.Text = "0";
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";
            if (CashDes == string.Empty) CashDes = "0";
            if (cashPay == "") cashPay = "0";

            // For the current item row, when the entry is in column 8, column 7 is worked back as
            // column 8 divided by column 4.
            if (edit == 1)
            {
                chk_numiric(8);
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1)
                {
                    if (DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                    {
                        // Price is derived back from the entered value, e.g. 500 / 4 = 125. This
                        // is decimal division with no catch, so it is skipped while cell 4 is
                        // zero.
                        DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                        DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString()))));
                    }
                }
            }


            // Cell 21 is scaled by the rate in txtCrnEq into column 7, and cell 21 times cell 4
            // goes to column 22, e.g. 10 × 3.75 = 37.5 in column 7 and 10 × 4 = 40 in column 22.
            // This runs after the block above, so when cell 21 is filled its result replaces the
            // column 7 value derived from column 8.
            if (edit == 1)
            {
                try
                {
                    chk_numiric(txtCrnEq);
                        CrnEq = txtCrnEq.Text;
                                // An empty, zero or negative rate becomes "1", so column 7 then
                                // equals cell 21 unchanged; rate text that is not a number throws
                                // and the catch skips the rest of the block.
                                if (CrnEq == string.Empty) CrnEq = "1";
                                if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";

                                if (DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString() != string.Empty)
                                    DGV_voucher.CurrentRow.Cells[7].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString()) * Convert.ToDouble(CrnEq));

                                if (DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty)
                                    DGV_voucher.CurrentRow.Cells[22].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString()) * Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()));
                                else
                                    DGV_voucher.CurrentRow.Cells[22].Value = "";

                                // Columns 22, 21 and 7 are formatted only when they hold text, so
                                // a cell blanked above stays empty instead of failing in
                                // Convert.ToDecimal.
                                if (DGV_voucher.CurrentRow.Cells[22].FormattedValue.ToString() != string.Empty) DGV_voucher.CurrentRow.Cells[22].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[22].Value.ToString()))));

                                if (DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString() != string.Empty) DGV_voucher.CurrentRow.Cells[21].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[21].Value.ToString()))));

                                if (DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty) DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString()))));
                }
                catch
                {
                }
            }

            // Works value, discount and tax for each item row, leaving out the last row. The
            // column indices are held in fields such as Qty1, Price1, value and TaxAmount1.
            // Quantities and values count only for rows with text in the PrdID column.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // RowDesc is reset for each row so a row without a discount does not reuse the
                // previous row's discount.
                RowDesc = 0;
                try
                {
                    if (DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString() != string.Empty)
                    {
                        RowDesc = Convert.ToDouble(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                        // RowDesc (double) feeds this row's tax base and net; decRowDescount
                        // (decimal) totals all rows for the discount and rounding steps at the
                        // end.
                        decRowDescount += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                    }
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty) decQty1 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty) decQty2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty) decQty3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString());
                    // The row value is Qty1 × Price1, e.g. 4 × 50 = 200; a missing quantity, price
                    // or product code blanks the cell, so a value from earlier input does not stay
                    // in it.
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                    { DGV_voucher.Rows[i].Cells[value].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString())).ToString(); }
                    else
                        DGV_voucher.Rows[i].Cells[value].Value = "";
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[i].Cells[value].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].Value.ToString()))));
                    // decTotal reads the formatted text back, so the subtotal is built from the
                    // rounded cell values rather than the exact products.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty) decTotal += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());
                    // Taxes are recalculated only in edit mode; outside it TaxAmount1 and
                    // TaxFaxtor keep their current text and the net and tax totals below are built
                    // from that.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty && edit == 1)
                    {
                        // Both tax cells are cleared first, so a row that no longer takes any tax
                        // ends with empty cells and falls into the untaxed branch below.
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = "";
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = "";
                        // The product code is quoted for DataTable.Select with single quotes
                        // doubled. If no taxDT row matches, foundRow[0] throws and the catch skips
                        // the rest of this row, after its value and quantities were already
                        // counted.
                        foundRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString().Replace("'", "''") + "'");

                        // Columns 0 to 4 of the found row are flags for taxes 1 to 5; a tax
                        // applies when its flag is false and its taxNEnable switch is on. The base
                        // is the row value minus its discount, e.g. 200 − 20 = 180.
                        if (!Convert.ToBoolean(foundRow[0][0].ToString()) && tax1Enable)
                        {
                            TaxAmt1 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc;
                            TaxQty1 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            // call_tax_row gets the base, all five flags, Qty1, the product code
                            // and the tax index; TaxFaxtor is then set from the field taxFactor1.
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(RowDesc)), Convert.ToBoolean(foundRow[0][0].ToString()), Convert.ToBoolean(foundRow[0][1].ToString()), Convert.ToBoolean(foundRow[0][2].ToString()), Convert.ToBoolean(foundRow[0][3].ToString()), Convert.ToBoolean(foundRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString()))));
                            // When column 7 of the found row is true, this row's base is added to
                            // taxZeroTotal and cal_taxZero receives the running total so far, not
                            // only this row's base. This check sits only under tax 1.
                            if (Convert.ToBoolean(foundRow[0][7].ToString()))
                            {
                                taxZeroTotal += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc;
                                cal_taxZero(taxZeroTotal, DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString());
                            }
                        }
                        // Taxes 2 to 5 repeat the same steps with indices 2 to 5. Each writes
                        // TaxAmount1 in turn, so when several taxes apply the cell holds the
                        // result for the highest index that applied, not their sum.
                        if (!Convert.ToBoolean(foundRow[0][1].ToString()) && tax2Enable)
                        {
                            TaxAmt2 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc;
                            TaxQty2 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(RowDesc)), Convert.ToBoolean(foundRow[0][0].ToString()), Convert.ToBoolean(foundRow[0][1].ToString()), Convert.ToBoolean(foundRow[0][2].ToString()), Convert.ToBoolean(foundRow[0][3].ToString()), Convert.ToBoolean(foundRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 2);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString()))));
                        }
                        if (!Convert.ToBoolean(foundRow[0][2].ToString()) && tax3Enable)
                        {
                            TaxAmt3 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) -  RowDesc;
                            TaxQty3 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(RowDesc)), Convert.ToBoolean(foundRow[0][0].ToString()), Convert.ToBoolean(foundRow[0][1].ToString()), Convert.ToBoolean(foundRow[0][2].ToString()), Convert.ToBoolean(foundRow[0][3].ToString()), Convert.ToBoolean(foundRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 3);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString()))));
                        }
                        if (!Convert.ToBoolean(foundRow[0][3].ToString()) && tax4Enable)
                        {
                            TaxAmt4 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc;
                            TaxQty4 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(RowDesc)), Convert.ToBoolean(foundRow[0][0].ToString()), Convert.ToBoolean(foundRow[0][1].ToString()), Convert.ToBoolean(foundRow[0][2].ToString()), Convert.ToBoolean(foundRow[0][3].ToString()), Convert.ToBoolean(foundRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 4);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString()))));
                        }
                        if (!Convert.ToBoolean(foundRow[0][4].ToString()) && tax5Enable)
                        {
                            TaxAmt5 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc;
                            TaxQty5 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(RowDesc)), Convert.ToBoolean(foundRow[0][0].ToString()), Convert.ToBoolean(foundRow[0][1].ToString()), Convert.ToBoolean(foundRow[0][2].ToString()), Convert.ToBoolean(foundRow[0][3].ToString()), Convert.ToBoolean(foundRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 5);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString()))));
                        }
                    }
                    // A taxed row's net is value + tax − discount, e.g. 200 + 27 − 20 = 207; a row
                    // with empty TaxFaxtor nets value − discount. Both add to TaxAmt6, the net
                    // total. When TaxFaxtor has text but TaxAmount1 is empty, neither branch runs
                    // and NetWTax1 keeps its earlier value.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        TaxAmt6 += (Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - RowDesc);
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - RowDesc;
                    }
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                    {
                        TaxAmt6 += (Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc);
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDesc;
                    }



                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString()))));
                    // TaxAmt7 totals the formatted tax cells of all counted rows.
                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                        TaxAmt7 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }


                }
                catch
                {
                }
            }
            if (edit == 1) auto_size_col(DGV_voucher, 0);
            // Quantity totals take their fraction digits from Point_DT.Rows[0][19]; money totals
            // use Point_DT.Rows[0][18].
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", decQty1);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", decQty2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", decQty3); 
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", decTotal); 
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", TaxAmt6);
            amt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblTaxAmount.Text);
            amt7 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", decRowDescount);

            // txtSubTotal holds the formatted subtotal, and the rounding and grand-total steps
            // below parse it back from that text.
            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;



            // In edit mode the five tax labels take Tax1Amt–Tax5Amt; otherwise they keep their
            // text, with empty text read as zero.
            if (edit == 1)
            {
                lblTax1Value.Text = Tax1Amt.ToString();
                lblTax2Value.Text = Tax2Amt.ToString();
                lblTax3Value.Text = Tax3Amt.ToString();
                lblTax4Value.Text = Tax4Amt.ToString();
                lblTax5Value.Text = Tax5Amt.ToString();
            }
            if (lblTax1Value.Text == string.Empty) lblTax1Value.Text="0";
            if (lblTax2Value.Text == string.Empty) lblTax2Value.Text="0";
            if (lblTax3Value.Text == string.Empty) lblTax3Value.Text="0";
            if (lblTax4Value.Text == string.Empty) lblTax4Value.Text="0";
            if (lblTax5Value.Text == string.Empty) lblTax5Value.Text="0";
                // The tax total is summed from the label texts before they are reformatted, e.g.
                // 27 + 0 + 5.5 + 0 + 0 = 32.5; each label and the total then get the money
                // pattern.
                lblTaxAmount.Text = (Convert.ToDouble(lblTax1Value.Text) + Convert.ToDouble(lblTax2Value.Text) + Convert.ToDouble(lblTax3Value.Text) + Convert.ToDouble(lblTax4Value.Text) + Convert.ToDouble(lblTax5Value.Text)).ToString();
            lblTax1Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax1Value.Text));
            lblTax2Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax2Value.Text));
            lblTax3Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax3Value.Text));
            lblTax4Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax4Value.Text));
            lblTax5Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax5Value.Text));
            lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount.Text));
            double a = 0;
            double b = 0;
            double c = 0;
            // Rounding discount is worked only in edit mode with a step in txtRound; otherwise
            // lblRDescount keeps its current text. The base a is subtotal plus tax minus row
            // discounts, so the cash discount does not affect it. A step that reads as zero, such
            // as "0.00", is skipped as well.
            if (txtRound.Text != "0" && txtRound.Text != string.Empty&& edit == 1 && Convert.ToDouble(txtRound.Text) != 0)
            {
                c = Convert.ToDouble(txtRound.Text);
                a = (Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTaxAmount.Text) - Convert.ToDouble(decRowDescount));
                // b is the remainder of a over the step c, e.g. a = 1237.40 and c = 5 give
                // floor(247.48) × 5 = 1235 and b = 2.40, the amount that brings the total down to
                // a multiple of 5.
                b = a - (Math.Floor(Convert.ToDouble(a) / c) * c);
                lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(b));
                // When b differs exactly from the field RDescValue, the remainder is taken of a −
                // RDescValue and RDescValue is added back, so for a positive step the discount is
                // never below RDescValue: with RDescValue = 3, 1234.40 leaves 4.40 and b = 7.40;
                // with RDescValue = 1 the result is again 2.40.
                if (b != RDescValue)
                {
                    c = Convert.ToDouble(txtRound.Text);
                    a = (Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTaxAmount.Text) - Convert.ToDouble(decRowDescount)) - RDescValue;
                    b = (a - (Math.Floor(Convert.ToDouble(a) / c) * c)) + RDescValue ;
                    lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(b));
                }
            }
            // The total discount is row discounts + CashDes + rounding discount, e.g. 20 + 10 +
            // 2.40 = 32.40, written without the pattern.
            lblDescountTotal.Text = (Convert.ToDecimal(decRowDescount) + Convert.ToDecimal(CashDes) + Convert.ToDecimal(lblRDescount.Text)).ToString();
            // The grand total is subtotal − discounts + tax, e.g. 1000 − 32.40 + 150 = 1117.60.
            // Its fraction digits come from gen.get_owner().Rows[0][18] rather than Point_DT, and
            // lblGrandAmoun copies the final text.
            txtGenTotal.Text = (Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(lblDescountTotal.Text) + Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            txtGenTotal.Text = string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
            lblGrandAmoun.Text = txtGenTotal.Text;
        }
	}
}
