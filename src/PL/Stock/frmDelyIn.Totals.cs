/*
 * Computes the money and quantity totals and the five configurable tax amounts for the delivery-in
 * voucher grid, and shows them in the form's labels and text boxes. call_balance walks every grid
 * row except the last one. For each row it builds the line value and discount, and in edit mode it
 * gets each row's taxes from call_tax_row. call_tax_row adds each tax's share into the shared
 * Tax1Amt..Tax5Amt fields, and call_balance then copies those fields into the tax labels. cal_tax
 * fills the same labels from amounts passed in by the caller, using the same percentage, fixed,
 * deduction and disable rules, and set_optons passes the current option controls on for saving.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {
        #region tax calc

        /// <summary>
        /// Each of the five taxes reads two of the arguments: TaxAmt..TaxAmt4 are the bases for
        /// percentage mode, and TaxAmt00..TaxAmt44 are the multipliers for fixed mode. For example,
        /// tax 1 in percentage mode with PercentValue1 "15" and TaxAmt 200 gives 30. In fixed mode
        /// with FixValue1 "2" and TaxAmt00 5 it gives 10. Results are written straight into
        /// lblTax1Value..lblTax5Value as unformatted text.
        /// </summary>
        private void cal_tax(double TaxAmt, double TaxAmt1, double TaxAmt2, double TaxAmt3, double TaxAmt4,double TaxAmt00,double TaxAmt11,double TaxAmt22,double TaxAmt33,double TaxAmt44)
        {
            #region Tax1

            // A checked chkTax1 turns tax 1 off, so tax 1 is only computed when the box is clear
            // and the tax is enabled. The two PorFix1 comparisons pick the mode. The first divides
            // the rate by 100 and the second multiplies a fixed amount by the count argument. An
            // empty rate or amount leaves the label as it was.
            if (!chkTax1.Checked&&tax1Enable)
            {
                if (PorFix1 == "نسبة مئوية" && PercentValue1 != string.Empty)
                {
                    lblTax1Value.Text =( TaxAmt * (Convert.ToDouble(PercentValue1) / 100)).ToString();
                }

                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    lblTax1Value.Text = (Convert.ToDouble(FixValue1) * Convert.ToDouble(TaxAmt00)).ToString();
                }
            }
            // Blanking the label here lets the zero-fill step below turn it into "0", so a
            // switched-off tax adds nothing.
            if (chkTax1.Checked)
                lblTax1Value.Text = "";

            #endregion

            #region Tax2

            if (!chkTax2.Checked && tax2Enable)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    lblTax2Value.Text = (TaxAmt1 * (Convert.ToDouble(PercentValue2) / 100)).ToString();
                }

                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    lblTax2Value.Text = (Convert.ToDouble(FixValue2) * Convert.ToDouble(TaxAmt11)).ToString();
                }
            }
            if (chkTax2.Checked)
                lblTax2Value.Text = "";

            #endregion

            #region Tax3

            if (!chkTax3.Checked && tax3Enable)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    lblTax3Value.Text = (TaxAmt2 * (Convert.ToDouble(PercentValue3) / 100)).ToString();
                }

                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    lblTax3Value.Text = (Convert.ToDouble(FixValue3) * Convert.ToDouble(TaxAmt22)).ToString();
                }
            }
            if (chkTax3.Checked)
                lblTax3Value.Text = "";

            #endregion

            #region Tax4

            if (!chkTax4.Checked && tax4Enable)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    lblTax4Value.Text = (TaxAmt3 * (Convert.ToDouble(PercentValue4) / 100)).ToString();
                }

                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    lblTax4Value.Text = (Convert.ToDouble(FixValue4) * Convert.ToDouble(TaxAmt33)).ToString();
                }
            }
            if (chkTax4.Checked)
                lblTax4Value.Text = "";

            #endregion

            #region Tax5

            if (!chkTax5.Checked && tax5Enable)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    lblTax5Value.Text = (TaxAmt4 * (Convert.ToDouble(PercentValue5) / 100)).ToString();
                }

                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    lblTax5Value.Text = (Convert.ToDouble(FixValue5) * Convert.ToDouble(TaxAmt44)).ToString();
                }
            }
            if (chkTax5.Checked)
                lblTax5Value.Text = "";

            #endregion

            #region Set_Tax_Value_Zero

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

            #endregion

            #region Discount_or_Add

            // The TaxType value compared here marks a tax that is subtracted, so its amount is
            // multiplied by -1; 30 becomes -30. The else branch re-parses and re-prints the
            // number, leaving its sign unchanged.
            if (TaxType1 == "حسم الضريبة")
                lblTax1Value.Text = (Convert.ToDouble(lblTax1Value.Text) * -1).ToString();
            else
                lblTax1Value.Text = Convert.ToDouble(lblTax1Value.Text).ToString();

            if (TaxType2 == "حسم الضريبة")
                lblTax2Value.Text = (Convert.ToDouble(lblTax2Value.Text) * -1).ToString();
            else
                lblTax2Value.Text = Convert.ToDouble(lblTax2Value.Text).ToString();

            if (TaxType3 == "حسم الضريبة")
                lblTax3Value.Text = (Convert.ToDouble(lblTax3Value.Text) * -1).ToString();
            else
                lblTax3Value.Text = Convert.ToDouble(lblTax3Value.Text).ToString();

            if (TaxType4 == "حسم الضريبة")
                lblTax4Value.Text = (Convert.ToDouble(lblTax4Value.Text) * -1).ToString();
            else
                lblTax4Value.Text = Convert.ToDouble(lblTax4Value.Text).ToString();

            if (TaxType5 == "حسم الضريبة")
                lblTax5Value.Text = (Convert.ToDouble(lblTax5Value.Text) * -1).ToString();
            else
                lblTax5Value.Text = Convert.ToDouble(lblTax5Value.Text).ToString();

            
            
            #endregion

            // These checks run last, so a tax with no ID or one that is disabled always shows "0".
            // This holds even when an earlier step left old text in its label, which can happen
            // because the compute branch is skipped when the tax is disabled.
            if (taxID1 == string.Empty || !tax1Enable)
                lblTax1Value.Text = "0";

            if (taxID2 == string.Empty || !tax2Enable)
                lblTax2Value.Text = "0";

            if (taxID3 == string.Empty || !tax3Enable)
                lblTax3Value.Text = "0";

            if (taxID4 == string.Empty || !tax4Enable)
                lblTax4Value.Text = "0";

            if (taxID5 == string.Empty || !tax5Enable)
                lblTax5Value.Text = "0";
        }

        #endregion

        /// <summary>
        /// Passes the book number, document name, option checkbox states, report button text and
        /// default price choice to set.updat_dllyIn_option. The first three checkbox states are
        /// passed as strings and the rest as bools.
        /// </summary>
        private void set_optons()
        {
            set.updat_dllyIn_option(txtBookNo.Text, txtDocName.Text, chkCost.Checked.ToString(), chkRemarks.Checked.ToString(), chkPrj.Checked.ToString(), ChkQty.Checked, ChkQty1.Checked, chkTaxFact.Checked, chkTax.Checked, chkNetWtax.Checked, btnSelectReport.Text, cmbDefultPrice.Text);
        }

        private void call_balance()
        {
            // The tax table is read again from the main form on each recalculation, so product tax
            // settings changed there are used by the next total.
            taxDT = ALTENIX.PL.frmMain.get_main.taxDT;
            #region Def

            #region OldDef

            DataRow[] taxRow;
            decimal DQty = 0;
            decimal DQty1 = 0;
            decimal DQty2 = 0;

            decimal Tsub = 0;
            decimal DAddVale = 0;
            double GTItotal = 0;

            double GtotalValue = 0;
            double GtotalTaxValue = 0;
            double Qt1_tax = 0;
            double Qt2_tax = 0;
            double Qt3_tax = 0;
            double Qt4_tax = 0;
            double Qt5_tax = 0;
            int i = 0;
            // call_tax_row adds into these five fields with +=, so they must be cleared first.
            // Without this, each recalculation would add the previous totals on top again.
            Tax1Amt = 0;
            Tax2Amt = 0;
            Tax3Amt = 0;
            Tax4Amt = 0;
            Tax5Amt = 0;

            #endregion

            #endregion

            #region calc_price_in_edit

            // In edit mode, when the user is in column 8, the unit value in column 7 is worked out
            // from the amounts in columns 8 and 4. For example, 100 in column 8 and 4 in column 4
            // give 25. The guard against a zero in column 4 avoids a DivideByZeroException.
            // chk_numiric(8) is called before the cell is read.
            if (edit == 1)
            {
                chk_numiric(8);
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty
                    && DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty
                    && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8
                    && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString());
                    // The custom format "#,0." plus the text in Point_DT column 18 sets the
                    // decimal places. If that text were "00", the pattern "#,0.00" would render
                    // 1234.5 as "1,234.50".
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }

            #endregion

            #region null_convert
            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";

            if (lblDescountTotal.Text == string.Empty)
                lblDescountTotal.Text = "0";
            #endregion

            // The loop stops one short of Rows.Count, so the grid's final row is never totalled.
            for (; i < DGV_voucher.Rows.Count - 1; i++)
            {
                
                #region descount total

                // DRowValue holds this row's discount and is subtracted from the line value
                // wherever a taxable or net amount is built below. DAddVale keeps the running
                // discount total for the whole voucher.
                double DRowValue = 0;
                // Any exception thrown while processing a row, such as unparsable cell text or a
                // product with no tax row, is caught by the empty catch. The row is then left as
                // far as it got, and the loop moves on to the next row.
                try
                {
                    if (DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString() != string.Empty)
                    {
                        DRowValue = Convert.ToDouble(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                        DAddVale += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                    }
                    #endregion

                    // A quantity only counts when the row has a product ID, so rows with just a
                    // typed number add nothing to the three quantity totals.
                    DQty += DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() == string.Empty || DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() == string.Empty ? 0 : Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                    DQty1 += DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString() == string.Empty || DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() == string.Empty ? 0 : Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty2].FormattedValue.ToString());
                    DQty2 += DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString() == string.Empty || DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() == string.Empty ? 0 : Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty3].FormattedValue.ToString());

                    // The line value is Qty1 times Price1, for example 3 × 12.5 = 37.5. The cell
                    // is set to an empty string when the quantity, the price or the product ID is
                    // missing, and the Tsub and net steps below then skip it.
                    DGV_voucher.Rows[i].Cells[value].Value = DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty ? (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Price1].FormattedValue.ToString())).ToString() : "";

                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].Value.ToString())));
                    Tsub += DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() == string.Empty || DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() == string.Empty ? 0 : Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());

                    // Taxes are only worked out again in edit mode. Outside edit mode, the
                    // TaxAmount1 and TaxFaxtor cells already in the grid are used by the net and
                    // tax-total steps below.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty && edit == 1)
                    {
                        // Both tax cells are cleared first. A row whose product has every tax
                        // turned off then ends up with empty tax cells, and the net step treats it
                        // as untaxed.
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = "";
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = "";
                        // Single quotes are doubled because the product code goes inside a quoted
                        // DataTable.Select filter. taxRow[0] assumes the product has a row in
                        // taxDT.
                        taxRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString().Replace("'", "''") + "'");


                        #region calc_tax

                        // Columns 0 to 4 of the product's tax row are flags for taxes 1 to 5. A
                        // true flag skips that tax for this product.
                        if (!Convert.ToBoolean(taxRow[0][0].ToString()) && tax1Enable)
                        {
                            GtotalValue += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - DRowValue;
                            Qt1_tax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            // call_tax_row returns the row's combined amount for every tax that
                            // applies, so each enabled tax writes the same kind of sum into
                            // TaxAmount1. The last argument only chooses which of Tax1Amt..Tax5Amt
                            // the call adds to. This way each tax's total grows once per row, even
                            // when several taxes apply to the same product.
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(DRowValue), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 1);
                            // taxFactor1 is the rate text built by the call just made, for example
                            // "(15%)", and it is shown beside the tax amount.
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(taxRow[0][1].ToString()) && tax2Enable)
                        {

                            GtotalValue += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - DRowValue;
                            Qt2_tax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(DRowValue), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 2);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(taxRow[0][2].ToString()) && tax3Enable)
                        {
                            GtotalValue += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - DRowValue;
                            Qt3_tax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(DRowValue), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 3);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(taxRow[0][3].ToString()) && tax4Enable)
                        {
                            GtotalValue += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - DRowValue;
                            Qt4_tax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(DRowValue), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 4);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (!Convert.ToBoolean(taxRow[0][4].ToString()) && tax5Enable)
                        {
                            GtotalValue += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - DRowValue;
                            Qt5_tax += Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString());
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - Convert.ToDecimal(DRowValue), Convert.ToBoolean(taxRow[0][0].ToString()), Convert.ToBoolean(taxRow[0][1].ToString()), Convert.ToBoolean(taxRow[0][2].ToString()), Convert.ToBoolean(taxRow[0][3].ToString()), Convert.ToBoolean(taxRow[0][4].ToString()), Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty1].FormattedValue.ToString()), DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(), 5);
                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        #endregion
                    }

                    #region calc_total_c_tax

                    // With a tax factor present, the net amount is value plus tax minus discount.
                    // For example, 100 + 13.5 − 10 gives 103.5. Without a tax factor, as in the
                    // next block, it is just value minus discount.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty &&
                        DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty&&
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        GTItotal += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - DRowValue;

                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) + Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString()) - DRowValue;
                    }
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                    {
                        GTItotal += Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - DRowValue;

                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString())  - DRowValue;
                    }
                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString())));
                   #endregion

                    #region Gtotal_tax

                    // The running tax total takes the TaxAmount1 cell as it now reads. In edit
                    // mode that is the value worked out above; otherwise it is whatever the grid
                    // already held.
                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                        GtotalTaxValue += Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }

                    #endregion


                }
                catch { }

            }
            if(edit==1)
            auto_size_col(DGV_voucher, 0);

            // Only in edit mode do the tax labels take the per-tax totals built up by call_tax_row
            // during the loop. Otherwise they keep the text they already had, for example from
            // cal_tax.
            if (edit == 1)
            {
                lblTax1Value.Text = Tax1Amt.ToString();
                lblTax2Value.Text = Tax2Amt.ToString();
                lblTax3Value.Text = Tax3Amt.ToString();
                lblTax4Value.Text = Tax4Amt.ToString();
                lblTax5Value.Text = Tax5Amt.ToString();
            }
            #region set_lbl_value

            // Quantities use the decimal places held in Point_DT column 19, while money amounts
            // use column 18.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", DQty);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", DQty1);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", DQty2);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Tsub);

            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", GTItotal);
            amt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblTaxAmount.Text);
            amt7 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", DAddVale);

            txtSubTotal.Text = amt4;

            lblQtyCount.Text = amt1;
            // Labels that are still empty are set to "0" so that the sum below can parse all five
            // of them.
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

            // The total tax is added up from the raw label values before they are reformatted with
            // separators on the lines below.
            lblTaxAmount.Text = (Convert.ToDouble(lblTax1Value.Text) + Convert.ToDouble(lblTax2Value.Text) + Convert.ToDouble(lblTax3Value.Text) + Convert.ToDouble(lblTax4Value.Text) + Convert.ToDouble(lblTax5Value.Text)).ToString();


            lblTax1Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax1Value.Text));
            lblTax2Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax2Value.Text));
            lblTax3Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax3Value.Text));
            lblTax4Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax4Value.Text));
            lblTax5Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax5Value.Text));

            lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount.Text));

            // The discount label shows the plain sum of the row discounts, without the
            // decimal-place format.
            lblDescountTotal.Text = Convert.ToDecimal(DAddVale).ToString();
            // The general total is the subtotal minus the discount plus the tax, for example 1,000
            // − 50 + 142.5 = 1,092.5. It depends on txtSubTotal, lblDescountTotal and lblTaxAmount
            // having been set just above.
            txtGenTotal.Text = (Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(lblDescountTotal.Text) + Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            // The decimal places for the general total come from column 18 of the table returned
            // by gen.get_owner(), not from Point_DT.
            txtGenTotal.Text = string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
            #endregion
        }

        /// <summary>
        /// Works out the taxes for one row from its taxable base TaxAmt and its quantity. Each
        /// enable flag that is true skips the tax of the same position, matching the product's tax
        /// row. It returns the sum of all taxes that apply and sets taxFactor1 to the rate text to
        /// show. Only the running total picked by TaxNum (1 to 5) is increased, by that tax's own
        /// amount. For example, with a base of 200, tax 1 at 15% and tax 2 fixed at 2 with Qty 3,
        /// the result is 30 + 6 = 36.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod,int TaxNum)
        {
            #region Tax1

            #region define

            decimal DTax1 = 0;

            decimal DTax2 = 0;

            decimal DTax3 = 0;

            decimal DTax4 = 0;

            decimal DTax5 = 0;

            // taxFactor1 is a field read by call_balance right after each call, so it is reset
            // here to keep a previous row's rate text from showing.
            taxFactor1 = "";
            #endregion

            taxDT = ALTENIX.PL.frmMain.get_main.taxDT;
            DataRow[] taxRow;

            taxRow = taxDT.Select("ProductCode = '" + (PRDCod ?? string.Empty).Replace("'", "''") + "'");
            
            // Column 8 of the product's tax row, when it is not empty, replaces the form-level
            // PercentValue1. Only tax 1 takes a per-product rate; taxes 2 to 5 always use the
            // form-level values.
            string temp = taxRow[0][8].ToString();
            string PercentValue1_1 = "";


            if (temp == string.Empty)
            {

                PercentValue1_1 = PercentValue1;
            }
            else
            {
                PercentValue1_1 = temp;

            }

            // Percentage mode gives base × rate / 100, and fixed mode gives the fixed amount ×
            // quantity. The subtracted tax type turns the amount negative and adds a minus sign to
            // the rate text, for example "(-15%)".
            if (!chkTax1.Checked && tax1Enable && !enable)
            {
                if (PorFix1 == "نسبة مئوية" && PercentValue1_1 != string.Empty)
                {
                    DTax1 = TaxAmt * (Convert.ToDecimal(PercentValue1_1) / 100);
                    taxFactor1 = "(" + PercentValue1_1 + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue1_1 + "%)";
                }

                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    DTax1 = Convert.ToDecimal(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }
                if (TaxType1 == "حسم الضريبة")
                    DTax1 = DTax1*(-1);
                // Tax1Amt only grows when this call was made for tax 1, so repeated calls for the
                // same row do not count tax 1 again.
                if (!chkTax1.Checked && tax1Enable)
                    if (TaxNum == 1)
                        Tax1Amt += DTax1;
            }
            #endregion

            #region tax2
            // For taxes 2 to 5, percentage mode adds its rate text after any earlier text, as in
            // "(15%)(5%)". Fixed mode and the subtracted type replace the whole text with this
            // tax's own factor.
            if (!chkTax2.Checked && tax2Enable && !enable1)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    DTax2 =( TaxAmt * (Convert.ToDecimal(PercentValue2) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue2 + "%)";
                }

                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    DTax2 =( Convert.ToDecimal(FixValue2) * Qty);
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }
                if (TaxType2 == "حسم الضريبة")
                    DTax2 = DTax2 * (-1);
                // Only the running total named by TaxNum is increased. DTax2 still goes into the
                // returned sum even when TaxNum is some other number.
                if (TaxNum == 2)
                    Tax2Amt += DTax2;
            }
            #endregion

            #region tax3


            // Tax 3 follows the same rules as tax 2, using PercentValue3, FixValue3 and TaxType3,
            // and it adds to Tax3Amt only when TaxNum is 3.
            if (!chkTax3.Checked && tax3Enable && !enable2)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    DTax3 = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue3 + "%)";
                }

                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    DTax3 =( Convert.ToDecimal(FixValue3) * Qty);
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }

                if (TaxType3 == "حسم الضريبة")
                    DTax3 = DTax3 * (-1);
                if (TaxNum == 3)
                    Tax3Amt += DTax3;
            }
            #endregion

            #region tax4
            // Tax 4 follows the same rules, using the fourth set of settings and the enable3 flag,
            // and it adds to Tax4Amt only when TaxNum is 4.
            if (!chkTax4.Checked && tax4Enable && !enable3)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    DTax4 =( TaxAmt * (Convert.ToDecimal(PercentValue4) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue4 + "%)";
                }

                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    DTax4 =( Convert.ToDecimal(FixValue4) * Qty);
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }

                if (TaxType4 == "حسم الضريبة")
                    DTax4 = DTax4 * (-1);
                if (TaxNum == 4)
                    Tax4Amt += DTax4;

            }
            #endregion

            #region tax5
            // Tax 5 follows the same rules. DTax5 is still zero when the fixed branch runs, so its
            // += gives the same result as a plain assignment.
            if (!chkTax5.Checked && tax5Enable && !enable4)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    DTax5 =( TaxAmt * (Convert.ToDecimal(PercentValue5) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue5 + "%)";
                }

                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    DTax5 +=( Convert.ToDecimal(FixValue5) * Qty);
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }
                if (TaxType5 == "حسم الضريبة")
                    DTax5 = DTax5 * (-1);
                if (TaxNum == 5)
                    Tax5Amt += DTax5;
            }
            #endregion
            // The result is the net of all five taxes for the row, with subtracted types counted
            // as negative. This is the value call_balance writes into the row's TaxAmount1 cell.
            return DTax1 + DTax2 + DTax3 + DTax4 + DTax5;
        }
    }
}
