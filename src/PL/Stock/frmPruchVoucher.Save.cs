/*
 * Saves a purchase voucher and turns it into account entries. btnSave_Click checks the license,
 * the document name and serial-number clashes, and can collect a cash payment through a payment
 * dialog into the shared fields cashPay, CashRet, CashDes, CashAccID and CashPay. call_save then
 * runs save on the UI thread behind a modal loading dialog. save writes the header and seventeen
 * numbered account slots, then one detail row per grid line, runs check_error, and lets
 * save_cont_acc fill the slots with amounts. Only when the side entry balances and the shared
 * error flag stays 0 is the header rewritten and post() called, after which the form reloads the
 * record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using System.ComponentModel;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        //====================-save cont acc-=====================================
        private void save_cont_acc()
        {
            // Fills the account slots that save created, by passing slot numbers as strings to
            // update_Pruch_acc: "1" for the purchase, "2" for the discount, "3" to "7" for the
            // taxes, "8" to "12" for tax counter-entries, "13" for the R discount and "14" to "16"
            // for payments. Each amount goes in one of two positions, and a negative value is
            // negated and moved to the other position. The method reads the shared payment fields
            // set in btnSave_Click, so it depends on that handler having run first.
            string OtherPurchasAccID = "";
            // OtherPurchasAccID stays empty unless the lookup returns exactly one row. With zero
            // rows or several rows, the slot 1 and slot 15 entries get an empty account.
            if (prd.getOtherPurchasAccID(txtSalesID.Text, txtDoc.Text).Rows.Count == 1)
                OtherPurchasAccID = prd.getOtherPurchasAccID(txtSalesID.Text, txtDoc.Text).Rows[0][0].ToString();
            string txtCashID1 = "";
            string txtAccID1 = "";
            string Detles = "";
            string Detles1 = "";
            // With no voucher info, each side's description is its own caption followed by the
            // document number. Otherwise both sides use the voucher info unchanged.
            if (txtVoucherInfo.Text == string.Empty)
            {
                Detles   = txtDetles.Text + " " + txtDoc.Text;
                Detles1  = txtDetles1.Text + " " + txtDoc.Text;
            }
            else
            {
                Detles  = txtVoucherInfo.Text;
                Detles1 = txtVoucherInfo.Text;
            }
            //debit
            if (CashRet == string.Empty) CashRet = "0";
            //credit
            if (CashRet == string.Empty) CashRet = "0";
            if (CashDes == string.Empty) CashDes = "0";
            // txtCashID1 is the counter account for the purchase, discount and tax entries. It is
            // the cash account only when the pay way is not on account and the payment dialog was
            // not used. In every other case it is the supplier account.
            if (chkVeiwPayMoth.Checked == false)
            {
                if (cmbPayWay.Text != "على الحساب")
                    txtCashID1 = txtCashID.Text;
                else
                    txtCashID1 = txtAccID.Text;
            }

            if (chkVeiwPayMoth.Checked == true)
                txtCashID1 = txtAccID.Text;


            // With TaxTotal set, the purchase amount leaves the tax out, so a total of 115 with 15
            // tax posts 100 in slot 1. The tax then reaches the counter account through slots 8 to
            // 12.
            if (TaxTotal == true) 
                txtAccID1 = (Convert.ToDecimal(txtGenTotal.Text) - Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            else
                txtAccID1 = txtGenTotal.Text;
            //============[0.00]=================
            txtAccID1 = String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", txtAccID1);

            // These labels are defaulted so the arithmetic below can parse them.
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";
            if (lblRDescount.Text == string.Empty) lblRDescount.Text = "0";

            // The net discount is the total discount minus the R discount minus the cash discount,
            // for example 50 - 10 - 5 = 35. The pattern below takes its decimals from column 18 of
            // Point_DT, so with "00" the result becomes "35.00".
            string NetDescount = (Convert.ToDouble(lblDescountTotal.Text) - Convert.ToDouble(lblRDescount.Text) - Convert.ToDouble(CashDes)).ToString();

            //============[0.00]=================
            NetDescount = String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(NetDescount));

            // The R discount side gets the cash discount added to it, for example 10 + 5 = 15,
            // formatted the same way.
            string NetRDescount = (Convert.ToDouble(lblRDescount.Text) + Convert.ToDouble(CashDes)).ToString();


            //============[0.00]=================
            NetRDescount = String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(NetRDescount));



            //نستورد المشتريات

            if (Convert.ToDouble(NetDescount) != 0)
            {
                // Slot 1 carries the purchase amount in the third position on the counter account,
                // against OtherPurchasAccID. The matching UpdateAccCrnPurchas call stores the
                // currency and rate for the same slot number.
                acc.update_Pruch_acc(txtCashID1, "0", txtAccID1, txtDoc.Text, dtpDate.Value, Detles1, txtLastIntID.Text, "1", OtherPurchasAccID);
                acc.UpdateAccCrnPurchas("0", txtAccID1, btnCrn.Text, txtCrnEq.Text, txtLastIntID.Text, "1");
                // Per-item postings reuse the same description and counter account as slot 1.
                prd.PostSpecPrdAccPurchas(txtSalesID.Text, txtDoc.Text, Detles1, txtCashID1);

                // A positive net discount goes in the third position on the discount account. A
                // negative one is negated into the second position, so -20 is passed as "20".
                if (Convert.ToDouble(NetDescount) > 0)
                    acc.update_Pruch_acc(txtDescounID.Text, "0", NetDescount, txtDoc.Text, dtpDate.Value, txtDetles2.Text + " " + txtDoc.Text, txtLastIntID.Text, "2", txtCashID1);

                if (Convert.ToDouble(NetDescount) < 0)
                    acc.update_Pruch_acc(txtDescounID.Text, (-Convert.ToDouble(NetDescount)).ToString(), "0", txtDoc.Text, dtpDate.Value, txtDetles2.Text + " " + txtDoc.Text, txtLastIntID.Text, "2", txtCashID1);

                // When the pay way is not on account and no payment dialog was used, slots 14 and
                // 15 put the purchase amount on the supplier account in opposite positions. One
                // entry is against the cash account and the other against OtherPurchasAccID, and
                // each gets a currency record.
                if (cmbPayWay.Text != "على الحساب" && chkVeiwPayMoth.Checked == false)
                {
                    acc.update_Pruch_acc(txtAccID.Text, txtAccID1, "0", txtDoc.Text, dtpDate.Value, Detles, txtLastIntID.Text, "14", txtCashID.Text);
                    acc.UpdateAccCrnPurchas(txtAccID1, "0", btnCrn.Text, txtCrnEq.Text, txtLastIntID.Text, "14");
                    acc.update_Pruch_acc(txtAccID.Text, "0", txtAccID1, txtDoc.Text, dtpDate.Value, Detles, txtLastIntID.Text, "15", OtherPurchasAccID);
                    acc.UpdateAccCrnPurchas(txtAccID1, "0", btnCrn.Text, txtCrnEq.Text, txtLastIntID.Text, "15");
                }
                //دفعات الفواتير
                if ((cmbPayWay.Text == "على الحساب" && chkVeiwPayMoth.Checked == true || Convert.ToDecimal(cashPay) >= Convert.ToDecimal(txtGenTotal.Text)) && Convert.ToDecimal(cashPay) > 0)
                {
                    // This block runs when the paid amount is positive and either the pay way is
                    // on account with the dialog used, or the paid amount covers the total; &&
                    // binds before ||. Slot 14 puts cashPay plus CashRet on the dialog's cash
                    // account, so 100 paid with 20 returned posts 120. The currency comes from the
                    // CashPay dialog.
                    acc.update_Pruch_acc(CashAccID, "0", (Convert.ToDouble(cashPay) + Convert.ToDouble(CashRet)).ToString(), txtDoc.Text, dtpDate.Value, "دفعة فاتورة " + txtDoc.Text, txtLastIntID.Text, "14", txtAccID.Text);
                    acc.UpdateAccCrnPurchas("0", (Convert.ToDouble(cashPay) + Convert.ToDouble(CashRet)).ToString(), CashPay.btnCrn.Text, CashPay.CrnEq, txtLastIntID.Text, "14");
                    // Slot 15 puts cashPay alone on the supplier side, against the dialog's cash
                    // account.
                    acc.update_Pruch_acc(txtAccID.Text, cashPay, "0", txtDoc.Text, dtpDate.Value, "دفعة فاتورة " + txtDoc.Text, txtLastIntID.Text, "15", CashAccID);
                    acc.UpdateAccCrnPurchas((Convert.ToDouble(cashPay) + Convert.ToDouble(CashRet)).ToString(), "0", CashPay.btnCrn.Text, CashPay.CrnEq, txtLastIntID.Text, "15");
                    //RETURN
                    if (Convert.ToDouble(CashRet) > 0)
                    {
                        // A positive CashRet also gets a slot 16 entry in the second position on
                        // the cash account, offset against the supplier.
                        acc.update_Pruch_acc(CashAccID, CashRet, "0", txtDoc.Text, dtpDate.Value, "دفعة فاتورة " + txtDoc.Text, txtLastIntID.Text, "16", txtAccID.Text);
                        acc.UpdateAccCrnPurchas(CashRet, "0", CashPay.btnCrn.Text, CashPay.CrnEq, txtLastIntID.Text, "20");

                    }
                }
                //==============================================
            }

            // With a zero net discount the postings match the branch above, except that no slot 2
            // discount entry is written.
            if (Convert.ToDouble(NetDescount) == 0)
            {
                acc.update_Pruch_acc(txtCashID1, "0", txtAccID1, txtDoc.Text, dtpDate.Value, Detles1, txtLastIntID.Text, "1", OtherPurchasAccID);
                acc.UpdateAccCrnPurchas("0", txtAccID1, btnCrn.Text, txtCrnEq.Text, txtLastIntID.Text, "1");

                prd.PostSpecPrdAccPurchas(txtSalesID.Text, txtDoc.Text, Detles1, txtCashID1);

                if (cmbPayWay.Text != "على الحساب" && chkVeiwPayMoth.Checked == false)
                {
                    acc.update_Pruch_acc(txtAccID.Text, txtAccID1, "0", txtDoc.Text, dtpDate.Value, Detles, txtLastIntID.Text, "14", txtCashID.Text);
                    acc.UpdateAccCrnPurchas(txtAccID1, "0", btnCrn.Text, txtCrnEq.Text, txtLastIntID.Text, "14");
                    acc.update_Pruch_acc(txtAccID.Text, "0", txtAccID1, txtDoc.Text, dtpDate.Value, Detles, txtLastIntID.Text, "15", OtherPurchasAccID);
                    acc.UpdateAccCrnPurchas(txtAccID1, "0", btnCrn.Text, txtCrnEq.Text, txtLastIntID.Text, "15");
                }
                //دفعات الفواتير
                if ((cmbPayWay.Text == "على الحساب" && chkVeiwPayMoth.Checked == true || Convert.ToDecimal(cashPay) >= Convert.ToDecimal(txtGenTotal.Text)) && Convert.ToDecimal(cashPay) > 0)
                {
                    acc.update_Pruch_acc(CashAccID, "0", (Convert.ToDouble(cashPay) + Convert.ToDouble(CashRet)).ToString(), txtDoc.Text, dtpDate.Value, "دفعة فاتورة " + txtDoc.Text, txtLastIntID.Text, "14", txtAccID.Text);
                    acc.UpdateAccCrnPurchas("0", (Convert.ToDouble(cashPay) + Convert.ToDouble(CashRet)).ToString(), CashPay.btnCrn.Text, CashPay.CrnEq, txtLastIntID.Text, "14");
                    acc.update_Pruch_acc(txtAccID.Text, cashPay, "0", txtDoc.Text, dtpDate.Value, "دفعة فاتورة " + txtDoc.Text, txtLastIntID.Text, "15", CashAccID);
                    acc.UpdateAccCrnPurchas((Convert.ToDouble(cashPay) + Convert.ToDouble(CashRet)).ToString(), "0", CashPay.btnCrn.Text, CashPay.CrnEq, txtLastIntID.Text, "15");
                    //RETURN
                    if (Convert.ToDouble(CashRet) > 0)
                    {
                        acc.update_Pruch_acc(CashAccID, CashRet, "0", txtDoc.Text, dtpDate.Value, "دفعة فاتورة " + txtDoc.Text, txtLastIntID.Text, "16", txtAccID.Text);
                        acc.UpdateAccCrnPurchas(CashRet, "0", CashPay.btnCrn.Text, CashPay.CrnEq, txtLastIntID.Text, "20");
                    }
                }


            }

            // Slot 13 carries the R discount on txtRDescounID with the same sign handling as the
            // discount. A zero value writes nothing.
            if (Convert.ToDouble(NetRDescount) != 0)
            {
                if (Convert.ToDouble(NetRDescount) > 0)
                    acc.update_Pruch_acc(txtRDescounID.Text, "0", NetRDescount, txtDoc.Text, dtpDate.Value, txtDetles3.Text + " " + txtDoc.Text, txtLastIntID.Text, "13", txtCashID1);

                if (Convert.ToDouble(NetRDescount) < 0)
                    acc.update_Pruch_acc(txtRDescounID.Text, (Convert.ToDouble(NetRDescount) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, txtDetles3.Text + " " + txtDoc.Text, txtLastIntID.Text, "13", txtCashID1);
            }




            if (Convert.ToDouble(lblTax1Value.Text) > 0)
            {

                acc.update_Pruch_acc(taxID1, lblTax1Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", txtCashID1);
            }

            if (Convert.ToDouble(lblTax1Value.Text) < 0)
            {
                acc.update_Pruch_acc(taxID1, "0", (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "3", txtCashID1);
            }

            if (Convert.ToDouble(lblTax2Value.Text) > 0)
            {
                acc.update_Pruch_acc(taxID2, lblTax2Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", txtCashID1);
            }

            if (Convert.ToDouble(lblTax2Value.Text) < 0)
            {
                acc.update_Pruch_acc(taxID2, "0", (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "4", txtCashID1);
            }

            if (Convert.ToDouble(lblTax3Value.Text) > 0)
            {
                acc.update_Pruch_acc(taxID3, lblTax3Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", txtCashID1);
            }

            if (Convert.ToDouble(lblTax3Value.Text) < 0)
            {
                acc.update_Pruch_acc(taxID3, "0", (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "5", txtCashID1);
            }

            if (Convert.ToDouble(lblTax4Value.Text) > 0)
            {
                acc.update_Pruch_acc(taxID4, lblTax4Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", txtCashID1);
            }

            if (Convert.ToDouble(lblTax4Value.Text) < 0)
            {
                acc.update_Pruch_acc(taxID4, "0", (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "6", txtCashID1);
            }

            if (Convert.ToDouble(lblTax5Value.Text) > 0)
            {
                acc.update_Pruch_acc(taxID5, lblTax5Value.Text, "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", txtCashID1);
            }

            if (Convert.ToDouble(lblTax5Value.Text) < 0)
            {
                acc.update_Pruch_acc(taxID5, "0", (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "7", txtCashID1);
            }
            //اذا كائنت الضريبة خارج التسبيق
            if (TaxTotal == true)
            {
                //1111
                if (Convert.ToDouble(lblTax1Value.Text) > 0)
                {
                    // These entries run only when TaxTotal is set, because slot 1 then excluded
                    // the tax. Each tax is mirrored on the counter account in the opposite
                    // position, in slots 8 to 12, against its tax account.
                    acc.update_Pruch_acc(txtCashID1, "0", lblTax1Value.Text, txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1);
                }

                if (Convert.ToDouble(lblTax1Value.Text) < 0)
                {
                    acc.update_Pruch_acc(txtCashID1, (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax1Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "8", taxID1);
                }
                //2222

                if (Convert.ToDouble(lblTax2Value.Text) > 0)
                {
                    acc.update_Pruch_acc(txtCashID1, "0", lblTax2Value.Text, txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2);
                }

                if (Convert.ToDouble(lblTax2Value.Text) < 0)
                {
                    acc.update_Pruch_acc(txtCashID1, (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax2Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "9", taxID2);
                }
                //333

                if (Convert.ToDouble(lblTax3Value.Text) > 0)
                {
                    acc.update_Pruch_acc(txtCashID1, "0", lblTax3Value.Text, txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3);
                }

                if (Convert.ToDouble(lblTax3Value.Text) < 0)
                {
                    acc.update_Pruch_acc(txtCashID1, (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax3Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "10", taxID3);
                }
                //444
                if (Convert.ToDouble(lblTax4Value.Text) > 0)
                {
                    acc.update_Pruch_acc(txtCashID1, "0", lblTax4Value.Text, txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4);
                }

                if (Convert.ToDouble(lblTax4Value.Text) < 0)
                {
                    acc.update_Pruch_acc(txtCashID1, (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax4Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "11", taxID4);
                }
                //55555

                if (Convert.ToDouble(lblTax5Value.Text) > 0)
                {
                    acc.update_Pruch_acc(txtCashID1, "0", lblTax5Value.Text, txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5);
                }

                if (Convert.ToDouble(lblTax5Value.Text) < 0)
                {
                    acc.update_Pruch_acc(txtCashID1, (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(), "0", txtDoc.Text, dtpDate.Value, lblTax5Name.Text + " " + txtDoc.Text, txtLastIntID.Text, "12", taxID5);
                }
            }

        }
        //=============================================
        private void check_error()
        {
            // Each failed check shows its own dialog and sets the shared error flag to 1. Nothing
            // here returns early or resets the flag, which is why save clears error before saving
            // and reads it afterwards.
            if (txtAccID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المورد غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // One message covers a missing cash, sales, discount or R discount account.
            if (((txtCashID.Text == string.Empty) || (txtSalesID.Text == string.Empty)) || ((txtDescounID.Text == string.Empty) || (txtRDescounID.Text == string.Empty)))
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // The loop stops one short of Rows.Count and leaves out the last row, which in a
            // DataGridView that lets users add rows is the blank entry row. A row is flagged when
            // cell 1 has an item but cell 8 has no value, and the message numbers rows from 1.
            for (int num = 0; num < (DGV_voucher.Rows.Count - 1); num++)
            {
                if ((DGV_voucher.Rows[num].Cells[8].FormattedValue.ToString() == string.Empty) && (DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString() != string.Empty))
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (num + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows one modal notice for each row that str.ComparePrice returns for the document,
        /// built from columns 1, 4, 2 and 3 of that row. Black text on the button face colour sets
        /// it apart from the red error dialogs. No rows means nothing is shown.
        /// </summary>
        private void comparePrice()
        {
            DataTable dt = new DataTable();
            dt = str.ComparePrice(txtDoc.Text);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text =
                    "تنبيه : تم ملاحظة  زيادة في السعر في المادة " + dt.Rows[i][1].ToString() + " حيث تم تسجيل سعر وقدره " +
                    dt.Rows[i][4].ToString() + " في تاريخ " + dt.Rows[i][2].ToString() + " في المستند " + dt.Rows[i][3].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        //==================================================save
        private void save()
        {
            // The header is written first with "1" in its fourth-from-end-of-accounts argument.
            // Then come the slots, the details, the checks, the amounts and the side entry. The
            // header is rewritten with "0" and posted only when all of these pass. JournalNo stays
            // empty when no journal row exists and is later handed to CalCardValidate.
            string JournalNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                JournalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            //******************************************
            string AccTax_no = "";
            string ItemStor = "";
            // The supplier's tax number, or empty when none is found, is stored on every account
            // slot.
            if (gen.get_Acc_Tax_no(txtAccID.Text).Rows.Count > 0)
                AccTax_no = gen.get_Acc_Tax_no(txtAccID.Text).Rows[0][0].ToString();

            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";

            //******************************************
            if (cmbPayWay.Text == string.Empty) cmbPayWay.Text = "على الحساب";
            //******************************************
            string JVEntIntIno = "";
            int select = 0;
            // error is reset here because check_error and the detail loop below only ever set it
            // to 1.
            error = 0;

            // An existing op number for this document is reused; otherwise the first value from
            // get_last_op is taken.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                JVEntIntIno = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                JVEntIntIno = set1.get_last_op().Rows[0][0].ToString();


            //take crn Eq and paymantAcc
            acc.update_pruch_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text,
                                   txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text,
                                   "1", lblDescountTotal.Text,
                                   chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked,
                                   lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text,
                                   lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin,
                                   TaxZeroAmt.ToString(), cashPay, CashRet, CashDes, btnCrn.Text, txtCrnEq.Text);
            //============================

            acc.delete_ent_for_update(string.Concat(new object[] { txtDoc.Text }));

            // Seventeen calls create slots "0" to "16", the same numbers save_cont_acc later
            // passes to update_Pruch_acc. They run after delete_ent_for_update, so whatever that
            // call removes for the document is gone before the new slots are written.
            for (int num2 = 0; num2 < 17; num2++)
                acc.add_Pruch_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text,
                                  txtLastIntID.Text, num2.ToString(), JVEntIntIno, txtBookNo.Text, AccTax_no,
                                  txtSno.Text);

            // The maximum equals the loop's iteration count, and each pass sets the value to i +
            // 1, so the bar is full after the last row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();


            //==========================

            for (int i = 0; i < (DGV_voucher.Rows.Count - 1); i++)
            {
                try
                {
                    // Cell 18 holds a per-row store. When it is blank, the header store on btnStor
                    // is used instead.
                    ItemStor = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                    if (ItemStor == string.Empty)
                        ItemStor = btnStor.Text;

                    // Rows with no item in cell 1 are not saved, but they still advance the
                    // progress bar.
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    {

                        acc.add_pruch_deteles(DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[Unit].FormattedValue.ToString(),
                                                  ItemStor,
                                                  DGV_voucher.Rows[(i)].Cells[Qty1].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[Qty2].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[Qty3].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[Price1].FormattedValue.ToString(),
                                                  txtBookNo.Text,
                                                  DGV_voucher.Rows[(i)].Cells[Rak].FormattedValue.ToString(),
                                                  dtpDate.Value, JVEntIntIno, txtEntNo.Text,
                                                  txtLastIntID.Text, txtDoc.Text,
                                                  DGV_voucher.Rows[(i)].Cells[Remarks].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[DelyNo].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[DelyDate].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[CasrPrj].FormattedValue.ToString(),
                                                  txtAccID.Text,
                                                  DGV_voucher.Rows[(i)].Cells[TaxFaxtor].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[TaxAmount1].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[NetWTax1].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[RowDescount1].FormattedValue.ToString(),
                                                  Item_orgin,
                                                  DGV_voucher.Rows[(i)].Cells[19].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[20].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[21].FormattedValue.ToString(),
                                                  DGV_voucher.Rows[(i)].Cells[22].FormattedValue.ToString()
                                                  );
                    }


                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }

                catch
                {

                    // On the first failing row, the row number is shown and the user is asked
                    // whether to keep being warned. Any answer other than 1 sets select, which
                    // silences later row messages in this save. Every failing row, warned or not,
                    // marks the header and entries as not posted, turns the label yellow and sets
                    // error, and the loop then continues.
                    if (select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                        {
                            select = 1;
                        }

                    }

                    acc.post_pruch_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;

                }
            }
            ///////////////////////////

            call_balance();
            // check_error runs before save_cont_acc so the flag is settled before the amounts are
            // posted. save_cont_acc still runs when error is already 1.
            check_error();
            save_cont_acc();


            saveSideEntry();
            chkErrorInSideEntry();




            // Closing the loading form ends the ShowDialog call in call_save.
            frmLoading1.get_loading.Close();

            // An unbalanced side entry only produces a message. Posting and the reload are both
            // skipped.
            if (Convert.ToDouble(txtBalance.Text) != 0)
            {
                frmOK.get_Ok.lblText.Text = "قيد المصاريف الاضافية غير متوازن";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();


            }
            else
            {
                // If the user abandons the cost centre prompt, or CalCardValidate returns true,
                // save stops here, after the slots and details were already written.
                if (gen.getCostNameInVocher("Purchase", txtBookNo.Text, txtCostCenterID, txtCostCenterName))
                    return;

                gen.AppltCostCenterToTansAction(txtCostCenterID.Text, txtDoc.Text);
                if (gen.CalCardValidate(txtDoc.Text, JournalNo))
                    return;

                // Any recorded error stops save here. The header keeps the "1" written at the
                // start, and neither post() nor the reload runs.
                if (error == 1)
                    return;

                // A zero or negative total skips the header rewrite and post(), but the reload
                // below still runs.
                if (error != 1 && Convert.ToDecimal(txtGenTotal.Text) > 0)
                {
                    acc.update_pruch_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text,
                                   txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text,
                                   "0", lblDescountTotal.Text,
                                   chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked,
                                   lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text,
                                   lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin,
                                   TaxZeroAmt.ToString(), cashPay, CashRet, CashDes, btnCrn.Text, txtCrnEq.Text);
                    post();
                }

                gen.UpdateCostSedeEntry(txtDoc.Text, chkDescEffect.Checked, rdbDescEffectValue.Checked);

                // The book's voucher list is reloaded, and position is derived from the 1-based
                // txtPosition before the header and details are read back.
                dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();

                if (acc.get_last_pruch_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                edit = 0;
                read();
                Disable_btn();
                //============================
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // At the first record, Back and First are disabled, which overrides the enabling
                // above.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                //======================
            }

        }
        //==============================================================
        public void call_save()
        {

            // DoWork runs on a pool thread but immediately invokes save onto the UI thread. The UI
            // thread is then inside the loading form's ShowDialog, whose message loop executes the
            // invoked call. save closing the loading form, or the catch in worker_DoWork doing so,
            // returns control to the next line here.
            BackgroundWorker bgWorker = null;
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(worker_DoWork);
            bgWorker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
           
            //poInv
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل" && brunchInv)
            {
                // Printing is offered only when owner setting column 14 is true, the voucher shows
                // the posted status, and brunchInv is set.
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        /// <summary>
        /// Invoke blocks the worker thread until save finishes. An exception is shown as a message
        /// after the loading form is closed, so call_save can leave ShowDialog.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {


            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    frmLoading1.get_loading.Update();
                    save();
                }
                catch (Exception ex)
                {
                    if (frmLoading1.get_loading.Visible)
                        frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

            }));


        }
        //***********************************************
        private void btnSave_Click(object sender, EventArgs e)
        {
            //****************[deffult]*****************
            if (Item_orgin == string.Empty) Item_orgin = "1";
            //for balance [deffult]
            call_balance();

            // Each gate below returns early after a dialog: a closed operation date, a license
            // without the stock feature during a trial, or a blank document name.
            DonglePermmision dongel = new DonglePermmision();

            //============check fo Close OP=================
            if (dongel.chk_OP_Count(dtpDate.Value))
                return;

            //===========================================
            if (dongel.Stock() == false && dongel.trial() == true)
            {

                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            //==================================
            DataTable dt1 = new DataTable();
            // Every other invoice with the same special number gets a warning naming its invoice
            // number and supplier. These warnings do not stop the save.
            dt1 = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "purch");

            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + dt1.Rows[i][0].ToString() + " للمورد " + dt1.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }

           
            //=============================
            if (chkVeiwPayMoth.Checked == true && brunchInv)
            {
                // A fresh frmCashPay is built on each save with the current total, cash account
                // and currency. save_cont_acc later reads its currency fields through the CashPay
                // field.
                CashDes = "0";
                call_balance();
                CashPay = new frmCashPay();

                CashPay.lblTotal.Text = txtGenTotal.Text;
                CashPay.txtTotal.Text = txtGenTotal.Text;
                CashPay.Vocher = "Purchase";
                CashPay.Book = txtBookNo.Text;
                CashPay.AccID = txtCashID.Text;
                CashPay.lblCash.Text = txtCashName.Text;
                CashPay.CrnEq = txtCrnEq.Text;
                CashPay.CrnName = btnCrn.Text;
                //===============================

                CashPay.ShowDialog();
                // Closing the payment dialog with select 0 cancels the whole save.
                if (CashPay.select == 0)
                    return;
                //*************************************
                //*************************************
                //*************************************
                cashPay = CashPay.netTotal;
                CashAccID = CashPay.AccID;
                CashRet = CashPay.txtReturn.Text;
                //*************************************

                //**********************RDO بالمسبر*********************
                if (CashPay.chkAddDes.Checked)
                {
                    // The dialog's difference counts as a cash discount only when its add-discount
                    // box is ticked.
                    CashDes = CashPay.lblDifVal.Text;
                }
                else
                    CashDes = "0";
                //***********************************************
                if (Convert.ToDecimal(cashPay) + Convert.ToDecimal(CashDes) >= Convert.ToDecimal(txtGenTotal.Text))
                    cmbPayWay.Text = "نقداً";
                else
                    cmbPayWay.Text = "على الحساب";

                // The pay way chosen just above is cash when the paid amount plus the cash
                // discount reaches the total: 95 + 5 against 100 gives cash, and 90 + 5 gives on
                // account.
                call_balance();

            }
            else
                cashPay = "";


            // When the payment dialog was not used, cashPay is "" when call_save starts.
            call_save();



        }//End Save


    }
}
