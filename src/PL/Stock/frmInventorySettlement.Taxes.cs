/*
 * Computes the five configurable taxes of an inventory settlement form and loads a saved
 * settlement back into the form. call_tax_row returns a signed tax total for one row, builds a
 * text label of the applied rates in taxFactor1 and adds one chosen slot's share to a running
 * TaxNAmt field. cal_tax writes per-slot totals to the five tax labels from bases the caller
 * passes in. get_last_pruch_no copies the header row at position in dt into the controls, and
 * get_last_pruch_deteles then loads the line items for the txtLastIntID that call set, so the
 * header must be loaded first. Both tax methods read the same per-slot settings: checkbox, enable
 * flag, mode, percent or fixed value and tax type.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : Form
    {
        /// <summary>
        /// A slot contributes only when its checkbox is unchecked, its taxNEnable flag is true and
        /// the matching enable..enable4 argument is false, so a true argument switches that slot
        /// off for this row. Percent mode multiplies TaxAmt by the rate over 100, fixed mode
        /// multiplies the fixed value by Qty, and a deduction type negates the slot. The return
        /// value sums every contributing slot, while only the slot equal to TaxNum is added to its
        /// running TaxNAmt field.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod, int TaxNum)
        {

            // The label is rebuilt on every call, so it describes only the last row computed.
            taxFactor1 = "";
            taxDT = frmMain.get_main.taxDT;
            // Expects at least one product row for PRDCod, because dr[0] fails with an index error
            // when none matches; only the first match is read.
            DataRow[] dr = taxDT.Select("ProductCode = '" + PRDCod + "'");
            // Column 8 carries a per-product rate for slot 1; when it is empty the form-wide
            // PercentValue1 is used instead. Only slot 1 has this override.
            string tax1Value = dr[0][8].ToString();
            string PercentVst = "";
            if (tax1Value == string.Empty)
                PercentVst = PercentValue1;
            else
                PercentVst = tax1Value;





            // Slots that do not contribute stay 0, so they add nothing to the returned sum.
            decimal taxAmt1r = 0, taxAmt2r = 0, taxAmt3r = 0, taxAmt4r = 0, taxAmt5r = 0;
            if (chkTax1.Checked == false && tax1Enable == true && !enable)
            {
                // The two mode strings are compared with the same field, so at most one of the
                // percent and fixed branches runs. Example: TaxAmt 200 and PercentVst "15" give 30
                // and the label "(15%)".
                if (PorFix1 == "نسبة مئوية" && !(PercentVst == string.Empty))
                {
                    taxAmt1r = TaxAmt * (Convert.ToDecimal(PercentVst) / 100M);
                    taxFactor1 = "(" + PercentVst + "%)";

                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + PercentVst + "%)";


                }

                // Fixed mode ignores TaxAmt and scales by quantity: FixValue1 "2" and Qty 10 give
                // 20.
                if (PorFix1 == "مبلغ ثابت" && !(FixValue1 == string.Empty))
                {
                    taxAmt1r = Convert.ToDecimal(FixValue1) * (Qty);
                    taxFactor1 = "(" + FixValue1 + ")";

                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue1 + ")";

                }

                // Negation follows either branch, so a deduction slot of 30 contributes -30.
                if (TaxType1 == "حسم الضريبة")
                    taxAmt1r = taxAmt1r * -1;

                // Repeats the outer checks; only TaxNum decides whether Tax1Amt grows.
                if (chkTax1.Checked == false && tax1Enable == true)
                {
                    if (TaxNum == 1)
                        Tax1Amt = Tax1Amt + taxAmt1r;
                }
            }


            if (chkTax2.Checked == false && tax2Enable == true && !(enable1))
            {
                if (PorFix2 == "نسبة مئوية" && !(PercentValue2 == string.Empty))
                {
                    taxAmt2r = TaxAmt * (Convert.ToDecimal(PercentValue2) / 100M);

                    // Later percent slots append their group to the label instead of replacing it.
                    taxFactor1 = taxFactor1 + "(" + PercentValue2 + "%)";

                    if (TaxType2 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue2.Length - 2, "-");

                }

                if (PorFix2 == "مبلغ ثابت" && !(FixValue2 == string.Empty))
                {
                    taxAmt2r = Convert.ToDecimal(FixValue2) * (Qty);
                    // In fixed mode the label is overwritten rather than appended, and its sign
                    // follows TaxType1 rather than TaxType2.
                    taxFactor1 = "(" + FixValue2 + ")";

                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue2 + ")";

                }

                // Negation of the amount uses this slot's own TaxType2, whichever branch set
                // taxAmt2r.
                if (TaxType2 == "حسم الضريبة")
                    taxAmt2r = taxAmt2r * -1;

                if (TaxNum == 2)
                    Tax2Amt = Tax2Amt + taxAmt2r;
            }

            if (chkTax3.Checked == false && tax3Enable == true && !(enable2))
            {
                if (PorFix3 == "نسبة مئوية" && !(PercentValue3 == string.Empty))
                {
                    taxAmt3r = TaxAmt * (Convert.ToDecimal(PercentValue3) / 100M);
                    taxFactor1 = taxFactor1 + "(" + PercentValue3 + "%)";

                    if (TaxType3 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue3.Length - 2, "-");


                }

                if (PorFix3 == "مبلغ ثابت" && !(FixValue3 == string.Empty))
                {
                    taxAmt3r = Convert.ToDecimal(FixValue3) * (Qty);
                    taxFactor1 = "(" + FixValue3 + ")";

                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue3 + ")";

                }

                if (TaxType3 == "حسم الضريبة")
                    taxAmt3r = taxAmt3r * -1;
                if (TaxNum == 3)
                    Tax3Amt = Tax3Amt + taxAmt3r;
            }

            if (chkTax4.Checked == false && tax4Enable == true && !(enable3))
            {
                if (PorFix4 == "نسبة مئوية" && !(PercentValue4 == string.Empty))
                {
                    taxAmt4r = TaxAmt * (Convert.ToDecimal(PercentValue4) / 100M);

                    taxFactor1 = taxFactor1 + "(" + PercentValue4 + "%)";

                    if (TaxType4 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue4.Length - 2, "-");


                }

                if (PorFix4 == "مبلغ ثابت" && !(FixValue4 == string.Empty))
                {
                    taxAmt4r = Convert.ToDecimal(FixValue4) * (Qty);
                    taxFactor1 = "(" + FixValue4 + ")";

                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue4 + ")";
                }

                if (TaxType4 == "حسم الضريبة")
                    taxAmt4r = taxAmt4r * -1;

                if (TaxNum == 4)
                    Tax4Amt = Tax4Amt + taxAmt4r;
            }

            if (chkTax5.Checked == false && tax5Enable == true && !(enable4))
            {

                if (PorFix5 == "نسبة مئوية" && !(PercentValue5 == string.Empty))
                {
                    taxAmt5r = TaxAmt * (Convert.ToDecimal(PercentValue5) / 100M);
                    taxFactor1 = taxFactor1 + "(" + PercentValue5 + "%)";

                    if (TaxType5 == "حسم الضريبة")
                        taxFactor1 = taxFactor1.Insert(taxFactor1.Length - PercentValue5.Length - 2, "-");

                }

                if (PorFix5 == "مبلغ ثابت" && !(FixValue5 == string.Empty))
                {
                    // taxAmt5r is still 0 here because the two modes cannot both match, so the
                    // addition equals a plain assignment.
                    taxAmt5r = taxAmt5r + (Convert.ToDecimal(FixValue5) * (Qty));
                    taxFactor1 = "(" + FixValue5 + ")";

                    if (TaxType1 == "حسم الضريبة")
                        taxFactor1 = "(-" + FixValue5 + ")";

                }

                if (TaxType5 == "حسم الضريبة")
                    taxAmt5r = taxAmt5r * -1;
                if (TaxNum == 5)
                    Tax5Amt = Tax5Amt + taxAmt5r;
            }

            // Example: slot 1 at 15% of 200 gives 30 and slot 2 as a 5% deduction gives -10, so
            // the row returns 20 with the label "(15%)(-5%)".
            return taxAmt1r = taxAmt1r + taxAmt2r + taxAmt3r + taxAmt4r + taxAmt5r;
        }

        /// <summary>
        /// Percent slots use TaxAmt through TaxAmt4 as bases in slot order, and fixed slots
        /// multiply the fixed value by TaxAmt00 through TaxAmt44. Arithmetic is in double here,
        /// unlike the decimals in call_tax_row, and slot 1 uses PercentValue1 directly without the
        /// per-product override.
        /// </summary>
        private void cal_tax(double TaxAmt, double TaxAmt1, double TaxAmt2, double TaxAmt3, double TaxAmt4, double TaxAmt00, double TaxAmt11, double TaxAmt22, double TaxAmt33, double TaxAmt44)
        {
            // A slot that is unchecked but whose mode or value matches neither branch keeps
            // whatever text its label already held.
            if (chkTax1.Checked == false && tax1Enable == true)
            {
                if (PorFix1 == "نسبة مئوية" && !(PercentValue1 == string.Empty))
                {
                    lblTax1Value.Text = (TaxAmt * (Convert.ToDouble(PercentValue1) / 100.0)).ToString();
                }

                if (PorFix1 == "مبلغ ثابت" && !(FixValue1 == string.Empty))
                {
                    lblTax1Value.Text = (Convert.ToDouble(FixValue1) * Convert.ToDouble(TaxAmt00)).ToString();
                }

            }

            // A checked box blanks the label, which the block below turns into "0".
            if (chkTax1.Checked)
                lblTax1Value.Text = "";

            if (chkTax2.Checked == false && tax2Enable == true)
            {
                if (PorFix2 == "نسبة مئوية" && !(PercentValue2 == string.Empty))
                {
                    lblTax2Value.Text = (TaxAmt1 * (Convert.ToDouble(PercentValue2) / 100.0)).ToString();
                }

                if (PorFix2 == "مبلغ ثابت" && !(FixValue2 == string.Empty))
                {
                    lblTax2Value.Text = (Convert.ToDouble(FixValue2) * Convert.ToDouble(TaxAmt11)).ToString();
                }

            }

            if (chkTax2.Checked)
                lblTax2Value.Text = "";

            if (chkTax3.Checked == false && tax3Enable == true)
            {
                if (PorFix3 == "نسبة مئوية" && !(PercentValue3 == string.Empty))
                {
                    lblTax3Value.Text = (TaxAmt2 * (Convert.ToDouble(PercentValue3) / 100.0)).ToString();
                }

                if (PorFix3 == "مبلغ ثابت" && !(FixValue3 == string.Empty))
                {
                    lblTax3Value.Text = (Convert.ToDouble(FixValue3) * Convert.ToDouble(TaxAmt22)).ToString();
                }

            }

            if (chkTax3.Checked)
                lblTax3Value.Text = "";


            if (chkTax4.Checked == false && tax4Enable == true)
            {
                if (PorFix4 == "نسبة مئوية" && !(PercentValue4 == string.Empty))
                {
                    lblTax4Value.Text = (TaxAmt3 * (Convert.ToDouble(PercentValue4) / 100.0)).ToString();
                }

                if (PorFix4 == "مبلغ ثابت" && !(FixValue4 == string.Empty))
                {
                    lblTax4Value.Text = (Convert.ToDouble(FixValue4) * Convert.ToDouble(TaxAmt33)).ToString();
                }

            }

            if (chkTax4.Checked)
                lblTax4Value.Text = "";


            if (chkTax5.Checked == false && tax5Enable == true)
            {
                if (PorFix5 == "نسبة مئوية" && !(PercentValue5 == string.Empty))
                {
                    lblTax5Value.Text = (TaxAmt4 * (Convert.ToDouble(PercentValue5) / 100.0)).ToString();
                }

                if (PorFix5 == "مبلغ ثابت" && !(FixValue5 == string.Empty))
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





            // Both branches parse and reformat the label under the current culture; a deduction
            // turns 30 into -30, and other values are only normalised, so with a point as decimal
            // separator "30.0" becomes "30".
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





            // Runs last so a slot without a tax id or with its enable flag off shows 0 whatever
            // the earlier steps wrote.
            if (taxID1 == string.Empty || tax1Enable == false)
                lblTax1Value.Text = "0";

            if (taxID2 == string.Empty || tax2Enable == false)
                lblTax2Value.Text = "0";

            if (taxID3 == string.Empty || tax3Enable == false)
                lblTax3Value.Text = "0";

            if (taxID4 == string.Empty || tax4Enable == false)
                lblTax4Value.Text = "0";

            if (taxID5 == string.Empty || tax5Enable == false)
                lblTax5Value.Text = "0";

        }



        /// <summary>
        /// Fills the header controls from row position of dt by column index, so the column order
        /// of dt must match these indices.
        /// </summary>
        public void get_last_pruch_no()
        {
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtBookNo.Text = dt.Rows[position][5].ToString();
            btnStor.Text = dt.Rows[position][8].ToString();
            txtVoucherInfo.Text = dt.Rows[position][9].ToString();


            // Conversion stops at the first value that is not a boolean; boxes set before it keep
            // their new state, the rest keep their old one, and the error is swallowed.
            try
            {
                chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][10].ToString());
                chkTax2.Checked = Convert.ToBoolean(dt.Rows[position][11].ToString());
                chkTax3.Checked = Convert.ToBoolean(dt.Rows[position][12].ToString());
                chkTax4.Checked = Convert.ToBoolean(dt.Rows[position][13].ToString());
                chkTax5.Checked = Convert.ToBoolean(dt.Rows[position][14].ToString());

            }
            catch
            {

            }


            // The stored tax values are shown as saved, without running cal_tax again.
            lblTax1Value.Text = dt.Rows[position][15].ToString();
            lblTax2Value.Text = dt.Rows[position][16].ToString();
            lblTax3Value.Text = dt.Rows[position][17].ToString();
            lblTax4Value.Text = dt.Rows[position][18].ToString();
            lblTax5Value.Text = dt.Rows[position][19].ToString();

            lblTaxAmount.Text = dt.Rows[position][20].ToString();

            Item_orgin = dt.Rows[position][21].ToString();
            btnOrgin.Text = dt.Rows[position][22].ToString();
            // Unlike the checkboxes this conversion is not guarded, so a non-numeric column 23
            // throws out of the method.
            TaxMetgaenPersent = Convert.ToDouble(dt.Rows[position][23].ToString());





            // An empty origin falls back to "1".
            if (Item_orgin == string.Empty)
                Item_orgin = "1";



            // One status value shows light blue and any other yellow; the second check then
            // overrides the colour with dark grey for its own status value.
            if (lblPost.Text == "مرحل")
                lblPost.BackColor = Color.LightBlue;
            else
                lblPost.BackColor = Color.Yellow;

            if (lblPost.Text == "مجمّد")
                lblPost.BackColor = SystemColors.ControlDark;


            // The attachment navigator is refreshed only while the tab control is visible.
            if (tabControl2.Visible == true)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }


            try
            {
                // Reads column 13; a value that cannot be read as a boolean leaves printed false.
                printed = System.Convert.ToBoolean(dt.Rows[position][13].ToString());
            }
            catch
            {
                printed = false;
            }



            // This local dt1 hides the dt1 field that get_last_pruch_deteles fills.
            DataTable dt1 = new DataTable();

            // The first row of the result gives the cost center id and name; with no rows both
            // boxes are cleared.
            dt1 = gen.getCostCenterInVocher(txtDoc.Text);

            if (dt1.Rows.Count > 0)
            {
                txtCostCenterID.Text = dt1.Rows[0][0].ToString();
                txtCostCenterName.Text = dt1.Rows[0][1].ToString();
            }
            else
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }

            // Skipped for a record with no id; otherwise the lookup must return at least one row,
            // since Rows[0] is read.
            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }

        }



        public void get_last_pruch_deteles()
        {
            // Clearing can throw, for instance while the grid is data-bound, and the error is
            // ignored; binding below replaces the contents anyway.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch (Exception)
            {

            }


            // Uses txtLastIntID, so get_last_pruch_no must already have filled it for the current
            // record.
            dt1 = acc.get_last_InventorySettlement_deteles(txtLastIntID.Text);

            // An empty result gets two blank rows here plus the one added below, so the grid shows
            // three empty lines.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();

                // row_num runs before the grid is bound to dt1, so it sees the grid as it was
                // after clearing.
                row_num(DGV_voucher);
            }

            // Every load ends with one extra blank row, whether or not details were found.
            dt1.Rows.Add();

            DGV_voucher.DataSource = dt1;
            // call_balance runs after binding, so it works on the newly bound rows.
            call_balance();
            auto_size_col(DGV_voucher, 0);

            resize_dgv(DGV_voucher);

        }


    }
}
