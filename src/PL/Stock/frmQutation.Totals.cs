/*
 * Recalculates a quotation's line grid: each row's value from quantity and price, up to five
 * configurable taxes per row, the net-with-tax column and the footer totals. call_balance walks
 * the rows and calls call_tax_row for each enabled tax. call_tax_row builds the tax label in the
 * shared field taxFactor1 and adds into the per-tax totals Tax1Amt to Tax5Amt, which call_balance
 * zeroes first. read_option loads per-book display settings and then calls get_tax_option, which
 * fills the tax flags, modes and rates that call_tax_row reads, so it must run before totals are
 * computed; set_optons writes the display settings back. read_col_option turns those settings into
 * column visibility, and getPrjColor colours the project label by a flag on the chosen project.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using ALTENIX.BL;
using System.Data.SqlClient;
using PopupControl;
using FastReport;
using ALTENIX.Properties;
using ZedGraph;

namespace ALTENIX.PL.Stock
{
    public partial class frmQutation : Form
    {
        #region function

        /// <summary>
        /// Rebuilds every row's derived cells and the footer totals from the grid. Quantity columns
        /// 4, 5 and 6 and value column 8 are summed only for rows whose column 1 is filled. Taxes
        /// are recomputed only while edit is 1; otherwise the tax cells already in the grid are
        /// only summed. Numbers are parsed from FormattedValue, so they must be text
        /// Convert.ToDecimal accepts under the current culture, including the group separators this
        /// method itself writes.
        /// </summary>
        private void call_balance()
        {
            // The per-tax totals are fields that call_tax_row adds into, so they must be zeroed
            // before the row loop or they would keep growing across calls.
            Tax5Amt = Tax4Amt = Tax3Amt = Tax2Amt = Tax1Amt = 0;
            decimal QtyTotal = 0;
            decimal Qty1Total = 0;
            decimal Qty2Total = 0;
            decimal ValueTotal = 0;


            txtGenTotal.Text = "0";
            if (edit == 1)
            {
                chk_numiric(8);
                // When the user has just edited the line value (column 8), the unit price (column
                // 7) is derived back from it as value / quantity (column 4). For example, 150 / 4
                // = 37.5. A zero quantity skips this step, which is outside the per-row try.
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());

                    // The derived price is stored already formatted with the money pattern, so
                    // later reads of column 7 see grouped text.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }

            }

            taxDT = frmMain.get_main.taxDT;
            // Kept as double, unlike the decimal quantity totals; SumTotal collects value plus tax
            // per row and SumTotalWithTax collects only the tax amounts.
            double SumTotal = 0;
            double SumTotalWithTax = 0;
            // Stops one row short of Rows.Count, so the grid's last row is never read or written.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {


                // Any exception in a row, such as an unparsable cell or a product with no row in
                // taxDT, abandons the rest of that row; totals already added for it stay, and the
                // loop goes on with the next row.
                try
                {
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        QtyTotal += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        Qty1Total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        Qty2Total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());


                    // The line value is quantity times price, e.g. 4 x 37.5 = 150, stored first as
                    // plain text and then reformatted with the money pattern; a row missing
                    // quantity, price or column 1 has its value cleared.
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        DataGridViewCell Cell12 = DGV_voucher.Rows[i].Cells[8];
                        decimal PWithoutTax = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());
                        Cell12.Value = PWithoutTax.ToString();
                        // Point_DT.Rows[0][18] supplies the digits after the decimal point in the
                        // money pattern; a cell holding "00" would turn 1234.5 into "1,234.50".
                        // Column 19 plays the same role for quantities below.
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                    }
                    else
                        DGV_voucher.Rows[i].Cells[8].Value = "";

                    // ValueTotal takes column 8 as it stands after the recompute above.
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        ValueTotal += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());

                    // Clearing the tax amount, factor label and net cells first means a row whose
                    // product no longer qualifies for any tax ends with empty tax cells instead of
                    // stale ones.
                    if (edit == 1)
                    {
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = "";
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = "";
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = "";

                    }

                    // Taxes are recomputed only in edit mode and only for rows that have both a
                    // value and a product code.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty && edit == 1)
                    {
                        // The product's tax status row: columns 0 to 4 are passed on as enable to
                        // enable4, columns 6 and 7 further exclude tax 1, and column 8 holds an
                        // optional product-specific rate for tax 1. Only the first match is used.
                        DataRow[] TaxStatusDR = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() + "'");

                        //TaxAmount1
                        if (tax1Enable)
                        {

                            // Tax 1 is computed only when flags 0, 7 and 6 are all false, so the
                            // enable argument passed to call_tax_row is false here.
                            if (!Convert.ToBoolean(TaxStatusDR[0][0].ToString()) && tax1Enable && !Convert.ToBoolean(TaxStatusDR[0][7].ToString()))
                            {
                                if (!Convert.ToBoolean(TaxStatusDR[0][6].ToString()))
                                {
                                    DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()), Convert.ToBoolean(TaxStatusDR[0][0].ToString()), Convert.ToBoolean(TaxStatusDR[0][1].ToString()), Convert.ToBoolean(TaxStatusDR[0][2].ToString()), Convert.ToBoolean(TaxStatusDR[0][3].ToString()), Convert.ToBoolean(TaxStatusDR[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                                    // taxFactor1 is rebuilt by call_tax_row on each call, so it
                                    // must be read right after the call it belongs to.
                                    DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                    DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                                }
                            }
                        }

                        // Each enabled tax calls call_tax_row again and writes to the same
                        // TaxAmount1 cell, so the value left is from the last enabled tax. Every
                        // call returns the sum over all five taxes; TaxNum only picks which of
                        // Tax1Amt to Tax5Amt receives that tax's share. For taxes 2 to 5, flags 0,
                        // 6 and 7 together decide whether tax 1 is included.
                        if (tax2Enable)
                        {
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()), Convert.ToBoolean(TaxStatusDR[0][0].ToString()) || Convert.ToBoolean(TaxStatusDR[0][6].ToString()) || Convert.ToBoolean(TaxStatusDR[0][7].ToString()), Convert.ToBoolean(TaxStatusDR[0][1].ToString()), Convert.ToBoolean(TaxStatusDR[0][2].ToString()), Convert.ToBoolean(TaxStatusDR[0][3].ToString()), Convert.ToBoolean(TaxStatusDR[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 2);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));

                        }

                        if (tax3Enable)
                        {
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()), Convert.ToBoolean(TaxStatusDR[0][0].ToString()) || Convert.ToBoolean(TaxStatusDR[0][6].ToString()) || Convert.ToBoolean(TaxStatusDR[0][7].ToString()), Convert.ToBoolean(TaxStatusDR[0][1].ToString()), Convert.ToBoolean(TaxStatusDR[0][2].ToString()), Convert.ToBoolean(TaxStatusDR[0][3].ToString()), Convert.ToBoolean(TaxStatusDR[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 3);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));

                        }
                        if (tax4Enable)
                        {
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()), Convert.ToBoolean(TaxStatusDR[0][0].ToString()) || Convert.ToBoolean(TaxStatusDR[0][6].ToString()) || Convert.ToBoolean(TaxStatusDR[0][7].ToString()), Convert.ToBoolean(TaxStatusDR[0][1].ToString()), Convert.ToBoolean(TaxStatusDR[0][2].ToString()), Convert.ToBoolean(TaxStatusDR[0][3].ToString()), Convert.ToBoolean(TaxStatusDR[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 4);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }

                        if (tax5Enable)
                        {
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()), Convert.ToBoolean(TaxStatusDR[0][0].ToString()) || Convert.ToBoolean(TaxStatusDR[0][6].ToString()) || Convert.ToBoolean(TaxStatusDR[0][7].ToString()), Convert.ToBoolean(TaxStatusDR[0][1].ToString()), Convert.ToBoolean(TaxStatusDR[0][2].ToString()), Convert.ToBoolean(TaxStatusDR[0][3].ToString()), Convert.ToBoolean(TaxStatusDR[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 5);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));

                        }
                    }


                    // Rows with a tax factor label add value plus tax to SumTotal and get that sum
                    // in the net column; e.g. value 200 and tax 30 give 230.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        SumTotal += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }

                    // Rows with no tax factor count only their value, so a tax amount left without
                    // a label is not added to SumTotal or the net cell.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                    {
                        SumTotal += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());
                    }
                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString())));



                    // SumTotalWithTax collects only tax amounts, including negative ones from
                    // deducting tax types.
                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                        SumTotalWithTax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }




                }
                catch { }

            }

            //columns
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", QtyTotal);
            // amt1 to amt6 are fields holding the formatted totals; quantities use the column-19
            // pattern and money totals the column-18 pattern.
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Qty1Total);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Qty2Total);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", ValueTotal);
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumTotalWithTax);
            amt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", SumTotal);
            txtGenTotal.Text = amt4;
            lblQtyCount.Text = amt1;
            lblTaxAmount.Text = amt5;

            // The grand total is value total plus tax total; e.g. values 100 and 50 with taxes 15
            // and 0 show 165. It re-parses the text just written, so it relies on the formatted
            // string reading back as a decimal.
            txtGenTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text) + Convert.ToDecimal(SumTotalWithTax));

        }

        /// <summary>
        /// Returns the combined amount of all five taxes for one row, where TaxAmt is the row
        /// value, Qty the row quantity and enable to enable4 the product's exclusions for taxes 1
        /// to 5. A tax counts only if enabled in settings, its chkTaxN box is unchecked and its
        /// exclusion flag is false. Percent taxes are value times rate / 100, fixed taxes are the
        /// fixed amount times quantity, and deducting types are negated. As side effects,
        /// taxFactor1 receives the label and the TaxNum-th running total grows by that tax's share.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod, int TaxNum)
        {
            decimal TaxAmount = 0;
            decimal TaxValue1Num = 0;
            decimal TaxValue2Num = 0;
            decimal TaxValue3Num = 0;
            decimal TaxValue4Num = 0;
            decimal TaxValue5Num = 0;

            // Cleared on every call so the label describes only this row.
            taxFactor1 = "";


            taxDT = frmMain.get_main.taxDT;
            // Looked up again here for the tax 1 rate; a product code with no row makes
            // TaxStatusDR[0] throw, which the caller's per-row catch absorbs.
            DataRow[] TaxStatusDR = taxDT.Select("ProductCode = '" + PRDCod + "'");


            #region Stokes
            // A non-empty product rate in column 8 overrides the book-level PercentValue1; taxes 2
            // to 5 always use their book-level rates.
            string value1 = TaxStatusDR[0][8].ToString();
            string TaxValue1 = "";
            if (value1 == string.Empty)
                TaxValue1 = PercentValue1;
            else
                TaxValue1 = value1;
            #endregion
            if (!chkTax1.Checked && tax1Enable && !enable)
            {
                //Percent
                if (PorFix1 == "نسبة مئوية" && TaxValue1 != string.Empty)
                {
                    // E.g. a row value of 200 at rate "15" gives 200 x 0.15 = 30, and the label
                    // becomes "(15%)".
                    TaxValue1Num = TaxAmt * (Convert.ToDecimal(TaxValue1) / 100);
                    taxFactor1 = "(" + TaxValue1 + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + TaxValue1 + "%)";
                }
                //Fix
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    // A fixed tax scales with quantity: a fixed value of 2.5 on 4 units gives 10.
                    // The label here replaces any earlier text.
                    TaxValue1Num = Convert.ToDecimal(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";

                }

                //Sub or add
                if (TaxType1 == "حسم الضريبة")
                    TaxValue1Num = TaxValue1Num * -1;

                //Total Tax
                if (!chkTax1.Checked && tax1Enable)
                    if (TaxNum == 1)
                        Tax1Amt += TaxValue1Num;
            }

            // Percent labels for taxes 2 to 5 are appended after earlier ones, so a row can show
            // "(15%)(10%)".
            if (!chkTax2.Checked && tax2Enable && !enable1)
            {
                //Percent
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    TaxValue2Num = TaxAmt * (Convert.ToDecimal(PercentValue2) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    // The insert index lands just after the last opening bracket: for "(5%)(10%)"
                    // it is 9 - 2 - 2 = 5, giving "(5%)(-10%)".
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");
                }
                //Fix
                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    // Unlike the percent branch, a fixed amount replaces the whole label, dropping
                    // text written by earlier taxes.
                    TaxValue2Num = Convert.ToDecimal(FixValue2) * Qty;
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";

                }
                //Sub or add
                if (TaxType2 == "حسم الضريبة")
                    TaxValue2Num = TaxValue2Num * -1;

                //Total Tax
                if (TaxNum == 2)
                    Tax2Amt += TaxValue2Num;
            }

            // Same pattern as tax 2, using the tax 3 settings and exclusion flag enable2.
            if (!chkTax3.Checked && tax3Enable && !enable2)
            {
                //Percent
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    TaxValue3Num = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");

                }
                //Fix
                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    TaxValue3Num = Convert.ToDecimal(FixValue3) * Qty;
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";

                }
                //Sub or add
                if (TaxType3 == "حسم الضريبة")
                    TaxValue3Num = TaxValue3Num * -1;

                //Total Tax
                if (TaxNum == 3)
                    Tax3Amt += TaxValue3Num;
            }

            // Same pattern as tax 2, using the tax 4 settings and exclusion flag enable3.
            if (!chkTax4.Checked && tax4Enable && !enable3)
            {
                //Percent
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    TaxValue4Num = TaxAmt * (Convert.ToDecimal(PercentValue4) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");

                }
                //Fix
                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    TaxValue4Num = Convert.ToDecimal(FixValue4) * Qty;
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";

                }
                //Sub or add
                if (TaxType4 == "حسم الضريبة")
                    TaxValue4Num = TaxValue4Num * -1;

                //Total Tax
                if (TaxNum == 4)
                    Tax4Amt += TaxValue4Num;
            }

            // Same pattern as tax 2, using the tax 5 settings and exclusion flag enable4.
            if (!chkTax5.Checked && tax5Enable && !enable4)
            {
                //Percent
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    TaxValue5Num = TaxAmt * (Convert.ToDecimal(PercentValue5) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");

                }
                //Fix
                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    // Adds rather than assigns, but TaxValue5Num is still zero here because the
                    // mode cannot match both branches, so the result equals an assignment.
                    TaxValue5Num += Convert.ToDecimal(FixValue5) * Qty;
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";

                }





                //Sub or add
                if (TaxType5 == "حسم الضريبة")
                    TaxValue5Num = TaxValue5Num * -1;

                //Total Tax
                if (TaxNum == 5)
                    Tax5Amt += TaxValue5Num;
            }
            // Disabled, excluded or unchecked taxes contribute zero, so with nothing applicable
            // the result is 0, which call_balance still writes and formats.
            return TaxAmount = TaxValue1Num + TaxValue2Num + TaxValue3Num + TaxValue4Num + TaxValue5Num;
        }
        /// <summary>
        /// Shows or hides optional grid columns from the option checkboxes: 12 and 13 follow chkRak
        /// and chkRemarks, 5 and 6 follow ChkQty and ChkQty1, and 9, 10 and 11 follow chkTaxFact,
        /// chkTax and chkNetWtax. It reads only checkbox states, so it reflects whatever
        /// read_option last loaded.
        /// </summary>
        private void read_col_option()
        {
            if (!chkRak.Checked)
                DGV_voucher.Columns[12].Visible = false;
            else
                DGV_voucher.Columns[12].Visible = true;

            if (!chkRemarks.Checked)
                DGV_voucher.Columns[13].Visible = false;
            else
                DGV_voucher.Columns[13].Visible = true;

            if (ChkQty.Checked)
                DGV_voucher.Columns[5].Visible = true;
            else
                DGV_voucher.Columns[5].Visible = false;

            if (ChkQty1.Checked)
                DGV_voucher.Columns[6].Visible = true;
            else
                DGV_voucher.Columns[6].Visible = false;

            if (chkTaxFact.Checked)
                DGV_voucher.Columns[9].Visible = true;
            else
                DGV_voucher.Columns[9].Visible = false;
            if (chkTax.Checked)
                DGV_voucher.Columns[10].Visible = true;
            else
                DGV_voucher.Columns[10].Visible = false;
            if (chkNetWtax.Checked)
                DGV_voucher.Columns[11].Visible = true;
            else
                DGV_voucher.Columns[11].Visible = false;

        }
        /// <summary>
        /// Loads the stored options for the book in txtBookNo into the controls, then defaults the
        /// document name and price choice and loads the tax settings. All reads sit in one try, so
        /// a missing row or a value that is not a boolean stops at that field, leaving it and the
        /// later controls as they were; columns 6 to 8 are not read.
        /// </summary>
        private void read_option()
        {
            DataTable h = new DataTable();
            h = set.get_Qutation_option(txtBookNo.Text);
            try
            {
                //Name
                txtDocName.Text = h.Rows[0][0].ToString();

                //عرض حقل الموقع
                chkRak.Checked = Convert.ToBoolean(h.Rows[0][1].ToString());

                //عرض حقل البيان
                chkRemarks.Checked = Convert.ToBoolean(h.Rows[0][2].ToString());
                //عرض السعر
                cmbDefultPrice.Text = h.Rows[0][3].ToString();

                //ع
                ChkQty.Checked = Convert.ToBoolean(h.Rows[0][4].ToString());

                //م
                ChkQty1.Checked = Convert.ToBoolean(h.Rows[0][5].ToString());

                chkGetPrj.Checked = Convert.ToBoolean(h.Rows[0][9].ToString());
                chkGetStror.Checked = Convert.ToBoolean(h.Rows[0][10].ToString());
                chkGetSNo.Checked = Convert.ToBoolean(h.Rows[0][11].ToString());
                btnSelectReport.Text = h.Rows[0][12].ToString();

                //ضريبة المشتريات
                chkTaxFact.Checked = Convert.ToBoolean(h.Rows[0][13].ToString());
                //الضريبة 1
                chkTax.Checked = Convert.ToBoolean(h.Rows[0][14].ToString());

                //الصافي بعد الضريبة
                chkNetWtax.Checked = Convert.ToBoolean(h.Rows[0][15].ToString());

            }
            catch { }

            // A blank or whitespace-only document name falls back to a fixed default label.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "ع/سعر";
            }
            // When the price combo is on its first entry, the store-wide default from column 8 of
            // the store settings is used instead.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
            // Runs last so the tax flags and rates match the same book before any totals are
            // computed.
            get_tax_option();
        }
        /// <summary>
        /// Reads the tax setup for quotations in this book, one row per tax, rows 0 to 4 for taxes
        /// 1 to 5. Column 7 enables a tax; column 0 is its display name, 3 its percent-or-fixed
        /// mode, 4 the percent rate, 5 the fixed amount and 6 the add-or-deduct type, which
        /// call_tax_row compares against its literal strings.
        /// </summary>
        private void get_tax_option()
        {
            Tax tax = new Tax();
            DataTable dt = new DataTable();
            dt = tax.get_tax_setting("Qutation", txtBookNo.Text);

            // With no rows, all five taxes are hidden and disabled and the tax label reads 0. A
            // non-empty result must have at least five rows, or the indexing below throws.
            if (dt.Rows.Count == 0)
            {
                //Hide Tax1

                chkTax1.Visible = false;
                lblTax1Name.Visible = false;

                //Hide Tax2

                chkTax2.Visible = false;
                lblTax2Name.Visible = false;

                //Hide Tax3

                chkTax3.Visible = false;
                lblTax3Name.Visible = false;

                //Hide Tax4

                chkTax4.Visible = false;
                lblTax4Name.Visible = false;

                //Hide Tax5

                chkTax5.Visible = false;
                lblTax5Name.Visible = false;
                lblTaxAmount.Text = "0";

                tax1Enable = false;
                tax2Enable = false;
                tax3Enable = false;
                tax4Enable = false;
                tax5Enable = false;

            }
            else
            {
                if (Convert.ToBoolean(dt.Rows[0][7]))
                {
                    //Tax 1
                    chkTax1.Visible = true;
                    lblTax1Name.Visible = true;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    tax1Enable = true;

                    PorFix1 = dt.Rows[0][3].ToString();
                    PercentValue1 = dt.Rows[0][4].ToString();
                    FixValue1 = dt.Rows[0][5].ToString();
                    TaxType1 = dt.Rows[0][6].ToString();
                }
                else
                {
                    // A disabled tax keeps whatever mode and rates it had before; only the flag is
                    // cleared, which is enough for call_tax_row to skip it. The name is still
                    // copied to the hidden label.
                    tax1Enable = false;
                    chkTax1.Visible = false;
                    lblTax1Name.Visible = false;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                }



                if (Convert.ToBoolean(dt.Rows[1][7]))
                {
                    //Tax 2
                    chkTax2.Visible = true;
                    lblTax2Name.Visible = true;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    tax2Enable = true;

                    PorFix2 = dt.Rows[1][3].ToString();
                    PercentValue2 = dt.Rows[1][4].ToString();
                    FixValue2 = dt.Rows[1][5].ToString();
                    TaxType2 = dt.Rows[1][6].ToString();
                }
                else
                {
                    tax2Enable = false;
                    chkTax2.Visible = false;
                    lblTax2Name.Visible = false;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                }

                if (Convert.ToBoolean(dt.Rows[2][7]))
                {
                    //Tax 3
                    chkTax3.Visible = true;
                    lblTax3Name.Visible = true;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    tax3Enable = true;

                    PorFix3 = dt.Rows[2][3].ToString();
                    PercentValue3 = dt.Rows[2][4].ToString();
                    FixValue3 = dt.Rows[2][5].ToString();
                    TaxType3 = dt.Rows[2][6].ToString();
                }
                else
                {
                    tax3Enable = false;
                    chkTax3.Visible = false;
                    lblTax3Name.Visible = false;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                }


                if (Convert.ToBoolean(dt.Rows[3][7]))
                {
                    //Tax 4
                    chkTax4.Visible = true;
                    lblTax4Name.Visible = true;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    tax4Enable = true;

                    PorFix4 = dt.Rows[3][3].ToString();
                    PercentValue4 = dt.Rows[3][4].ToString();
                    FixValue4 = dt.Rows[3][5].ToString();
                    TaxType4 = dt.Rows[3][6].ToString();
                }
                else
                {
                    tax4Enable = false;
                    chkTax4.Visible = false;
                    lblTax4Name.Visible = false;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                }

                if (Convert.ToBoolean(dt.Rows[4][7]))
                {
                    //Tax 5
                    chkTax5.Visible = true;
                    lblTax5Name.Visible = true;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    tax5Enable = true;

                    PorFix5 = dt.Rows[4][3].ToString();
                    PercentValue5 = dt.Rows[4][4].ToString();
                    FixValue5 = dt.Rows[4][5].ToString();
                    TaxType5 = dt.Rows[4][6].ToString();
                }
                else
                {
                    tax5Enable = false;
                    chkTax5.Visible = false;
                    lblTax5Name.Visible = false;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                }
            }
        }
        /// <summary>
        /// Writes the current display options for this book back through set.updat_Qutation_option,
        /// the counterpart of read_option. The location and remarks flags are passed as text, while
        /// the other checkboxes go as booleans.
        /// </summary>
        private void set_optons()
        {
            set.updat_Qutation_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), cmbDefultPrice.Text, ChkQty.Checked, ChkQty1.Checked, "", "", chkGetPrj.Checked, chkGetStror.Checked, chkGetSNo.Checked, btnSelectReport.Text, chkTaxFact.Checked, chkTax.Checked,
                chkNetWtax.Checked);

        }
        /// <summary>
        /// Colours lblPrj by a flag on the project named in btnPrj: red when false, lime when true,
        /// and the neutral button face when no project is chosen.
        /// </summary>
        private void getPrjColor()
        {

            // If the name matches a project in the general list, the whole project list is
            // searched; otherwise the list tied to the account in txtAccID and this project is
            // used.
            if (acc.get_project_withName(btnPrj.Text).Rows.Count != 0)
            {
                dtPRJ = acc.get_project();
            }
            else
                dtPRJ = acc.GetPrjAndOunerWithPrj(txtAccID.Text, btnPrj.Text);
            // The lookup above still runs for an empty name; only afterwards does the label reset
            // and return.
            if (btnPrj.Text == string.Empty)
            {
                lblPrj.BackColor = System.Drawing.SystemColors.ButtonFace;
                return;
            }
            // An empty list, or one with no row for this name, returns early.
            if (dtPRJ.Rows.Count == 0) return;

            // Filters on the column compared with btnPrj.Text; with no match the label keeps its
            // current colour.
            DataRow[] Dt1R = dtPRJ.Select("المشروع = '" + btnPrj.Text + "'");
            if (Dt1R.Length == 0) return;


            // Column 1 of the matched row must parse as a boolean; the first match decides the
            // colour.
            if (!Convert.ToBoolean(Dt1R[0][1].ToString()))
                lblPrj.BackColor = System.Drawing.Color.Red;
            else
                lblPrj.BackColor = System.Drawing.Color.Lime;


        }
    }
        #endregion
}
