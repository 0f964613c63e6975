/*
 * Recomputes every total on the sales voucher form from its two grids and writes the results back
 * into cells and labels. The first part sums columns 1 and 2 of dataGridView1 into credit, debit
 * and balance boxes. The main part walks DGV_voucher row by row to build line values, per-product
 * taxes across five tax slots (slot 1 can run in margin mode), and net line amounts. It then
 * derives discounts, optional rounding, the grand total, the customer's new balance and the
 * salesman commission. The method shares many form fields with the rest of the class (edit,
 * Point_DT, Tax1Amt–Tax5Amt, TaxMetgaenPersent, RDescValue, cashPay, CashDes, PointDesc);
 * recalculation happens only when edit is 1, and otherwise stored cell and label text is mostly
 * just reformatted and summed. Values are written as "#,0."-formatted strings and parsed back by
 * later steps, so each step depends on the ones before it having run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
       /// <summary>
       /// Runs top to bottom with no early return, so later blocks always see what earlier blocks
       /// wrote into cells and labels during the same call.
       /// </summary>
       private void call_balance()
        {
            // crDouble collects column 1 and dbDouble collects column 2 of dataGridView1; both
            // start at zero on every call, so nothing carries over between calls.
            double crDouble = 0;
            double dbDouble = 0;
            double sum = 0;

            // The last row is skipped by the loop below, and its two amount cells are blanked
            // first so they cannot hold a stale amount.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = "";
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = "";
            }

            // Stops at Count - 1, so the last grid row never counts toward the totals.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                try
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        crDouble += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    if(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        dbDouble += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                }
                catch { }
            }

            // The currency rewrite below runs after the sums above, so any new amount it puts in
            // cells 1 or 2 is not counted until the next call.
            if (edit == 1)
            {
                // The whole block is swallowed on any exception, for example when CurrentRow is
                // null or one of cells 10–13 holds a null Value, which makes Value.ToString()
                // throw.
                try
                {

                    // The block runs only when the lookup on cell 10's value returns at least one
                    // row.
                    if (crn.getCurrencyEq(dataGridView1.CurrentRow.Cells[10].Value.ToString()).Rows.Count > 0)
                    {

                        // Cell 1 becomes cell 11 × cell 12 and cell 2 is cleared. For example, 100
                        // × 3.75 = 375, shown as "375.00" when Point_DT column 18 holds "00".
                        if (dataGridView1.CurrentRow.Cells[11].Value.ToString() != string.Empty && dataGridView1.CurrentRow.Cells[12].Value.ToString() != string.Empty)
                        {
                            dataGridView1.CurrentRow.Cells[1].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells[11].Value.ToString()) * Convert.ToDouble(dataGridView1.CurrentRow.Cells[12].Value.ToString());
                            dataGridView1.CurrentRow.Cells[2].Value = "";
                            dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].Value.ToString())));
                            Decimal_Point1(12, 18);
                        }
                        // If cells 12 and 13 are both filled, this second block runs last and
                        // wins: cell 2 gets cell 13 × cell 11 and cell 1 is blanked again, so a
                        // row keeps only one side.
                        if (dataGridView1.CurrentRow.Cells[11].Value.ToString() != string.Empty && dataGridView1.CurrentRow.Cells[13].Value.ToString() != string.Empty)
                        {
                            dataGridView1.CurrentRow.Cells[2].Value = Convert.ToDouble(dataGridView1.CurrentRow.Cells[13].Value.ToString()) * Convert.ToDouble(dataGridView1.CurrentRow.Cells[11].Value.ToString());
                            dataGridView1.CurrentRow.Cells[1].Value = "";
                            dataGridView1.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].Value.ToString())));
                            Decimal_Point1(13, 18);
                        }


                    }
                    
                }
                catch { }
            }
            
            // The column-2 sum goes into txtCreditTotal1 and the column-1 sum into txtDebitTotal1.
            // Both are then reformatted by parsing the text back.
            txtCreditTotal1.Text = dbDouble.ToString();
            txtDebitTotal1.Text = crDouble.ToString();

            txtCreditTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtCreditTotal1.Text)));
            txtDebitTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(txtDebitTotal1.Text)));

            // The balance is column 1 minus column 2, rounded to three places. For example, 1000.5
            // − 400.25 gives "600.25".
            sum = crDouble - dbDouble;
            txtBalance.Text = Math.Round(sum, 3).ToString();

            // Both lookup tables are re-read from the main form on every call, so this method
            // always works against the main form's current copies.
            CostBySerialDT = frmMain.get_main.CostBySerialDT;
            taxDT = frmMain.get_main.taxDT;

            if (cashPay == "") cashPay = "0";

            // The margin-tax total is rebuilt from zero on each call, and the loop adds to it at
            // the margin branch.
            TaxMetgaenPersentTotal = 0;

            DataRow[] taxRow,Rows;
            decimal qty = 0, qty2 = 0, qty3 = 0, amt = 0, TotalRowDescount = 0;
            double Tax1Sum = 0, Tax2Sum = 0, Tax3Sum = 0, Tax4Sum = 0, Tax5Sum = 0, taxVal = 0, NetWTax = 0, qtySum = 0, qtySum2 = 0, qtySum3 = 0, qtySum4 = 0, qtySum5 = 0, qtySum6 = 0, costSum = 0, qtycost = 0;
            // The five slot totals are cleared so each call starts from zero. The margin branch
            // reads Tax1Amt before and after call_tax_row, and the edit block near the end shows
            // these five fields in the tax labels.
            Tax1Amt = Tax2Amt = Tax3Amt = Tax4Amt = Tax5Amt = 0;

            // Empty discount texts become "0" so the later Convert.ToDecimal calls on them can
            // parse.
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";
            if (CashDes == string.Empty) CashDes = "0";
            if (lblRDescount.Text == string.Empty) lblRDescount.Text = "0";
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";

            if (edit == 1)
            {
                chk_numiric(8);

                // This runs only while the user is in column 8 of the current row and cell 4 is
                // non-zero. Cell 7 becomes cell 8 / cell 4; for example, 150 / 4 = 37.5. The zero
                // check avoids a decimal divide-by-zero exception.
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
                
                // TaxMetgaenPersent is reset only in edit mode. Outside edit mode it keeps its
                // earlier value, which the rounding and grand-total steps still subtract.
                TaxMetgaenPersent = 0;
            }
         

            // Any parse failure in this block is swallowed, and the rest of the block is skipped
            // for that call.
            if (edit == 1)
            {
                try
                {
                    chk_numiric(txtCrnEq);
                    CrnEq = txtCrnEq.Text;
                    if (CrnEq == string.Empty) CrnEq = "1";
                    // A missing, zero or negative rate falls back to "1", which leaves cell 21
                    // unchanged when it is copied into cell 7.
                    if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";
                    // Cell 7 = cell 21 × CrnEq; for example, 10 × 3.75 = 37.5. This runs after the
                    // cell 8 / cell 4 step, so a filled cell 21 overwrites that result.
                    if (DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString()) * Convert.ToDouble(CrnEq);

                    // Cell 22 = cell 21 × quantity cell 4; for example, 10 × 4 = 40. If either
                    // cell is empty, cell 22 is blanked instead.
                    if (DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.CurrentRow.Cells[22].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString()) * Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    else
                        DGV_voucher.CurrentRow.Cells[22].Value = "";

                    // Cells 22, 21 and 7 are each reformatted only when non-empty, since
                    // Convert.ToDecimal would throw on an empty string.
                    if (DGV_voucher.CurrentRow.Cells[22].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.CurrentRow.Cells[22].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[22].Value.ToString())));
                    if (DGV_voucher.CurrentRow.Cells[21].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.CurrentRow.Cells[21].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[21].Value.ToString())));
                    if (DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));



                }
                catch { }


            }

            // Each row is handled inside its own try, so a bad row shows an error dialog and the
            // loop carries on with the next row.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                #region qty sum
                // descount and RowMarginTax are reset for each row, while the sums declared above
                // the loop build up across rows.
                double descount = 0;
                decimal RowMarginTax = 0;
                try
                {
                    // The row discount is kept as a double for this row's arithmetic and also
                    // added to TotalRowDescount, which feeds the rounding step and the discount
                    // total.
                    if (DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString() != string.Empty)
                    {
                        descount = Convert.ToDouble(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                        TotalRowDescount += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                    }

                    if (DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString() != string.Empty)
                    {
                        // taxVal and qtySum are declared outside the loop, so a row with
                        // an empty price or quantity keeps the previous row's value.
                        taxVal = Convert.ToDouble(DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString());
                    }
                    // This reads the row's quantity for the margin calculation further down.
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty)
                    {
                        qtySum = Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                    }
                    // Quantities count only on rows that have a product ID, so a row with a
                    // quantity but no product adds nothing.
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        qty += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        qty2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        qty3 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString());

                    // The line value is Qty1 × Price1; for example, 4 × 12.5 = 50. The value is
                    // cleared when the quantity, price or product is missing, and later checks
                    // treat an empty value as "no line".
                    if (DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[i].Cells[value].Value = "";

                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].Value.ToString())));

                    // amt sums the formatted line values and later becomes txtSubTotal.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        amt += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());
                    #endregion
                    #region tax calc

                    // Taxes are recalculated only in edit mode. Otherwise the stored TaxAmount1
                    // and TaxFaxtor cells are used as they are in the steps below.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty && edit==1)
                    {
                        // Both cells are cleared first, so a product that no longer qualifies for
                        // any slot ends with an empty TaxFaxtor. The no-factor branch below then
                        // sets its net to value minus discount.
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = "";
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = "";

                        taxRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");

                        costSum = 0;
                        // The cost is looked up by the product ID joined directly to cell 20, with
                        // no separator. costSum takes column 1 of the first match and stays 0 when
                        // there is no match, so margin mode then taxes the full price.
                        if (CostBySerialDT.Select("PrdID = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() + "'").Length > 0)
                        {
                            Rows = CostBySerialDT.Select("PrdID = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() + "'");
                            costSum = Convert.ToDouble(Rows[0][1].ToString());
                        }


                        // A false flag in column N of the product's tax row (0 to 4) means tax
                        // slot N+1 applies, provided that slot is enabled. Slot 1 also needs
                        // column 7 to be false, and column 6 switches it to margin mode. If the
                        // product is missing from taxDT, taxRow[0] throws. The catch then names the
                        // row in an error message and abandons the rest of that row but keeps the
                        // loop going.
                        if (!Convert.ToBoolean(taxRow[0][0].ToString()) && tax1Enable && !Convert.ToBoolean(taxRow[0][7].ToString()))
                        {
                            if (!Convert.ToBoolean(taxRow[0][6].ToString()))
                            {
                                Tax1Sum += (Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount);
                                qtySum2 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(descount), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                            }
                            else
                            {
                                // Margin mode taxes only the profit, treated as tax-inclusive.
                                // With price 120, cost 100, qty 3, discount 6 and the product's
                                // rate (column 8, else PercentValue1) 15: ((20 × 3) - 6) / 1.15 = 46.96.
                                string MarginRate = taxRow[0][8].ToString() == string.Empty ? PercentValue1 : taxRow[0][8].ToString();
                                decimal Tax1Before = Tax1Amt;
                                Tax1Sum += (((taxVal - costSum) * qtySum) - descount) / (1 + Convert.ToDouble(MarginRate) / 100);
                                qtySum2 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row((Convert.ToDecimal(taxVal - costSum) * Convert.ToDecimal(qtySum)-Convert.ToDecimal(descount)) / (1 + Convert.ToDecimal(MarginRate) / 100), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                                // RowMarginTax is however much Tax1Amt changed during this row's
                                // call_tax_row call. It is added to the later slots' cell amounts
                                // and to TaxMetgaenPersent.
                                RowMarginTax = Tax1Amt - Tax1Before;
                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                                // The same margin base used for Tax1Sum is also added to
                                // TaxMetgaenPersentTotal.
                                TaxMetgaenPersentTotal += (((taxVal - costSum) * qtySum) - descount) / (1 + Convert.ToDouble(MarginRate) / 100);
                            }
                            

                        }

                        // Each slot from 2 to 5 that applies overwrites TaxAmount1. The cell
                        // therefore ends with the result of the highest-numbered slot that
                        // applies, plus RowMarginTax. These calls pass column 0 OR column 6 as the
                        // first flag, so margin-mode products send true there.
                        if (!Convert.ToBoolean(taxRow[0][1].ToString()) && tax2Enable)
                        {
                            Tax2Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount;
                            qtySum3 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(descount), Convert.ToBoolean(taxRow[0][0].ToString()) || Convert.ToBoolean(taxRow[0][6].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 2) + RowMarginTax;
                            // Every slot writes taxFactor1 into TaxFaxtor. The net-amount step
                            // below checks only whether this cell is non-empty.
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (!Convert.ToBoolean(taxRow[0][2].ToString()) && tax3Enable)
                        {
                            Tax3Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount;
                            qtySum4 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(descount), Convert.ToBoolean(taxRow[0][0].ToString()) || Convert.ToBoolean(taxRow[0][6].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),3) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (!Convert.ToBoolean(taxRow[0][3].ToString()) && tax4Enable)
                        {
                            Tax4Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount;
                            qtySum5 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(descount), Convert.ToBoolean(taxRow[0][0].ToString()) || Convert.ToBoolean(taxRow[0][6].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),4) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (!Convert.ToBoolean(taxRow[0][4].ToString()) && tax5Enable)
                        {
                            Tax5Sum += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount;
                            qtySum6 += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(descount), Convert.ToBoolean(taxRow[0][0].ToString()) || Convert.ToBoolean(taxRow[0][6].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 5) + RowMarginTax;
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        // Margin tax is added to TaxMetgaenPersent only when cell 20 is filled,
                        // the row has a tax amount and column 6 is true. That running total is
                        // later taken off the rounding base and the grand total.
                        if (DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString() != string.Empty)
                        {
                            if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                            {
                                if (Convert.ToBoolean(taxRow[0][6].ToString()))
                                {

                                    TaxMetgaenPersent += Convert.ToDouble(RowMarginTax);
                                }
                            }
                        }
                    }
                    // taxRow is selected again outside the edit block so the margin check below
                    // works in view mode too. An empty product gives no match, but a row with no
                    // product always has an empty value, so the && stops before taxRow[0] is read.
                    taxRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");
                    // The three net rules run in order, and the last match wins. A row with a
                    // factor gets value + tax − discount; for example, 50 + 7.5 − 2 = 55.5. A row
                    // with no factor gets value − discount. A margin product (column 6) always
                    // ends with value − discount, because its tax is handled through
                    // TaxMetgaenPersent.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - descount;
                    }

                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                    {
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount;
                    }

                    if(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && Convert.ToBoolean(taxRow[0][6].ToString()))
                    {
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - descount;
                    }

                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString())));

                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                       
                        qtycost += Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }
                    // NetWTax sums the formatted net cells and becomes amt5.
                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        NetWTax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString());
                }
                catch
                {
                    // The message shows the 1-based row number (i + 1) in a modal dialog. Several
                    // bad rows produce one dialog after another during a single call.
                    frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                #endregion
            }
            if (edit == 1)
                auto_size_col(DGV_voucher, 0);

            // Quantity totals take their decimal places from Point_DT column 19, and money totals
            // from column 18.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qty);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qty2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qty3);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", amt);
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", NetWTax);
            amt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblTaxAmount.Text);
            amt7 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", TotalRowDescount);
            // Only amt4 (the subtotal) and amt1 (the first quantity total) are shown by this
            // method; the other amt fields are only stored.
            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;

            // Outside edit mode the tax labels keep the text they already had, which may be
            // formatted with separators, and the lines below parse it again.
            if (edit == 1)
            {
                lblTax1Value.Text = Tax1Amt.ToString();
                lblTax2Value.Text = Tax2Amt.ToString();
                lblTax3Value.Text = Tax3Amt.ToString();
                lblTax4Value.Text = Tax4Amt.ToString();
                lblTax5Value.Text = Tax5Amt.ToString();
            }

            // Empty tax labels become "0" so the five-way sum below can parse them.
            if (lblTax1Value.Text == string.Empty) lblTax1Value.Text = "0";
            if (lblTax2Value.Text == string.Empty) lblTax2Value.Text = "0";
            if (lblTax3Value.Text == string.Empty) lblTax3Value.Text = "0";
            if (lblTax4Value.Text == string.Empty) lblTax4Value.Text = "0";
            if (lblTax5Value.Text == string.Empty) lblTax5Value.Text = "0";

            // The tax amount is the sum of the five slot labels; for example, 7.5 + 0 + 2.25 + 0 +
            // 0 = 9.75. The labels are formatted only after this sum is taken.
            lblTaxAmount.Text = (Convert.ToDouble(lblTax1Value.Text) + Convert.ToDouble(lblTax2Value.Text) + Convert.ToDouble(lblTax3Value.Text) + Convert.ToDouble(lblTax4Value.Text) + Convert.ToDouble(lblTax5Value.Text)).ToString();

            lblTax1Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax1Value.Text));
            lblTax2Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax2Value.Text));
            lblTax3Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax3Value.Text));
            lblTax4Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax4Value.Text));
            lblTax5Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax5Value.Text));
            lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount.Text));
            // An empty points box becomes "0" so the points discount can be computed from it.
            if (txtPoitDesc.Text == string.Empty) txtPoitDesc.Text = "0";
            // When column 0 of the points options is true, PointDesc = column 2 × the points
            // entered; for example, 0.5 × 40 = 20. Otherwise PointDesc keeps whatever value it
            // already had, because this method does not reset it.
            if (Convert.ToBoolean(acc.getPoinSysOptions().Rows[0][0].ToString()))
            {
                PointDesc = Convert.ToDecimal(acc.getPoinSysOptions().Rows[0][2].ToString()) * Convert.ToDecimal(txtPoitDesc.Text);
            }

            double lastVal = 0, totalValue = 0, RDesc = 0;

            // Rounding runs only in edit mode with a non-zero, non-empty step. The rounding
            // discount is the remainder of the total over the step. For example, a total of
            // 1,237.40 with step 5 gives floor(247.48) × 5 = 1,235, so the discount is 2.40.
            if (txtRound.Text != "0" && txtRound.Text != string.Empty && edit == 1)
            {
                lastVal = Convert.ToDouble(txtRound.Text);
                // The rounding base is subtotal + tax − row discounts − margin tax. Cash and
                // points discounts are not part of it.
                totalValue = Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTaxAmount.Text) - Convert.ToDouble(TotalRowDescount) - TaxMetgaenPersent;
                RDesc = (totalValue - Math.Floor(Convert.ToDouble(totalValue) / lastVal) * lastVal);
                lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(totalValue - Math.Floor(Convert.ToDouble(totalValue) / lastVal) * lastVal));
                // When the remainder differs from RDescValue, the remainder is taken again after
                // removing RDescValue, and RDescValue is then added back. For example, 1,237.40
                // with RDescValue 3 gives 1,234.40, then 1,230, then 4.40 + 3 = 7.40.
                if (RDesc != RDescValue)
                {
                    lastVal = Convert.ToDouble(txtRound.Text);
                    totalValue = Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTaxAmount.Text) - Convert.ToDouble(TotalRowDescount) - TaxMetgaenPersent - RDescValue;
                    RDesc = totalValue - Math.Floor(Convert.ToDouble(totalValue) / lastVal) * lastVal + RDescValue;
                    lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(totalValue - Math.Floor(Convert.ToDouble(totalValue) / lastVal) * lastVal + RDescValue));
                }
             
                
            }
            // The total discount = row discounts + CashDes + the rounding discount + the points
            // discount. Outside edit mode, lblRDescount keeps its earlier text, which still counts
            // here.
            lblDescountTotal.Text = (Convert.ToDecimal(TotalRowDescount) + Convert.ToDecimal(CashDes) + Convert.ToDecimal(lblRDescount.Text) + PointDesc).ToString();
            
            // The grand total = subtotal − total discount + tax − margin tax. For example, 1,000 −
            // 30 + 150 − 0 = 1,120.
            txtGenTotal.Text = (Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(lblDescountTotal.Text) + Convert.ToDecimal(lblTaxAmount.Text) - Convert.ToDecimal(TaxMetgaenPersent)).ToString();
            // Both the grand total and the discount take their decimal places from gen.get_owner()
            // column 18 instead of Point_DT.
            txtGenTotal.Text = string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
            lblDescountTotal.Text = string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(lblDescountTotal.Text));
            // Once the previous balance is set to "0" when empty, the condition below holds
            // whenever txtGenTotal has text.
            if (lblLastBalance.Text == string.Empty) lblLastBalance.Text = "0";
            if (txtGenTotal.Text != string.Empty && lblLastBalance.Text != string.Empty)
            {
                // For an on-account sale, or when no payment way is chosen, the new balance =
                // grand total − cash paid + previous balance; for example, 1,120 − 200 + 500 =
                // 1,420. For a cash sale the balance stays as it was. Any other payment way leaves
                // lblNewBalance as it was.
                if(cmbPayWay.Text == "على الحساب" || cmbPayWay.Text == "")
                lblNewBalance.Text = (Convert.ToDouble(txtGenTotal.Text) - Convert.ToDouble(cashPay) + Convert.ToDouble(lblLastBalance.Text)).ToString();

                 if (cmbPayWay.Text == "نقداً")
                     lblNewBalance.Text = lblLastBalance.Text;

                lblLastBalance.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblLastBalance.Text));
                lblNewBalance.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblNewBalance.Text));
            }


            if (lblLastBalance.Text == string.Empty)
                lblNewBalance.Text = (Convert.ToDouble(txtGenTotal.Text) - Convert.ToDouble(cashPay)).ToString();
            
            // The new balance is formatted again here, after the branches above may have set or
            // formatted it.
            lblNewBalance.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblNewBalance.Text));
            // lblGrandAmoun shows the same formatted grand total as txtGenTotal.
            lblGrandAmoun.Text = txtGenTotal.Text;

            // The commission is recalculated only in edit mode, and only when the commission
            // amount, salesman and commission fields are all filled.
            if (txtCommTaypAmt.Text != string.Empty && txtSalesmanID.Text != string.Empty && txtComissionID.Text != string.Empty && edit == 1)
            {
                if (rdbPercentComm.Checked)
                    txtCommAmt.Text = txtCommTaypAmt.Text;

                if (rdbFixComm.Checked)
                    txtCommAmt.Text = ((Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(lblDescountTotal.Text)) * Convert.ToDecimal(txtCommTaypAmt.Text) / 100).ToString();


                // The quantity commission adds up Qty1 × rate for rows whose product has column 11
                // set. The rate is the product's column 12, or txtCommTaypAmt when that column is
                // empty. For example, 4 × 2.5 plus 3 × a default of 1 gives 13.
                if (rdbQtyComm.Checked)
                {
                    decimal value2 = 0, price = 0;
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        // Rows with an empty column 1 or empty Qty1 are skipped before any lookup.
                        if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty ||
                            DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() == string.Empty)
                            continue;

                        // This lookup has no surrounding catch. If the product code has no row in
                        // taxDT, taxRow[0] throws and the exception leaves call_balance.
                        taxRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");

                        if (Convert.ToBoolean(taxRow[0][11].ToString()))
                        {
                            if (taxRow[0][12].ToString() == string.Empty)
                                price = Convert.ToDecimal(txtCommTaypAmt.Text);
                            else
                                price = Convert.ToDecimal(taxRow[0][12].ToString());

                            value2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()) * price;
                        }
                    }
                    txtCommAmt.Text = value2.ToString();
                }

            }

            // An empty commission becomes "0" so the final format can parse it.
            if (txtCommAmt.Text == string.Empty)
                txtCommAmt.Text = "0";

            // When no commission amount is entered, the commission is forced to "0" whatever was
            // computed above.
            if (txtCommTaypAmt.Text == string.Empty)
                txtCommAmt.Text = "0";

            // The commission is formatted last, with the same money decimal places from Point_DT
            // column 18.
            txtCommAmt.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtCommAmt.Text));
        }
    }
}
