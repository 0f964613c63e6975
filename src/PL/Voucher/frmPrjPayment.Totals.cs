/*
 * Computes amounts for project payment vouchers on frmPrjPayment and moves between them.
 * call_balance sums the side-entry grid and, while editing, derives seven posting amounts from the
 * project value, stage percentages, guarantee and tax. Amounts 1 to 4 form the debit side and 5 to
 * 7 the credit side, and their difference is shown. Other handlers create a new voucher, step
 * through the book's vouchers, pick a tax account or cost center from search dialogs, and handle
 * leaving the form. The edit flag gates the calculation, the cost-center lookup and the exit
 * prompts, while dt, the zero-based position and the one-based txtPosition pick the record that
 * get_last_PrjPayment loads.
 */
using ALTENIX.PL.Voucher;
using System;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.Properties;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using ALTENIX.PL.Account;

namespace ALTENIX.PL.Voucher
{
    public partial class frmPrjPayment : Form
    {
        /// <summary>
        /// Recomputes the grid totals and, when edit is nonzero, the voucher amounts. Amt1 to Amt7
        /// are reset first, so outside edit mode they stay zero. With ActiveCallBalance unchecked,
        /// the amounts typed in txtAmt1 to txtAmt7 are only totaled. Each amount is formatted with
        /// the Point_DT pattern right after it is computed and parsed again by the next step, so
        /// later values build on figures rounded to that format's decimals. Text that does not
        /// parse as a number throws out of the method once past the grid loop.
        /// </summary>
        private void call_balance()
        {
            Amt1 = 0; Amt2 = 0; Amt3 = 0; Amt4 = 0; Amt5 = 0; Amt6 = 0; Amt7 = 0;
            double dtotal = 0, ctotal = 0, total = 0;

            // The last grid row's two amount cells are blanked and the loop stops before that row,
            // so it never counts toward the totals.
            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = "";
            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value = "";

            // Cell 1 feeds ctotal and cell 2 feeds dtotal. A cell that fails to convert is skipped
            // by the empty catch, and when it is cell 1 the same row's cell 2 is skipped too.
            // Example: cell 1 values 100 and 50 with one cell 2 value of 30 give ctotal 150 and
            // dtotal 30.
            for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
            {
                try
                {
                    if (dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        ctotal += Convert.ToDouble(dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString());
                    if (dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        dtotal += Convert.ToDouble(dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString());
                }
                catch { }
            }

            // txtCreditTotal1 receives the cell-2 sum and txtDebitTotal1 the cell-1 sum. Both are
            // then reformatted, with the text from Point_DT's first row placed after "0." in the
            // custom format.
            txtCreditTotal1.Text = dtotal.ToString();
            txtDebitTotal1.Text = ctotal.ToString();
            txtCreditTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtCreditTotal1.Text)));
            txtDebitTotal1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtDebitTotal1.Text)));
            // The balance is the cell-1 total minus the cell-2 total, rounded to two decimals and
            // left unformatted, e.g. 150 - 30 = 120.
            total = ctotal - dtotal;
            txtBalance.Text = Math.Round(total, 2).ToString();

            // Outside edit mode the rest is skipped, so browsing a record never rewrites its
            // amount boxes.
            if (edit == 0) return;

            double deb = 0, cur = 0;
            if (txtCurentPrev.Text == string.Empty) txtCurentPrev.Text = "0";
            if (txtContraNet.Text == string.Empty) txtContraNet.Text = "0";
            if (txtCurentPrev.Text == string.Empty) txtCurentPrev.Text = "0";
            if (txtPrevPrec.Text == string.Empty) txtPrevPrec.Text = "0";
            if (txtAllconsPerec.Text == string.Empty) txtAllconsPerec.Text = "0";
            if (txtsuperPerce.Text == string.Empty) txtsuperPerce.Text = "0";
            if (txtPrjVal.Text == string.Empty) txtPrjVal.Text = "0";
            if (txtConsPerce.Text == string.Empty) txtConsPerce.Text = "0";
            if (txtTax.Text == string.Empty) txtTax.Text = "0";
            if (txtconsuNet.Text == string.Empty) txtconsuNet.Text = "0";

            if (txtNetPerce.Text == string.Empty) txtNetPerce.Text = "0";
            if (txtKafala.Text == string.Empty) txtKafala.Text = "0";
            if (txtAdv.Text == string.Empty) txtAdv.Text = "0";

            if (txtAmt1.Text == string.Empty) txtAmt1.Text = "0";
            if (txtAmt2.Text == string.Empty) txtAmt2.Text = "0";
            if (txtAmt3.Text == string.Empty) txtAmt3.Text = "0";
            if (txtAmt4.Text == string.Empty) txtAmt4.Text = "0";
            if (txtAmt5.Text == string.Empty) txtAmt5.Text = "0";
            if (txtAmt6.Text == string.Empty) txtAmt6.Text = "0";
            if (txtAmt7.Text == string.Empty) txtAmt7.Text = "0";

            // allamount holds the project value in both branches, whatever the tax box holds.
            string allamount = "0";

            if (txtTax.Text != string.Empty)
            {
                allamount = Convert.ToDouble(txtPrjVal.Text).ToString();
            }
            else allamount = Convert.ToDouble(txtPrjVal.Text).ToString();

            // The stage percentage is the current cumulative percentage minus the previous one,
            // e.g. 60 - 40 = 20, and the amounts below take this share.
            txtNetPerce.Text = (Convert.ToDouble(txtCurentPrev.Text) - Convert.ToDouble(txtPrevPrec.Text)).ToString();
            allamount = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(allamount)));

            if (ActiveCallBalance.Checked)
            {
                if (rdbConsut.Checked)      //Consult
                {
                    // Consultant case: the contractor net is zeroed. The consultant net removes
                    // the overall consultant percentage from the project value and takes the
                    // supervision percentage of the result, e.g. 115,000 with 15 and 10 gives
                    // 115,000 / 1.15 × 0.10 = 10,000.
                    txtContraNet.Text = "0";
                    txtconsuNet.Text = (Convert.ToDouble(allamount) / (1 + Convert.ToDouble(txtAllconsPerec.Text) / 100) * (Convert.ToDouble(txtsuperPerce.Text) / 100)).ToString();
                    txtconsuNet.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtconsuNet.Text)));

                    //Act5-Debit
                    txtAmt5.Text = (Convert.ToDouble(txtconsuNet.Text) * (Convert.ToDouble(txtNetPerce.Text) / 100)).ToString();
                    // Amount 5 is the stage share of the consultant net: 10,000 × 20% = 2,000.
                    txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt5.Text)));

                    //Act2-Credit >> ضمان دفعة مقدمة
                    txtAmt2.Text = (Convert.ToDouble(txtAmt5.Text) * (Convert.ToDouble(txtKafala.Text) / 100)).ToString();
                    // Amount 2 is the guarantee percentage of amount 5 as it stands now, before
                    // the tax-inclusive branch may replace amount 5, e.g. 2,000 × 5% = 100.
                    txtAmt2.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt2.Text)));

                    // Without included tax, amount 1 is amount 5 less the guarantee (2,000 - 100 =
                    // 1,900). Amounts 4 and 6 are both the tax percentage of amount 1, e.g. 15%
                    // gives 285 each. With amount 3 at zero, debits 1,900 + 100 + 285 then equal
                    // credits 2,000 + 285.
                    if (!chkIncludeTax.Checked)
                    {
                        //Act1 -Credit
                        txtAmt1.Text = (Convert.ToDouble(txtAmt5.Text) - (Convert.ToDouble(txtAmt2.Text))).ToString();
                        txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt1.Text)));

                        ////Act6 -Debit
                        txtAmt4.Text = (Convert.ToDouble(txtAmt1.Text) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt4.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt4.Text)));

                    }
                    // This second check on the same flag fills amount 6 for the tax-exclusive
                    // case, or runs the split that treats the figures as already containing tax.
                    if (!chkIncludeTax.Checked)
                    {
                        //Act4-Credit
                        txtAmt6.Text = (Convert.ToDouble(txtAmt1.Text) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt6.Text)));
                    }
                    else    //IncludeTax
                    {
                        // With tax included, amount 5 is taken net of tax: 10,000 / 1.15 × 20% ≈
                        // 1,739.13. Amount 1 stays gross at 2,000 - 100 = 1,900, and amount 4 is
                        // zero. Amounts 6 and 7 are the tax contained in amounts 1 and 2, about
                        // 247.83 and 13.04, so both sides come to 2,000 when amount 3 is zero.
                        txtAmt4.Text = "0"; //مصروف ضريبة

                        //Amt5
                        txtAmt5.Text = (Convert.ToDouble(txtconsuNet.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100) * (Convert.ToDouble(txtNetPerce.Text) / 100)).ToString();
                        txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt5.Text)));
                        //amt1
                        txtAmt1.Text = (Convert.ToDouble(txtconsuNet.Text) * (Convert.ToDouble(txtNetPerce.Text) / 100) - Convert.ToDouble(txtAmt2.Text)).ToString();
                        txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt1.Text)));
                        //Amt6
                        txtAmt6.Text = (Convert.ToDouble(txtAmt1.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt6.Text)));
                        //Amt7
                        txtAmt7.Text = (Convert.ToDouble(txtAmt2.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt7.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt7.Text)));
                    }

                }
                else            //Contructur
                {
                    // Contractor case: the consultant net is zeroed. The contractor net removes
                    // the contract percentage from the project value, e.g. 110,000 / 1.10 =
                    // 100,000.
                    txtconsuNet.Text = "0";
                    txtContraNet.Text = (Convert.ToDouble(allamount) / (1 + Convert.ToDouble(txtConsPerce.Text) / 100)).ToString();
                    txtContraNet.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtContraNet.Text)));

                    //Amt5 مقاول مقاولات
                    txtAmt5.Text = (Convert.ToDouble(txtContraNet.Text) * (Convert.ToDouble(txtNetPerce.Text) / 100)).ToString();
                    // Amount 5 is the stage share of the contractor net, 100,000 × 20% = 20,000.
                    // Amount 3 is the same share of the advance payment, e.g. 10,000 × 20% =
                    // 2,000.
                    txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt5.Text)));

                    //Amt3 دفعة مقدمة
                    txtAmt3.Text = (Convert.ToDouble(txtAdv.Text) * (Convert.ToDouble(txtNetPerce.Text) / 100)).ToString();
                    txtAmt3.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt3.Text)));

                    //Amt2 ضمان دفعة مقدمة
                    txtAmt2.Text = (Convert.ToDouble(txtAmt5.Text) * (Convert.ToDouble(txtKafala.Text) / 100)).ToString();
                    // Amount 2 is the guarantee percentage of this first amount 5, e.g. 20,000 ×
                    // 5% = 1,000.
                    txtAmt2.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt2.Text)));

                    // Without included tax, amount 1 is amount 5 less the guarantee and advance
                    // shares: 20,000 - 1,000 - 2,000 = 17,000.
                    if (!chkIncludeTax.Checked)
                    {
                        /// Act1 ---- مقاول
                        txtAmt1.Text = (Convert.ToDouble(txtAmt5.Text) - (Convert.ToDouble(txtAmt2.Text)) - Convert.ToDouble(txtAmt3.Text)).ToString();
                        txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt1.Text)));
                    }
                    else    //Include Tax
                    {
                        //amt الصافي
                        txtAmt5.Text = (Convert.ToDouble(txtContraNet.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100) * (Convert.ToDouble(txtNetPerce.Text) / 100)).ToString();
                        // With tax included, amount 5 becomes the net-of-tax share (100,000 / 1.15
                        // × 20%). Amount 1 subtracts amounts 2 and 3 from the gross share, and
                        // amounts 6 and 7 are the tax contained in amounts 1 and 2, as in the
                        // consultant case.
                        txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt5.Text)));
                        //amt
                        txtAmt1.Text = (Convert.ToDouble(txtContraNet.Text) * (Convert.ToDouble(txtNetPerce.Text) / 100) - Convert.ToDouble(txtAmt2.Text) - Convert.ToDouble(txtAmt3.Text)).ToString();
                        txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt1.Text)));
                        //amt6
                        txtAmt6.Text = (Convert.ToDouble(txtAmt1.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt6.Text)));
                        //amt7
                        txtAmt7.Text = (Convert.ToDouble(txtAmt2.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt7.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt7.Text)));

                    }
                    if (!chkIncludeTax.Checked)
                    {
                        ///Amt6
                        txtAmt6.Text = (Convert.ToDouble(txtAmt1.Text) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt6.Text)));
                    }

                    // Tax-exclusive amounts 6 and 4 both equal the tax percentage of amount 1,
                    // e.g. 17,000 × 15% = 2,550, so debits 17,000 + 1,000 + 2,000 + 2,550 match
                    // credits 20,000 + 2,550. With tax included, amount 4 is zero.
                    if (!chkIncludeTax.Checked)
                    {
                        ///Amt6
                        txtAmt6.Text = (Convert.ToDouble(txtAmt1.Text) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt6.Text)));

                        ///Amt4
                        txtAmt4.Text = (Convert.ToDouble(txtAmt1.Text) * (Convert.ToDouble(txtTax.Text) / 100)).ToString();
                        txtAmt4.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt4.Text)));
                    }
                    else txtAmt4.Text = "0";
                }

                // Runs after either case. With tax included, amount 3 is reduced to its net of tax
                // only now, after amount 1 has already subtracted its gross value, and it stays
                // unformatted until the shared formatting below. Without included tax, amount 7 is
                // zeroed.
                if (chkIncludeTax.Checked) txtAmt3.Text = (Convert.ToDouble(txtAmt3.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100)).ToString();
                else txtAmt7.Text = "0";
            }

            // The debit total is amounts 1 to 4 and the credit total amounts 5 to 7. Both are
            // parsed from the boxes, so typed values count when the automatic calculation is off.
            deb = Convert.ToDouble(txtAmt1.Text) + Convert.ToDouble(txtAmt2.Text) + Convert.ToDouble(txtAmt3.Text) + Convert.ToDouble(txtAmt4.Text);
            cur = Convert.ToDouble(txtAmt5.Text) + Convert.ToDouble(txtAmt6.Text) + Convert.ToDouble(txtAmt7.Text);

            // The Amt fields keep the parsed values, which for a tax-inclusive amount 3 are not
            // yet rounded by the format.
            Amt1 = Convert.ToDouble(txtAmt1.Text);
            Amt2 = Convert.ToDouble(txtAmt2.Text);
            Amt3 = Convert.ToDouble(txtAmt3.Text);
            Amt4 = Convert.ToDouble(txtAmt4.Text);
            Amt5 = Convert.ToDouble(txtAmt5.Text);
            Amt6 = Convert.ToDouble(txtAmt6.Text);
            Amt7 = Convert.ToDouble(txtAmt7.Text);

            // Every amount and input value is reformatted so the boxes all show the same pattern.
            txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt1.Text)));
            txtAmt2.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt2.Text)));
            txtAmt3.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt3.Text)));
            txtAmt4.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt4.Text)));
            txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt5.Text)));
            txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt6.Text)));
            txtAmt7.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAmt7.Text)));

            txtAdv.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtAdv.Text)));
            txtPrjVal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtPrjVal.Text)));
            txtconsuNet.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtconsuNet.Text)));
            txtContraNet.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtContraNet.Text)));
            txtDebitTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(deb)));
            txtCreditTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(cur)));

            // The difference is computed from the formatted totals, so zero means the two sides
            // agree at the displayed precision.
            txtDiff.Text = (Convert.ToDouble(txtDebitTotal.Text) - Convert.ToDouble(txtCreditTotal.Text)).ToString();
            txtDiff.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtDiff.Text)));
        }

        // Click to select Taxex Account Number
        private void btnTax_Click(object sender, EventArgs e)
        {
            // Mode 1 is set on the account search dialog before it opens. The current tax account
            // ID, if any, is first stored in Settings.Default.AccID.
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != string.Empty) Settings.Default.AccID = txtTaxID.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            // Only a select value of 1 copies the dialog's current row, cell 0 as ID and cell 1 as
            // name; otherwise the tax fields keep their values.
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        // Double click on Cost Center Data Text
        private void txtCostID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The lookup works only in edit mode, and any exception from the dialog or its current
            // row ends the handler silently.
            if (edit == 0) return;
            frmSearchCoast.get_Coast.mode = 1;
            try
            {
                frmSearchCoast.get_Coast.ShowDialog();
                if (frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch { }
        }

        /*** Clear all Text in form ****/
        private void ClearTxt()
        {
            // Account slot 7, its amount and txtRemarks are cleared here as well.
            txtPrjVal.Clear();
            // Tax rate, guarantee percentage, tax account, document and book fields are not
            // cleared here, so those values carry over into a new voucher.
            txtOwner.Clear();
            btnPrj.Clear();
            txtAdv.Clear();
            txtStageNo.Clear();
            txtPrevPrec.Clear();
            txtCurentPrev.Clear();
            txtNetPerce.Clear();
            txtAllconsPerec.Clear();
            txtsuperPerce.Clear();
            txtconsuNet.Clear();
            txtConsPerce.Clear();
            txtContraNet.Clear();
            txtAccID1.Clear(); txtaccName1.Clear(); txtAmt1.Clear();
            txtAccID2.Clear(); txtaccName2.Clear(); txtAmt2.Clear();
            txtAccID3.Clear(); txtaccName3.Clear(); txtAmt3.Clear();
            txtAccID4.Clear(); txtaccName4.Clear(); txtAmt4.Clear();
            txtAccID5.Clear(); txtaccName5.Clear(); txtAmt5.Clear();
            txtAccID6.Clear(); txtaccName6.Clear(); txtAmt6.Clear();
            txtAccID7.Clear(); txtaccName7.Clear(); txtAmt7.Clear();
            txtRemarks.Clear();
            txtCostID.Clear(); txtCostName.Clear();
            txtDeteles.Clear();
            txtDebitTotal.Clear();
            txtCreditTotal.Clear();
            txtTaxNo.Clear();
        }

        /*** Add New record with some values come from default ***/
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A true result from gen.UserCmdMsg("35", 2) ends the handler before any other check.
            if (gen.UserCmdMsg("35", 2)) return;

            // When the flag read from the user's row is true, only the read-only message appears
            // and nothing is created.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    // The date is reset to now only when the Point_DT flag is true; otherwise the
                    // picker keeps its value.
                    if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString())) dtpDate.Value = System.DateTime.Now;
                    txtLastIntID.Text = acc.get_last_PrjPayment_ID().Rows[0][0].ToString();
                    // txtBookNo must parse as an integer. A next number of 1 means the book's
                    // start number is used instead, e.g. start 500 gives entry 500, and any other
                    // value is used as is. Einvoice.IsDocStartFromOne can then replace it with
                    // Einvoice.LastDocSerial.
                    if (Convert.ToInt32(acc.get_PrjPayment_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1)
                        txtEntNo.Text = txtStartNo.Text;
                    else
                        txtEntNo.Text = acc.get_PrjPayment_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                    // The document text joins name, book and entry number, e.g. "PV", "3" and "17"
                    // give "PV3/17". It is built before ClearTxt, which leaves txtDoc and txtEntNo
                    // alone.
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    ClearTxt();
                    lblPost.Text = "غير مرحل"; lblPost.BackColor = System.Drawing.Color.Yellow;
                    ActiveCallBalance.Checked = true; chkChecked.Checked = false;
                    // Defaults for the new record come from the options boxes ending in Set, which
                    // ClearTxt does not touch.
                    txtConsPerce.Text = txtConsPerceSet.Text;
                    txtAllconsPerec.Text = txtAllconsPerecSet.Text;
                    txtsuperPerce.Text = txtsuperPerceSet.Text;
                    txtCostID.Text = txtCostIDSet.Text;
                    txtCostName.Text = txtCostNameSet.Text;
                    // The insert runs first, then the update writes every field for the same entry
                    // and ID; most fields are empty after ClearTxt.
                    acc.AddPrjPayment(txtEntNo.Text, dtpDate.Value, txtDoc.Text, txtLastIntID.Text, txtBookNo.Text);
                    acc.UpdatePrjPayment(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, txtDoc.Text, txtLastIntID.Text, txtBookNo.Text
                        , txtBookName.Text, txtStartNo.Text, btnPrj.Text, txtPrjVal.Text, txtAdv.Text, txtStageNo.Text, txtPrevPrec.Text, txtCurentPrev.Text, txtNetPerce.Text
                        , txtAllconsPerec.Text, txtsuperPerce.Text, txtconsuNet.Text, txtConsPerce.Text, txtContraNet.Text, txtAccID1.Text, txtAccID2.Text, txtAccID3.Text
                        , txtAccID4.Text, txtAccID5.Text, txtAccID6.Text, txtAmt1.Text, txtAmt2.Text, txtAmt3.Text, txtAmt4.Text, txtAmt5.Text, txtAmt6.Text, txtCostID.Text, txtDeteles.Text
                        , txtDebitTotal.Text, txtCreditTotal.Text, txtTaxNo.Text, txtAccID7.Text, txtAmt7.Text);

                    // dt is reloaded for the book, and the grid is bound to this voucher's rows
                    // plus ten blank rows for entry. Failures while binding are ignored.
                    dt = acc.getPrjPayment(Convert.ToInt32(txtBookNo.Text));
                    try
                    {
                        dt1 = acc.getPrjPaymentTable(txtLastIntID.Text);
                        for (int i = 0; i < 10; i++) dt1.Rows.Add();
                        dgvSideEnt.DataSource = dt1;
                        resize_dgv(dgvSideEnt);
                    }
                    catch { }
                    row_num(dgvSideEnt);
                    // The new voucher is treated as the last one: txtPosition shows the row count
                    // and position is count minus one, e.g. 12 vouchers give "12" and 11.
                    try { txtPosition.Text = dt.Rows.Count.ToString(); }
                    catch { txtPosition.Text = "1"; }
                    position = dt.Rows.Count - 1;
                    enable_btn();
                }
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // A cost code for which the search returns no rows is cleared with its name, so only
            // codes the search finds remain after leaving the box.
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }

        }
        ///// NAVIGATE DATABASE/////

        private void btnfirstest_Click(object sender, EventArgs e)
        {
            // position is the zero-based index into dt and txtPosition shows it one-based; each
            // handler sets both before get_last_PrjPayment loads the record. Here the check is 1
            // <= 2, so Next and Last are re-enabled every time, and any error is swallowed.
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                get_last_PrjPayment();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The check uses the old text, which equals the new position plus two, so it always
            // passes; e.g. moving back from record 5 gives position 3 against "5". At position 0,
            // Back and First are disabled.
            try
            {
                position = position - 1;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_PrjPayment();

            }
            catch { }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position = position + 1;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();

                // Back and First come on after any move forward. Next and Last go off once
                // position reaches the last row, e.g. position 9 of 10 rows, or when the shown
                // number exceeds the row count.
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_PrjPayment();
            }
            catch { }
        }

        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // With 10 rows, position becomes 9 and the box shows "10". Back and First are
                // enabled only when there is more than one row.
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_PrjPayment();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        private void txtPosition_Click(object sender, EventArgs e)
        {
            // The go-to dialog opens with the current number, and a select of 0 returns without
            // changes.
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();

            if (frmGoToRecord.get_GoToRecord.select == 0)
            {
                return;
            }

            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // The entered number is clamped to the range 1 to row count: with 10 rows, 25
                // becomes "10" (position 9) and -3 becomes "1" (position 0). Non-numeric text
                // throws at the first conversion, so it stays in the box and nothing is loaded.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                position = Convert.ToInt32(txtPosition.Text) - 1;

                get_last_PrjPayment();
            }
            catch { }
        }

        private void set_optons()
        {
            // Saves the book's settings keyed by txtBookNo, among them the tax account, the
            // include-tax and consultant choices, the guarantee and default percentages, document
            // name, default cost center and report.
            acc.setPrjPaymentOption(txtBookNo.Text, txtTaxID.Text, chkIncludeTax.Checked, rdbConsut.Checked, txtKafala.Text, txtConsPerceSet.Text,
                  txtsuperPerceSet.Text, txtAllconsPerecSet.Text, txtOrgin.Text, txtTaxType.Text, txtDocName.Text, txtCostIDSet.Text, btnSelectReport.Text);
        }

        private void frmPrjPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options are saved before the unsaved-changes prompt, so they are written even when
            // closing is then cancelled.
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                // Any answer other than 1 cancels the close; a 1 clears edit and lets the form
                // close.
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // In edit mode the button asks before discarding edits, and on a 1 it reloads dt and
            // returns to browsing without closing. Outside edit mode it closes the form, and
            // FormClosing then sees edit 0 and shows no prompt.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.getPrjPayment(Convert.ToInt32(txtBookNo.Text));
                    Disable_btn();

                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // These two checks overlap when the shown number equals the row count minus
                    // one, and the second wins. With 10 rows, "9" ends with Next enabled and "10"
                    // with it disabled.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }

                    edit = 0;
                }
            }
            else this.Close();
        }
    }
}
