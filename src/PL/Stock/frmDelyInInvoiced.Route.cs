/*
 * Moves ticked delivery-voucher rows from dataGridView2 into an existing sales invoice chosen in
 * frmRoutDely, rebuilds that invoice's journal entry and can post it. The Click handler checks the
 * user, the book, the invoice state and the customer match, copies voucher attachments on request,
 * writes one invoice line per matching row and marks each voucher line as invoiced. It then adds
 * this run's subtotal and taxes to the totals already stored on the invoice and applies an
 * optional rounding discount. Next it rewrites the invoice header, deletes the journal lines and
 * recreates 18 indexed slots, which it fills with customer, discount, cash, cost, stock and tax
 * amounts. Balances and the journal operation are refreshed before the final posting question, so
 * declining it, or failing a posting check, leaves a complete but unposted invoice.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.Properties;
#endregion


namespace ALTENIX.PL.Stock
{
    public partial class frmDelyInInvoiced : Form
    {
        /// <summary>
        /// Each failed check returns before anything is written. Writes begin only after the
        /// customer match passes and the attachment question is answered.
        /// </summary>
        private void btnRout_Click(object sender, EventArgs e)
        {
            // These are class members, not locals, so they are zeroed here to keep totals and
            // counters from an earlier click out of this run.
            Tax1Amt = Tax2Amt = Tax3Amt = Tax4Amt = Tax5Amt = 0;
            SubAmount = 0;
            Descount = 0;
            chk2 = 0;
            chk3 = 0;
            string c = "";
            DataTable dtSaTax = new DataTable();
            // Per-product tax flags, filtered by ProductCode for each routed row. Columns 0–4 are
            // read as the flags for taxes 1–5.
            dtSaTax = prd.get_prd_Tax_cheked();
            // The tt and aa values are per-tax sums. bb holds the last call_tax_row result for the
            // current row, and cc holds the row's cell 7 amount plus bb.
            double tt1 = 0, tt2 = 0, tt3 = 0, tt4 = 0, tt5 = 0, aa1 = 0, aa2 = 0, aa3 = 0, aa4 = 0, aa5 = 0, cc = 0, dd = 0;
            decimal bb = 0;
            // roundUnit is the rounding unit used as Base below. "0" or empty turns the rounding
            // discount off, and Descount then stays 0. The other settings prefix the journal line
            // descriptions.
            string roundUnit = set.get_sales_setting(BookNo).Rows[0][5].ToString();
            string btnSP = set.get_sales_setting(BookNo).Rows[0][3].ToString();
            string btnCG = set.get_sales_setting(BookNo).Rows[0][11].ToString();
            string btnSTK = set.get_sales_setting(BookNo).Rows[0][12].ToString();
            string btnDesc = set.get_sales_setting(BookNo).Rows[0][16].ToString();
            string btnCost = set.get_sales_setting(BookNo).Rows[0][18].ToString();
            string btnCG2 = set.get_sales_setting(BookNo).Rows[0][19].ToString();

            string factor1 = "", taxNo = "";
            frmRoutDely o = new frmRoutDely();
            DataTable dt = new DataTable();
            ALTENIX.BL.Gen gn = new BL.Gen();
            // Set only inside the posting block, where they are combined with the admin option to
            // allow or refuse posting on a back-dated or out-of-period invoice.
            bool early = false, outside = false;

            // Column 4 of the current user's row marks read-only access. Such a user is stopped
            // before any dialog opens or any data changes.
            if (Convert.ToBoolean(gn.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // Without a selected sales book there is no BookNo under which to look up the invoice
            // or write its lines.
            if (BookNo == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم يتم تحديد دفتر فواتير المبيع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // frmRoutDely collects the target invoice number in txtBookNo. Its select value equals
            // 1 only when the user confirms, and only then is the invoice looked up in the current
            // book.
            o.ShowDialog();
            if (o.select == 1)
                dt = acc.Rout_Dely_toSales(o.txtBookNo.Text, BookNo.ToString());

            if (o.select != 1)
                return;


            // An empty result means no invoice with that number exists in this book, so nothing is
            // routed.
            if (dt.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم أجد فاتورة برقم " + o.txtBookNo.Text;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Column 2 holds the invoice status. An invoice already marked as posted cannot
            // receive more lines.
            if (dt.Rows[0][2].ToString() == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "الفاتورة رقم " + o.txtBookNo.Text + " مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                // Counts ticked rows. Like every loop over dataGridView2 here, it stops before the
                // last grid row, and a checkbox counts only when its value prints as "True".
                for (int i = 0; i < dataGridView2.Rows.Count - 1; i++)
                {
                    if (dataGridView2.Rows[i].Cells[selCol].Value.ToString() == "True")
                        chk2 = chk2 + 1;
                }

                if (chk2 == 0)
                {

                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد أي بند من سندات التسليم";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                else
                {

                    // chk3 counts only ticked rows whose customer cell matches the invoice's
                    // customer in column 6. Ticked rows for other customers are not an error on
                    // their own; the routing loop below simply skips them.
                    for (int i = 0; i < dataGridView2.Rows.Count - 1; i++)
                    {
                        if (dataGridView2.Rows[i].Cells[selCol].Value.ToString() == "True" &&
                            dt.Rows[0][6].ToString() == dataGridView2.Rows[i].Cells[castID].Value.ToString())
                        {
                            chk3 = chk3 + 1;
                        }
                    }

                    if (chk3 == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "اختيار غير متوافق ما بين العميل وبنود السندات";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }

                    // The answer is kept in add_attach and applied to every routed row in the loop
                    // below.
                    frmTowBtn.get_TowBtn.lblText.Text = "اضافة مرفقات سندات التسليم الى فواتير المبيعات  ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                        add_attach = 1;
                    else
                        add_attach = 0;
                    // The subtotal starts from the amount already stored on the invoice and grows
                    // by each routed row's cell 7. For example, a stored 200 plus rows of 50 and
                    // 30 gives 280. An empty stored value leaves it at 0.
                    if (dt.Rows[0][7].ToString() != string.Empty)
                        SubAmount = Convert.ToDecimal(dt.Rows[0][7].ToString());
                    // An operation number already tied to this document is reused. Only when none
                    // exists does OP take the value from get_last_op.
                    if (set1.Chech_op_exist(dt.Rows[0][3].ToString()).Rows.Count != 0)
                        OP = set1.Chech_op_exist(dt.Rows[0][3].ToString()).Rows[0][0].ToString();
                    else
                        OP = set1.get_last_op().Rows[0][0].ToString();

                    // Read before the journal lines are deleted and rebuilt, and handed to
                    // updateJournalOP once they are rebuilt. If no row is found, c stays empty.
                    if (gn.getCurrentJournalVocherOP(dt.Rows[0][3].ToString()).Rows.Count > 0)
                        c = gn.getCurrentJournalVocherOP(dt.Rows[0][3].ToString()).Rows[0][0].ToString();


                    // start Update from Delivery vouchers  
                    for (int i = 0; i < dataGridView2.Rows.Count - 1; i++)
                    {


                        // Same filter as the chk3 count, so exactly the rows counted there are
                        // routed.
                        if (dataGridView2.Rows[i].Cells[selCol].Value.ToString() == "True" &&
                            dt.Rows[0][6].ToString() == dataGridView2.Rows[i].Cells[castID].Value.ToString())
                        {




                            // update invoice attatchments from vouchers - 
                            if (add_attach == 1)
                            {
                                // Each attachment of the voucher in cell 19 is copied to the
                                // invoice document unless get_doc_attach_FileName already finds a
                                // match by its first column, so the same attachment is not added
                                // twice. Each copy gets a fresh ID from get_attach_ID.
                                for (int doc_att = 0; doc_att < att.get_doc_attach(dataGridView2.Rows[i].Cells[19].Value.ToString()).Rows.Count; doc_att++)
                                {
                                    if (att.get_doc_attach_FileName(dt.Rows[0][3].ToString(), att.get_doc_attach(dataGridView2.Rows[i].Cells[19].Value.ToString()).Rows[doc_att][0].ToString()).Rows.Count == 0)
                                        Inv_Attach(dt.Rows[0][3].ToString(), att.get_doc_attach(dataGridView2.Rows[i].Cells[19].Value.ToString()).Rows[doc_att][1].ToString(), att.get_doc_attach(dataGridView2.Rows[i].Cells[19].Value.ToString()).Rows[doc_att][0].ToString(), att.get_attach_ID().Rows[0][0].ToString(), dt.Rows[0][5].ToString());
                                }

                            }
                            // update invoice from vouchers - 
                            bb = 0;
                            // bb was reset just above, so a row with no applicable tax does not
                            // inherit the previous row's value. Single quotes in the product code
                            // are doubled because DataTable.Select parses the filter as an
                            // expression with quoted string literals.
                            DataRow[] rowTax = dtSaTax.Select("ProductCode = '" + dataGridView2.Rows[i].Cells[0].FormattedValue.ToString().Replace("'", "''") + "'");


                            // Taxes are worked out only when both cell 7 and cell 3 hold values;
                            // otherwise bb stays 0.
                            if (dataGridView2.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && dataGridView2.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                            {
                                // A tax applies when its flag in the product row is false and that
                                // tax is enabled. For a product with flags false, true, true,
                                // true, true and tax1Enable set, only tax 1 is called, and bb is
                                // its result.
                                if (!Convert.ToBoolean(rowTax[0][0].ToString()) && tax1Enable == true)
                                {
                                    tt1 = tt1 + Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                                    aa1 = aa1 + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
                                    // call_tax_row gets the row amount, all five flags, cell 3,
                                    // the product code and the tax index. factor1 copies
                                    // taxFactor1 right after the call.
                                    bb = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(dd), Convert.ToBoolean(rowTax[0][0].ToString()), Convert.ToBoolean(rowTax[0][1].ToString()), Convert.ToBoolean(rowTax[0][2].ToString()), Convert.ToBoolean(rowTax[0][3].ToString()), Convert.ToBoolean(rowTax[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[i].Cells[0].FormattedValue.ToString(), 1);
                                    factor1 = taxFactor1;
                                }
                                // Taxes 2 to 5 follow the same pattern. Each later applicable tax
                                // overwrites bb and factor1, so the line keeps the values of the
                                // highest-numbered tax that applied.
                                if (!Convert.ToBoolean(rowTax[0][1].ToString()) && tax2Enable == true)
                                {
                                    tt2 = tt2 + Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                                    aa2 = aa2 + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
                                    bb = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(dd), Convert.ToBoolean(rowTax[0][0].ToString()), Convert.ToBoolean(rowTax[0][1].ToString()), Convert.ToBoolean(rowTax[0][2].ToString()), Convert.ToBoolean(rowTax[0][3].ToString()), Convert.ToBoolean(rowTax[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[i].Cells[0].FormattedValue.ToString(), 2);
                                    factor1 = taxFactor1;
                                }
                                if (!Convert.ToBoolean(rowTax[0][2].ToString()) && tax3Enable == true)
                                {
                                    tt3 = tt3 + Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                                    aa3 = aa3 + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
                                    bb = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(dd), Convert.ToBoolean(rowTax[0][0].ToString()), Convert.ToBoolean(rowTax[0][1].ToString()), Convert.ToBoolean(rowTax[0][2].ToString()), Convert.ToBoolean(rowTax[0][3].ToString()), Convert.ToBoolean(rowTax[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[i].Cells[0].FormattedValue.ToString(), 3);
                                    factor1 = taxFactor1;
                                }
                                if (!Convert.ToBoolean(rowTax[0][3].ToString()) && tax4Enable == true)
                                {
                                    tt4 = tt4 + Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                                    aa4 = aa4 + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
                                    bb = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(dd), Convert.ToBoolean(rowTax[0][0].ToString()), Convert.ToBoolean(rowTax[0][1].ToString()), Convert.ToBoolean(rowTax[0][2].ToString()), Convert.ToBoolean(rowTax[0][3].ToString()), Convert.ToBoolean(rowTax[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[i].Cells[0].FormattedValue.ToString(), 4);
                                    factor1 = taxFactor1;
                                }

                                if (!Convert.ToBoolean(rowTax[0][4].ToString()) && tax5Enable == true)
                                {
                                    tt5 = tt5 + Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                                    aa5 = aa5 + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
                                    bb = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(dd), Convert.ToBoolean(rowTax[0][0].ToString()), Convert.ToBoolean(rowTax[0][1].ToString()), Convert.ToBoolean(rowTax[0][2].ToString()), Convert.ToBoolean(rowTax[0][3].ToString()), Convert.ToBoolean(rowTax[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[i].Cells[0].FormattedValue.ToString(), 5);
                                    factor1 = taxFactor1;
                                }
                            }

                            // cc is the row amount plus bb. A cell 7 of 100 with a bb of 15 gives
                            // 115; a bb of 0 gives 100.
                            if (dataGridView2.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                            {
                                if (bb == 0)
                                    cc = Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());

                                else
                                    cc = Convert.ToDouble(bb) + Convert.ToDouble(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                            }



                            // Writes one invoice line from the grid row under the invoice's
                            // number, date, document, internal ID and customer, together with the
                            // factor, bb and cc worked out above.
                            acc.add_seles_deteles(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString(),
                               dataGridView2.Rows[i].Cells[2].FormattedValue.ToString(),
                               dataGridView2.Rows[i].Cells[14].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[3].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[4].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[5].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[6].FormattedValue.ToString(),
                            BookNo,
                            dataGridView2.Rows[i].Cells[15].FormattedValue.ToString(),
                            Convert.ToDateTime(dt.Rows[0][1].ToString()),
                            OP,
                            dt.Rows[0][0].ToString(),
                            dt.Rows[0][5].ToString(),
                            dt.Rows[0][3].ToString(),
                            dataGridView2.Rows[i].Cells[13].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[10].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[12].FormattedValue.ToString(),
                            dataGridView2.Rows[i].Cells[11].FormattedValue.ToString(),
                            dt.Rows[0][6].ToString(), factor1, bb.ToString(), cc.ToString(), "", dataGridView2.Rows[i].Cells[20].FormattedValue.ToString(),
                            "", "", "", "", "");

                            // Marks the voucher line in cell 18 with a note giving the sales
                            // invoice number and its date, along with the flag "1".
                            dely.invoice_dely(dataGridView2.Rows[i].Cells[18].FormattedValue.ToString(), "تم اصدار ف/مبيع رقم " + dt.Rows[0][0].ToString() + " في " + Convert.ToDateTime(dt.Rows[0][1].ToString()).ToShortDateString(), "1");
                            // Only non-empty amounts are added; an empty cell 7 adds nothing to
                            // the subtotal.
                            if (dataGridView2.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                                SubAmount = SubAmount + Convert.ToDecimal(dataGridView2.Rows[i].Cells[7].FormattedValue.ToString());
                        }
                    }

                    // end Update from Delivery vouchers 






                    lblTax1Value = Tax1Amt.ToString();
                    lblTax2Value = Tax2Amt.ToString();
                    lblTax3Value = Tax3Amt.ToString();
                    lblTax4Value = Tax4Amt.ToString();
                    lblTax5Value = Tax5Amt.ToString();

                    if (lblTax1Value == string.Empty)
                        lblTax1Value = "0";
                    if (lblTax2Value == string.Empty)
                        lblTax2Value = "0";
                    if (lblTax3Value == string.Empty)
                        lblTax3Value = "0";
                    if (lblTax4Value == string.Empty)
                        lblTax4Value = "0";
                    if (lblTax5Value == string.Empty)
                        lblTax5Value = "0";

                    // Sum of this run's five tax amounts, kept as a string.
                    lblTaxAmount = (Convert.ToDouble(lblTax1Value) + Convert.ToDouble(lblTax2Value) + Convert.ToDouble(lblTax3Value) + Convert.ToDouble(lblTax4Value) + Convert.ToDouble(lblTax5Value)).ToString();

                    if (lblTaxAmount == string.Empty)
                        lblTaxAmount = "0";


                    // Point_DT row 0, column 18 supplies the decimal-digits pattern. With "00" the
                    // format is #,0.00, so 1234.567 becomes "1,234.57" and is read back as
                    // 1234.57.
                    SubAmount = Convert.ToDecimal(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(SubAmount)));
                    lblTaxAmount = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount));

                    // Total is the subtotal plus column 15 plus this run's tax, and the discount
                    // is whatever lies above the last multiple of Base. With Base 5 and a Total of
                    // 103.75, Floor(20.75) is 20, so Descount1 is 103.75 − 100 = 3.75.
                    if (roundUnit != "0" && roundUnit != string.Empty)
                    {
                        double Base = Convert.ToDouble(roundUnit);
                        double Total = Convert.ToDouble(SubAmount) + Convert.ToDouble(dt.Rows[0][15].ToString()) + Convert.ToDouble(lblTaxAmount);
                        double Descount1 = Total - Math.Floor(Convert.ToDouble(Total) / Base) * Base;
                        Descount = Convert.ToDouble(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(Descount1)));
                    }

                    if (lblTaxAmount == string.Empty)
                        lblTaxAmount = "0";

                    // Net amount after the rounding discount. In the example, a subtotal of 90,
                    // tax of 13.75, column 15 of 0 and Descount of 3.75 give 100.
                    GenAmount = (Convert.ToDecimal(SubAmount) - Convert.ToDecimal(Descount) + Convert.ToDecimal(lblTaxAmount) + Convert.ToDecimal(dt.Rows[0][15].ToString())).ToString();
                    // From here on, GenAmount and lblTaxAmount are strings in the culture's
                    // default numeric format with group separators, and later Convert.ToDecimal
                    // calls parse them back.
                    GenAmount = String.Format("{0:n}", Convert.ToDecimal(GenAmount));
                    lblTaxAmount = String.Format("{0:n}", Convert.ToDecimal(lblTaxAmount));







                    string tax1Sum = "0", tax2Sum = "0", tax3Sum = "0", tax4Sum = "0", tax5Sum = "0", taxSum = "0";

                    // Each tax total is this run's amount for that tax plus the amount already
                    // stored on the invoice in columns 10–14. taxSum combines the overall tax with
                    // column 15. These values replace the stored totals in update_sales_no.
                    tax1Sum = (Convert.ToDouble(lblTax1Value) + Convert.ToDouble(dt.Rows[0][10].ToString())).ToString();
                    tax2Sum = (Convert.ToDouble(lblTax2Value) + Convert.ToDouble(dt.Rows[0][11].ToString())).ToString();
                    tax3Sum = (Convert.ToDouble(lblTax3Value) + Convert.ToDouble(dt.Rows[0][12].ToString())).ToString();
                    tax4Sum = (Convert.ToDouble(lblTax4Value) + Convert.ToDouble(dt.Rows[0][13].ToString())).ToString();
                    tax5Sum = (Convert.ToDouble(lblTax5Value) + Convert.ToDouble(dt.Rows[0][14].ToString())).ToString();
                    taxSum = (Convert.ToDouble(lblTaxAmount) + Convert.ToDouble(dt.Rows[0][15].ToString())).ToString();

                    // Rewrites the invoice header with the not-posted status, the on-account
                    // payment text, the tax checkbox states and the summed totals. Later checks on
                    // column 16 still read dt, which was loaded before this call.
                    acc.update_sales_no(dt.Rows[0][0].ToString(),
                                    Convert.ToDateTime(dt.Rows[0][1].ToString()),
                                     "",
                                     "غير مرحل",
                                     dt.Rows[0][3].ToString(),
                                     BookNo,
                                     "",
                                     "على الحساب",
                                     dt.Rows[0][6].ToString(),
                                     "0",
                                     Descount.ToString(),
                                     dt.Rows[0][9].ToString(),
                                     chkTax1.Checked,
                                     chkTax2.Checked,
                                     chkTax3.Checked,
                                     chkTax4.Checked,
                                     chkTax5.Checked,
                                     tax1Sum, tax2Sum, tax3Sum, tax4Sum, tax5Sum, taxSum,
                                     Descount.ToString(), "", "", "", "", "", "", "", "", "", "", "", "");





                    // Doc and LastIntID are class members, and every journal call below uses them.
                    Doc = dt.Rows[0][3].ToString();
                    LastIntID = dt.Rows[0][5].ToString();

                    // up is the invoice's customer ID from column 6. It is the account on the main
                    // line, the cash-settlement lines and the TaxTotal lines.
                    string up = dt.Rows[0][6].ToString();
                    string act = "";

                    // With TaxTotal set, act drops the tax and column 15 from GenAmount, because
                    // the TaxTotal block below posts the tax against up on separate lines.
                    // Example: a subtotal of 100, no discount, tax of 15 and column 15 of 5 give a
                    // GenAmount of 120 and an act of 100.
                    if (TaxTotal == true)
                    {
                        GenAmount = (Convert.ToDecimal(GenAmount) - Convert.ToDecimal(lblTaxAmount) - Convert.ToDecimal(dt.Rows[0][15].ToString())).ToString();
                        act = GenAmount.ToString();
                    }
                    else
                        act = GenAmount.ToString();



                    // Existing journal lines for the document are removed before new ones are
                    // built, so routing into the same invoice again does not stack duplicate
                    // lines.
                    acc.deleteSalesInvRout(Doc);
                    // taxNo stays empty when no tax-number row comes back for the customer.
                    if (gn.get_Acc_Tax_no(dt.Rows[0][6].ToString()).Rows.Count > 0)
                        taxNo = gn.get_Acc_Tax_no(dt.Rows[0][6].ToString()).Rows[0][0].ToString();

                    // Creates 18 placeholder lines indexed 0–17. The update_sales_acc calls below
                    // fill slots by passing one of these indexes after LastIntID, and any slot not
                    // filled stays as created here.
                    for (int i = 0; i < 18; i++)
                        acc.add_sales_acc(Doc, dtpDate.Value, EntNo, LastIntID, i.ToString(), OP, BookNo, taxNo, "");



                    string add = "";
                    // add is used only when exactly one row comes back; zero rows or several rows
                    // leave it empty.
                    if (prd.getOtherSalesAccID(txtSalesID.Text, Doc).Rows.Count == 1)
                        add = prd.getOtherSalesAccID(txtSalesID.Text, Doc).Rows[0][0].ToString();


                    // The two branches differ only in slot 13, which books the rounding discount
                    // to txtRDescounID. In both, slot 0 carries act to up and PostSpecPrdAccSales
                    // handles the product accounts.
                    if (Convert.ToDouble(Descount) > 0)
                    {
                        acc.update_sales_acc(up, act, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), btnSP + " " + Doc, LastIntID, "0", add, "", "");
                        prd.PostSpecPrdAccSales(txtSalesID.Text, Doc, btnCG + " " + Doc, up, "", "");
                        acc.update_sales_acc(txtRDescounID.Text, Descount.ToString(), "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), btnDesc + " " + Doc, LastIntID, "13", up, "", "");

                        // When the invoice's column 16 is not the on-account text, slots 14 and 15
                        // put act on opposite amount sides for up and for txtCashID.
                        if (dt.Rows[0][16].ToString() != "على الحساب")
                        {
                            acc.update_sales_acc(up, act, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), btnSP, LastIntID, "14", add, "", "");
                            acc.update_sales_acc(up, "0", act, Doc, Convert.ToDateTime(dt.Rows[0][1]), btnSP, LastIntID, "15", txtCashID.Text, "", "");
                        }
                    }

                    if (Convert.ToDouble(Descount) == 0)
                    {
                        acc.update_sales_acc(up, act, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), btnSP + " " + Doc, LastIntID, "0", add, "", "");
                        prd.PostSpecPrdAccSales(txtSalesID.Text, Doc, btnCG + " " + Doc, up, "", "");
                        if (dt.Rows[0][16].ToString() != "على الحساب")
                        {
                            acc.update_sales_acc(up, act, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), btnSP, LastIntID, "14", add, "", "");
                            acc.update_sales_acc(up, "0", act, Doc, Convert.ToDateTime(dt.Rows[0][1]), btnSP, LastIntID, "15", txtCashID.Text, "", "");
                        }
                    }


                    // update cost
                    if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
                    {
                        // Call_continue_jard is evaluated again at each use. Slots 16 and 17 put
                        // its value on opposite sides of txtCostID and txtStockID and are skipped
                        // when the value is not positive.
                        if (Call_continue_jard() > 0)
                        {
                            acc.update_sales_acc(txtCostID.Text, Call_continue_jard().ToString(), "0", Doc, dtpDate.Value, btnCost + " " + Doc, LastIntID, "16", txtStockID.Text, "", "");
                            acc.update_sales_acc(txtStockID.Text, "0", Call_continue_jard().ToString(), Doc, dtpDate.Value, btnCG2 + " " + Doc, LastIntID, "17", txtCostID.Text, "", "");
                        }
                    }



                    // TAX

                    if (Convert.ToDouble(tax1Sum) > 0)
                    {
                        // Slots 3–7 carry taxes 1–5 on the tax accounts, with up as the reference
                        // account. A positive sum goes in the third amount argument; a negative
                        // sum goes into the second as a positive value, so -12.5 is written as
                        // 12.5. A zero sum leaves the slot unfilled.
                        acc.update_sales_acc(taxID1, "0", tax1Sum, Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax1Name.Text + " " + Doc, LastIntID.ToString(), "3", up, "", "");


                    }
                    if (Convert.ToDouble(tax1Sum) < 0)
                    {
                        acc.update_sales_acc(taxID1, (Convert.ToDouble(tax1Sum) * -1).ToString(), "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax1Name.Text + " " + Doc, LastIntID.ToString(), "3", up, "", "");

                    }


                    // Taxes 2 to 5 repeat this in slots 4 to 7.
                    if (Convert.ToDouble(tax2Sum) > 0)
                    {
                        acc.update_sales_acc(taxID2, "0", tax2Sum, Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax2Name.Text + " " + Doc, LastIntID.ToString(), "4", up, "", "");


                    }

                    if (Convert.ToDouble(tax2Sum) < 0)
                    {
                        acc.update_sales_acc(taxID2, (Convert.ToDouble(tax2Sum) * -1).ToString(), "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax2Name.Text + " " + Doc, LastIntID.ToString(), "4", up, "", "");

                    }


                    if (Convert.ToDouble(tax3Sum) > 0)
                    {
                        acc.update_sales_acc(taxID3, "0", tax3Sum, Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax3Name.Text + " " + Doc, LastIntID.ToString(), "5", up, "", "");

                    }

                    if (Convert.ToDouble(tax3Sum) < 0)
                    {
                        acc.update_sales_acc(taxID3, (Convert.ToDouble(tax3Sum) * -1).ToString(), "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax3Name.Text + " " + Doc, LastIntID.ToString(), "5", up, "", "");

                    }

                    if (Convert.ToDouble(tax4Sum) > 0)
                    {
                        acc.update_sales_acc(taxID4, "0", tax4Sum, Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax4Name.Text + " " + Doc, LastIntID.ToString(), "6", up, "", "");

                    }
                    if (Convert.ToDouble(tax4Sum) < 0)
                    {
                        acc.update_sales_acc(taxID4, (Convert.ToDouble(tax4Sum) * -1).ToString(), "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax4Name.Text + " " + Doc, LastIntID.ToString(), "6", up, "", "");

                    }

                    if (Convert.ToDouble(tax5Sum) > 0)
                    {
                        acc.update_sales_acc(taxID5, "0", tax5Sum, Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax5Name.Text + " " + Doc, LastIntID.ToString(), "7", up, "", "");

                    }
                    if (Convert.ToDouble(tax5Sum) < 0)
                    {
                        acc.update_sales_acc(taxID5, (Convert.ToDouble(tax5Sum) * -1).ToString(), "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax5Name.Text + " " + Doc, LastIntID.ToString(), "7", up, "", "");

                    }


                    // Slots 8–12 are filled only with TaxTotal set. Each tax sum is mirrored onto
                    // up on the opposite side from its slot 3–7 line, which restores the tax that
                    // was removed from act.
                    if (TaxTotal == true)
                    {
                        if (Convert.ToDouble(tax1Sum) > 0)
                        {
                            acc.update_sales_acc(up, tax1Sum, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax1Name.Text + " " + Doc, LastIntID.ToString(), "8", taxID1, "", "");

                        }
                        if (Convert.ToDouble(tax1Sum) < 0)
                        {
                            acc.update_sales_acc(up, "0", (Convert.ToDouble(tax1Sum) * -1).ToString(), Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax1Name.Text + " " + Doc, LastIntID.ToString(), "8", taxID1, "", "");

                        }

                        if (Convert.ToDouble(tax2Sum) > 0)
                        {
                            acc.update_sales_acc(up, tax2Sum, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax2Name.Text + " " + Doc, LastIntID.ToString(), "9", taxID2, "", "");

                        }
                        if (Convert.ToDouble(tax2Sum) < 0)
                        {
                            acc.update_sales_acc(up, "0", (Convert.ToDouble(tax2Sum) * -1).ToString(), Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax2Name.Text + " " + Doc, LastIntID.ToString(), "9", taxID2, "", "");

                        }

                        if (Convert.ToDouble(tax3Sum) > 0)
                        {
                            acc.update_sales_acc(up, tax3Sum, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax3Name.Text + " " + Doc, LastIntID.ToString(), "10", taxID3, "", "");

                        }
                        if (Convert.ToDouble(tax3Sum) < 0)
                        {
                            acc.update_sales_acc(up, "0", (Convert.ToDouble(tax3Sum) * -1).ToString(), Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax3Name.Text + " " + Doc, LastIntID.ToString(), "10", taxID3, "", "");

                        }

                        if (Convert.ToDouble(tax4Sum) > 0)
                        {
                            acc.update_sales_acc(up, tax4Sum, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax4Name.Text + " " + Doc, LastIntID.ToString(), "11", taxID4, "", "");

                        }
                        if (Convert.ToDouble(tax4Sum) < 0)
                        {
                            acc.update_sales_acc(up, "0", (Convert.ToDouble(tax4Sum) * -1).ToString(), Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax4Name.Text + " " + Doc, LastIntID.ToString(), "11", taxID4, "", "");

                        }

                        if (Convert.ToDouble(tax5Sum) > 0)
                        {
                            acc.update_sales_acc(up, tax5Sum, "0", Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax5Name.Text + " " + Doc, LastIntID.ToString(), "12", taxID5, "", "");

                        }
                        if (Convert.ToDouble(tax5Sum) < 0)
                        {
                            acc.update_sales_acc(up, "0", (Convert.ToDouble(tax5Sum) * -1).ToString(), Doc, Convert.ToDateTime(dt.Rows[0][1]), lblTax5Name.Text + " " + Doc, LastIntID.ToString(), "12", taxID5, "", "");

                        }
                    }







                    // Runs btnReload's Click handler before the balance and journal-operation
                    // updates.
                    btnReload.PerformClick();

                    // The journal lines are rebuilt by now, so the balances and the journal
                    // operation are brought up to date whether or not the invoice is posted below.
                    gn.update_all_balance();
                    gn.updateJournalOP(dt.Rows[0][3].ToString(), c);
                    gn.UpadteDueDateDelevry(dt.Rows[0][3].ToString());

                    //Post it imediatly 




                    frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    // A select value of 1 means yes; any other answer leaves the invoice saved but
                    // not posted.
                    frmTowBtn.get_TowBtn.ShowDialog();

                    // A return inside this block skips the posting only.
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // Posting needs the cash, sales, discount and rounding-discount ID fields
                        // filled.
                        if (txtCashID.Text == string.Empty || txtSalesID.Text == string.Empty ||
                            txtDescounID.Text == string.Empty || txtRDescounID.Text == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }


                        // Cost and stock IDs are required only when continuous inventory is on.
                        if ((txtCostID.Text == string.Empty || txtStockID.Text == string.Empty) && Convert.ToBoolean(str.get_storSetting().Rows[0][10]) == true)
                        {
                            frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل الخاصة بحسابات الجرد المستمر";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }




                        // Today's date is passed through ToShortDateString and back, which drops
                        // the time, so an invoice dated today is not treated as back-dated.
                        if (Convert.ToDateTime(dt.Rows[0][1].ToString()) < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                        {
                            early = true;
                            frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟" + "\n" + "Insert Operation in A Previous Date";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                return;

                        }



                        // Row 0, columns 1 and 2 of get_co_name bound the financial period. A date
                        // before the first or after the second counts as outside.
                        if (Convert.ToDateTime(dt.Rows[0][1].ToString()) < Convert.ToDateTime(gn.get_co_name().Rows[0][1].ToString()) || Convert.ToDateTime(dt.Rows[0][1].ToString()) > Convert.ToDateTime(gn.get_co_name().Rows[0][2].ToString()))
                        {
                            outside = true;
                            frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟" + "\n" + "Date Outside Actual Financial Period , Are You Sure";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                return;
                        }

                        // admin node 
                        if (Convert.ToBoolean(gn.get_admin_option().Rows[0][1].ToString()) == false && (early == true || outside == true))
                        {
                            // Reached when the admin option in column 1 is false and either date
                            // warning was accepted. Confirming a warning alone does not allow the
                            // posting without that option.
                            frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق" + "\n" + "Security Error Unauthorized operation";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }

                        //Post it imediatly 
                        Cursor.Current = Cursors.WaitCursor;

                        // The invoice and its entry lines are both set to posted by document
                        // number, and no further check follows.
                        acc.post_sales_no(dt.Rows[0][3].ToString(), "مرحل");
                        acc.post_ent_deteles(dt.Rows[0][3].ToString(), "مرحل");
                    }
                    
                }
            }
        }
    }
}
