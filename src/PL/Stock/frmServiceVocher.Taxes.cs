/*
 * Computes up to five configurable taxes for a service voucher, either as a signed total for one
 * row or as per-slot values shown in labels. A slot applies only when its checkbox is unchecked
 * and its enable flag is set. In the percentage mode it takes PercentValueN percent of the given
 * amount, and in the fixed mode it multiplies FixValueN by a quantity. The deduction type negates
 * the slot's value. call_tax_row1 and call_tax_row return the row total and write a text of the
 * applied factors into the shared field taxFactor1, which each call resets. cal_tax instead fills
 * lblTax1Value to lblTax5Value, then normalises them to signed numbers or "0".
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : Form
    {
        /// <summary>
        /// Returns the signed sum of the five slots for one row, without rounding. The flags enable
        /// to enable4 each exclude one slot, slot 1 to slot 5, on top of the form's own checks.
        /// Example: TaxAmt 200, slot 1 at 15 percent and slot 2 a fixed deduction of 3 with Qty 4
        /// give 30 + (-12) = 18.
        /// </summary>
        double call_tax_row1(double TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, double Qty)
        {

            // Each slot has its own partial starting at zero, so a skipped slot adds nothing to
            // the total.
            double S1 = 0, S2 = 0, S3 = 0, S4 = 0, S5 = 0;
            // taxFactor1 is cleared here, so after the call it describes only the row just
            // computed.
            taxFactor1 = "";
            // A slot counts only if its checkbox is unchecked, its enable flag is set and the
            // caller did not exclude it.
            if (!chkTax1.Checked && tax1Enable && !enable)
            {
                if (PorFix1 == "نسبة مئوية" && PercentValue1 != string.Empty)
                {
                    
                    // Example: TaxAmt 250 with PercentValue1 "10" gives 25.
                    S1 = (TaxAmt * (Convert.ToDouble(PercentValue1) / 100));
                    // The label is the value in parentheses, such as "(10%)", or "(-10%)" for the
                    // deduction type.
                    taxFactor1 = "(" + PercentValue1 + "%)";
                   
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue1 + "%)";
                }
                // The fixed mode ignores TaxAmt and scales by quantity. For example, FixValue1
                // "2.5" with Qty 4 gives 10.
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    S1 = Convert.ToDouble(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }


                // The sign flip comes after both mode branches, so it negates whichever amount was
                // computed.
                if (TaxType1 == "حسم الضريبة") S1 *= -1;
            }

           



            // Slot 2 follows the same gating, using chkTax2, tax2Enable and the enable1 flag.
            if (!chkTax2.Checked && tax2Enable && !enable1)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    // Percentage slots 2 to 5 append their piece to taxFactor1, so two active
                    // slots read like "(15%)(5%)".
                    S2 = (TaxAmt * (Convert.ToDouble(PercentValue2) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    // The minus goes just after the opening parenthesis of the piece just
                    // appended. For "(10%)" the index is Length - 2 - 2, which points at the "1",
                    // giving "(-10%)".
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");
                }
                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    S2 = Convert.ToDouble(FixValue2) * Qty;
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }


                // Deduction negates S2 whatever mode produced it.
                if (TaxType2 == "حسم الضريبة") S2 *= -1;
            }
           


            // Slot 3 is gated by chkTax3, tax3Enable and enable2.
            if (!chkTax3.Checked && tax3Enable && !enable2)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    S3 = (TaxAmt * (Convert.ToDouble(PercentValue3) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");
                }
                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    S3 = Convert.ToDouble(FixValue3) * Qty;
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }


                // Deduction negates S3.
                if (TaxType3 == "حسم الضريبة") S3 *= -1;
            }
           


            // Slot 4 is gated by chkTax4, tax4Enable and enable3.
            if (!chkTax4.Checked && tax4Enable && !enable3)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    S4 = (TaxAmt * (Convert.ToDouble(PercentValue4) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");
                }
                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    S4 = Convert.ToDouble(FixValue4) * Qty;
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }


                // Deduction negates S4.
                if (TaxType4 == "حسم الضريبة") S4 *= -1;
            }
           

            // Slot 5 is gated by chkTax5, tax5Enable and enable4.
            if (!chkTax5.Checked && tax5Enable && !enable4)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    S5 = (TaxAmt * (Convert.ToDouble(PercentValue5) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");
                }
                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    S5 += Convert.ToDouble(FixValue5) * Qty;
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }


                // Deduction negates S5.
                if (TaxType5 == "حسم الضريبة") S5 *= -1;
            }
            // The assignment to S1 yields the same value that is returned.
            return S1 = S1 + S2 + S3 + S4 + S5;
        }

        /// <summary>
        /// Applies the same slot rules as call_tax_row1 but with no per-slot exclusion flags. It
        /// rebuilds taxFactor1 the same way.
        /// </summary>
        double call_tax_row(double TaxAmt, double Qty)
        {

            double S1 = 0, S2 = 0, S3 = 0, S4 = 0, S5 = 0;
            taxFactor1 = "";
            // Only the form's checkbox and enable flag gate each slot here.
            if (!chkTax1.Checked && tax1Enable)
            {
                if (PorFix1 == "نسبة مئوية" && PercentValue1 != string.Empty)
                {
                    // Example: TaxAmt 80 at PercentValue1 "12.5" gives 10.
                    S1 = (TaxAmt * (Convert.ToDouble(PercentValue1) / 100));
                    taxFactor1 = "(" + PercentValue1 + "%)";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentValue1 + "%)";
                }

                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    // The quantity is passed in by the caller, so a fixed tax grows linearly with
                    // it.
                    S1 = Convert.ToDouble(FixValue1) * Qty;
                    taxFactor1 = "(" + FixValue1 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";
                }


                // Negation happens after the mode branches, as in call_tax_row1.
                if (TaxType1 == "حسم الضريبة") S1 *= -1;
            }

            if (!chkTax2.Checked && tax2Enable)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    S2 = (TaxAmt * (Convert.ToDouble(PercentValue2) / 100));
                    // Appends rather than replaces, so labels from earlier percentage slots are
                    // kept.
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";
                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");
                }
                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    S2 = Convert.ToDouble(FixValue2) * Qty;
                    taxFactor1 = "(" + FixValue2 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";
                }


                if (TaxType2 == "حسم الضريبة") S2 *= -1;
            }

            if (!chkTax3.Checked && tax3Enable)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    S3 = (TaxAmt * (Convert.ToDouble(PercentValue3) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";
                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");
                }
                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    S3 = Convert.ToDouble(FixValue3) * Qty;
                    taxFactor1 = "(" + FixValue3 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";
                }


                // Deduction negates S3.
                if (TaxType3 == "حسم الضريبة") S3 *= -1;
            }
            if (!chkTax4.Checked && tax4Enable)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    S4 = (TaxAmt * (Convert.ToDouble(PercentValue4) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";
                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");
                }
                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    S4 = Convert.ToDouble(FixValue4) * Qty;
                    taxFactor1 = "(" + FixValue4 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }


                // Deduction negates S4.
                if (TaxType4 == "حسم الضريبة") S4 *= -1;
            }
            if (!chkTax5.Checked && tax5Enable)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    S5 = (TaxAmt * (Convert.ToDouble(PercentValue5) / 100));
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";
                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");
                }
                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    S5 += Convert.ToDouble(FixValue5) * Qty;
                    taxFactor1 = "(" + FixValue5 + ")";
                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";
                }


                // Deduction negates S5.
                if (TaxType5 == "حسم الضريبة") S5 *= -1;
            }
            // Rounds the sum to two decimals. Math.Round rounds midpoints to even, so 12.3456
            // becomes 12.35 but 0.125 becomes 0.12.
            return S1 = Math.Round(S1 + S2 + S3 + S4 + S5 , 2);

        }

        /// <summary>
        /// Writes each slot's value to its label instead of returning a sum. Slot N takes its
        /// percentage base from TaxAmt to TaxAmt4 and its fixed multiplier from TaxAmt00 to
        /// TaxAmt44. Example: slot 3 fixed at "1.5" with TaxAmt22 of 8 shows 12. Values here are
        /// not rounded.
        /// </summary>
        void cal_tax(double TaxAmt, double TaxAmt1, double TaxAmt2, double TaxAmt3, double TaxAmt4, double TaxAmt00, double TaxAmt11, double TaxAmt22, double TaxAmt33, double TaxAmt44)
        {

            // If neither mode matches or the value is empty, the label keeps the text it already
            // had.
            if (!chkTax1.Checked && tax1Enable)
            {
                if (PorFix1 == "نسبة مئوية" && PercentValue1 != string.Empty)
                {
                    // ToString uses the current culture, and the sign step below parses it back
                    // with the same culture.
                    lblTax1Value.Text = (TaxAmt * (Convert.ToDouble(PercentValue1) / 100)).ToString();
                }
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {

                    // Example: FixValue1 "4" with TaxAmt00 3 shows 12.
                    lblTax1Value.Text = (Convert.ToDouble(FixValue1) * Convert.ToDouble(TaxAmt00)).ToString();
                }
            }
            // A checked slot is blanked here; the normalisation below turns the blank into "0".
            if (chkTax1.Checked)
                lblTax1Value.Text = "";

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


            // Every label is parsed again. The deduction type negates it; otherwise the round trip
            // only normalises the text, for example "12.50" becomes "12.5".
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

            // This runs last, so a slot with no id or a cleared enable flag shows "0" whatever the
            // earlier steps computed. Moving it before the sign step would let those steps
            // overwrite it.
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
    }
}
