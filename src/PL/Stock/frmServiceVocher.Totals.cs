/*
 * Recalculates a service voucher's line values, taxes, discounts, rounding and balances from the
 * grid, and drives the save and optional print flow. call_balance walks the grid rows and writes
 * formatted value, tax and net cells. It also adds up a base and a quantity for each tax, then
 * fills the subtotal, tax, discount, grand total and balance labels. The tax check boxes and the
 * save button rerun it. btnSave_Click checks licence and document rules, can collect payment
 * through a cash dialog, recomputes, then calls call_save, which runs save on the UI thread behind
 * a modal loading form and may print afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using FastReport;
using BarcodeLib;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : Form
    {

        #region Function

        /// <summary>
        /// Starts the save on a background worker, then blocks on the modal loading form.
        /// ShowDialog returns only once that form is closed, so the print prompt below runs only
        /// after the loading form has gone away.
        /// </summary>
        public void call_save()
        {
            // The worker is local and only a DoWork handler is attached, so no completion or
            // progress handler reports back to this form.
            System.ComponentModel.BackgroundWorker m_oWorker;
            m_oWorker = new System.ComponentModel.BackgroundWorker();
            m_oWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);

            // Run the Async Operation
            m_oWorker.RunWorkerAsync();
            // ShowDialog throws if the form is already visible, so the shared loading instance is
            // hidden first and can be shown modally on every save.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();

            // Printing is offered only when column 14 of the first owner row parses as true and
            // the post label reads مرحل. Convert.ToBoolean throws on any text other than True or
            // False.
            if (System.Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                // Only a select value of 1 leads to callPrint, and PrintMode is set to print just
                // before the printer dialog opens.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, but Invoke marshals the whole body to the UI thread so
        /// save can touch form controls. The worker thread only waits for that call to finish.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                frmLoading1.get_loading.Update();
                // On failure the loading form is closed, which lets the ShowDialog in call_save
                // return, and the exception message is shown in red.
                try { save(); }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            });
        }
               
        void call_balance()
        {
            #region define Variable
            // Blank cash discount and paid amount become 0 so later Convert calls here and in
            // btnSave_Click can parse them.
            if (CashDes == string.Empty) CashDes = "0";
            if (cashPay == "") cashPay = "0";
            // taxDT supplies the per-product tax flags that the row loop looks up by ProductCode.
            taxDT = frmMain.get_main.taxDT;
            DataRow[] drTax;


            // The decimal accumulators feed the shown quantity, subtotal and discount figures. The
            // double Totlal1 to Totlal5 and Tax1QTY to Tax5QTY carry each tax's base and quantity
            // to cal_tax, and Totlal is the net of all rows.
            decimal QtyCount = 0;
            decimal PriceCount = 0;
            decimal RDescCount = 0;

            double Totlal1 = 0.0;
            double Totlal2 = 0.0;
            double Totlal3 = 0.0;
            double Totlal4 = 0.0;
            double Totlal5 = 0.0;
            double Totlal = 0.0;
            double TaxAmount = 0.0;
            double RowDescCount = 0.0;
            double Tax1QTY = 0.0;
            double Tax2QTY = 0.0;
            double Tax3QTY = 0.0;
            double Tax4QTY = 0.0;
            double Tax5QTY = 0.0;

            // Empty discount labels would make the Convert calls further down throw, so they start
            // at 0.
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";
            if (lblRDescount.Text == string.Empty) lblRDescount.Text = "0";
            if (lblDescountTotal.Text == string.Empty) lblDescountTotal.Text = "0";

            #endregion
            #region explor Coulmn in row Price عناصر العمود الخاص بالسعر
            // While editing, a value typed into column 4 of the current row is turned back into
            // column 3 by dividing by column 2. For example, 100 in column 4 with 4 in column 2
            // gives 25. A zero or non-numeric entry throws before column 3 is assigned, and the
            // empty catch leaves column 3 unchanged.
            if (edit == 1)
            {
                try
                {
                    chk_numiric(4);
                    if (DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty 
                        && DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty
                        &&  edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 4)
                    {
                        DGV_voucher.CurrentRow.Cells[3].Value = System.Convert.ToDecimal
                            (DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString())
                            /
                            System.Convert.ToDecimal
                            (DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString());

                        // The format string is built from the digits pattern in column 18 of the
                        // first Point_DT row. If that cell held 00, the pattern would be
                        // {0:#,0.00}, so 25 shows as 25.00 and 1234.5 as 1,234.50.
                        DGV_voucher.CurrentRow.Cells[3].Value =
                            System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                            System.Convert.ToDecimal
                            (DGV_voucher.CurrentRow.Cells[3].Value.ToString())));
                    }
                }
                catch
                {
                }
            }
            #endregion

            // Rows.Count - 1 keeps the last grid row out of every total. RowDescCount is reset for
            // each row because a row's taxable base subtracts only its own discount.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                RowDescCount = 0.0;



                #region Calcute Value && DescValue && QTY && TotalLocal && TOTALTax && Tax Factor  حساب الكمية والقيمة وبقية عناصرالجزء السفلي

                // Any parse failure in a row, such as a non-numeric cell or a missing tax product,
                // jumps to the catch, which names the row in an error message. The rest of that
                // row is skipped, but sums already added for it stay in the totals.
                try
                {
                    // The row discount is kept as a double for this row's taxable base and as a
                    // decimal running total for the discount labels. It is then rewritten in the
                    // display format.
                    if (DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString() != string.Empty)
                    {
                        RowDescCount = System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());//السطر الخاص بالخصم
                        RDescCount += System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[RowDescount1].FormattedValue.ToString());
                        DGV_voucher.Rows[i].Cells[RowDescount1].Value =
                           System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                           System.Convert.ToDecimal
                           (DGV_voucher.Rows[i].Cells[RowDescount1].Value.ToString())));
                    }

                    // Quantity counts only on rows with a product id. The line value below is
                    // quantity times price, for example 3 × 12.5 = 37.5. It is blanked when
                    // quantity, price or product is missing, which also keeps it out of
                    // PriceCount.
                    if (DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        QtyCount += System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());//حساب الكمية

                    //حساب السعر
                    if (DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[Price].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value =
                            (System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString())
                            * System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[Price].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[i].Cells[value].Value = "";

                    //حساب قيمة عمود السعر
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty)
                        PriceCount += System.Convert.ToDecimal(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString());

                    //تخزين المجموع
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[value].Value =
                            System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                            System.Convert.ToDecimal
                            (DGV_voucher.Rows[i].Cells[value].Value.ToString())));
                    #endregion
                    #region Deduct tax from Price

                    //تثبيت النتائج على القيمة وعلى الضريب وعلى الصنف
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[PrdID].FormattedValue.ToString() != string.Empty
                        && edit == 1)
                    {
                        // Tax cells are cleared first, so a row the first tax skips ends with
                        // blank cells and takes the untaxed branch of the net total. This block
                        // runs only for rows with a value and a product while editing. Otherwise
                        // the tax cells keep their earlier contents and are summed as they stand.
                        DGV_voucher.Rows[i].Cells[TaxAmount1].Value = "";
                        DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = "";
                        
                        // Column 12 holds the row's tax product code. Without one, the row's base
                        // of value minus its discount goes to call_tax_row; with one, taxDT
                        // decides whether the first tax applies.
                        if (tax1Enable) //الضريبة الاولى
                        {
                                if (DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString() == string.Empty)
                                {
                                    // Example: a value of 37.50 with a row discount of 2.50 adds
                                    // 35 to the first tax base and adds the row quantity to
                                    // Tax1QTY.
                                    Totlal1 += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount;
                                    Tax1QTY += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());
                                    DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(System.Convert.ToDouble
                                        (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount,
                                        System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()));

                                    DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                    DGV_voucher.Rows[i].Cells[TaxAmount1].Value =
                                        System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                        System.Convert.ToDecimal
                                   (DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                                }

                                else
                                {
                                    // Single quotes are doubled so the code stays inside the
                                    // DataTable.Select string literal. An unknown code gives an
                                    // empty array, drTax[0] throws, and the row catch reports it
                                    // as an input error.
                                    drTax = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString().Replace("'", "''") + "'");

                                    // The first tax is computed only when columns 0, 7 and 6 of
                                    // the matching tax row are all false; otherwise the row keeps
                                    // blank tax cells. call_tax_row1 receives the flags from
                                    // columns 0 to 4 together with the base and the quantity.
                                    if (!System.Convert.ToBoolean(drTax[0][0].ToString()) && tax1Enable
                                        && !System.Convert.ToBoolean(drTax[0][7].ToString()))
                                    {
                                        if (!System.Convert.ToBoolean(drTax[0][6].ToString()))
                                        {
                                            Totlal1 +=    System.Convert.ToDouble
                                            (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount; 

                                            Tax1QTY += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());

                                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row1(System.Convert.ToDouble
                                                (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount
                                                ,System.Convert.ToBoolean(drTax[0][0].ToString())
                                                 ,System.Convert.ToBoolean(drTax[0][1].ToString())
                                                 ,System.Convert.ToBoolean(drTax[0][2].ToString())
                                                 ,System.Convert.ToBoolean(drTax[0][3].ToString())
                                                 ,System.Convert.ToBoolean(drTax[0][4].ToString())
                                                 ,System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()));

                                            // The factor cell is filled together with the tax
                                            // cell, and a filled factor is what sends the row to
                                            // the taxed branch of the net total.
                                            DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                            DGV_voucher.Rows[i].Cells[TaxAmount1].Value =
                                            System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                            System.Convert.ToDecimal
                                            (DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                                        
                                        }
                                    }
                                }
                        }


                        
                        

                        // Taxes two to five each add the same base and quantity to their own
                        // accumulators, without consulting the product flags from column 12. Each
                        // writes its call_tax_row result into the same TaxAmount1 cell and sets
                        // the factor cell to taxFactor1. When several taxes are enabled, the cell
                        // keeps the result of the last enabled one.
                        if (tax2Enable)
                        {
                                Totlal2 += System.Convert.ToDouble
                                (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount;

                                Tax2QTY += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(System.Convert.ToDouble
                                    (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount,
                                    System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()));

                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value =
                                    System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                    System.Convert.ToDecimal
                               (DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (tax3Enable)
                        {
                                Totlal3 += System.Convert.ToDouble
                                (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount;

                                Tax3QTY += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(System.Convert.ToDouble
                                    (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount,
                                    System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()));

                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value =
                                    System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                    System.Convert.ToDecimal
                               (DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (tax4Enable)
                        {
                                Totlal4 += System.Convert.ToDouble
                                (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount;

                                Tax4QTY += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(System.Convert.ToDouble
                                    (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount,
                                    System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()));

                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value =
                                    System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                    System.Convert.ToDecimal
                               (DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        if (tax5Enable)
                        {
                                Totlal5 += System.Convert.ToDouble
                                (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount;

                                Tax5QTY += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString());
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value = call_tax_row(System.Convert.ToDouble
                                    (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount,
                                    System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[Qty].FormattedValue.ToString()));

                                DGV_voucher.Rows[i].Cells[TaxFaxtor].Value = taxFactor1;
                                DGV_voucher.Rows[i].Cells[TaxAmount1].Value =
                                    System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                    System.Convert.ToDecimal
                               (DGV_voucher.Rows[i].Cells[TaxAmount1].Value.ToString())));
                        }
                        

                    }
                    #endregion
                    #region Net Total including TOTAL
                    // A row with tax and factor adds value plus tax minus discount to Totlal and
                    // to its net cell, for example 37.50 + 5.25 - 2.50 = 40.25. A row with a value
                    // but no factor adds value minus discount. A row with no value adds nothing.
                    if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() != string.Empty)
                    {
                        Totlal += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString())
                            + System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString())
                            - RowDescCount;

                                DGV_voucher.Rows[i].Cells[NetWTax1].Value =
                                    System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString())
                                    + System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString())
                                    - RowDescCount;
                    }
                    else
                        if (DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.Rows[i].Cells[TaxFaxtor].FormattedValue.ToString() == string.Empty)
                        {
                            Totlal += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString()) - RowDescCount;
                            DGV_voucher.Rows[i].Cells[NetWTax1].Value = System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[value].FormattedValue.ToString())
                                    - RowDescCount;
                        }
                    // The net cell is reformatted only when it is filled, because
                    // Convert.ToDecimal on blank text throws and would land in the row catch.
                    if (DGV_voucher.Rows[i].Cells[NetWTax1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[NetWTax1].Value =
                            System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                            System.Convert.ToDecimal
                            (DGV_voucher.Rows[i].Cells[NetWTax1].Value.ToString())));
                    #endregion
                    #region TaxAmount

                    //الضريبة الكلية
                    if (DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString() != string.Empty)
                    {
                        TaxAmount += System.Convert.ToDouble(DGV_voucher.Rows[i].Cells[TaxAmount1].FormattedValue.ToString());
                    }
                    #endregion
                }
                catch
                {
                    // i + 1 turns the zero-based index into the row number the user sees. The loop
                    // then moves on to the next row, so each bad row raises its own message on
                    // every recalculation.
                    frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

            }

            //Fix column proporty بعض خوصصيات السطر
            if (edit == 1)
            auto_size_col(DGV_voucher, 0);


            #region Other value

            // Quantity uses the digits pattern in column 19, and money values use the one in
            // column 18. The results stay in the amt fields; only amt1 and amt2 are shown here, in
            // the quantity label and the subtotal box.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", QtyCount);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", PriceCount);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Totlal);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", lblTaxAmount.Text);
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", RDescCount);

            txtSubTotal.Text = amt2;
            lblQtyCount.Text = amt1;
            #endregion
            #region Call Function Tax
            if (edit == 1)
            {
            // cal_tax receives each tax's accumulated base and quantity from the row loop.
            cal_tax (Totlal1,Totlal2,Totlal3,Totlal4,Totlal5
                ,Tax1QTY,Tax2QTY,Tax3QTY,Tax4QTY,Tax5QTY);
            }
            #endregion
            #region Cals  ضرايب
            // Blank tax labels become 0 so the sum below parses. This also covers the case where
            // edit is not 1 and cal_tax was not called.
            if (lblTax1Value.Text == string.Empty) lblTax1Value.Text = "0";
            if (lblTax2Value.Text == string.Empty) lblTax2Value.Text = "0";
            if (lblTax3Value.Text == string.Empty) lblTax3Value.Text = "0";
            if (lblTax4Value.Text == string.Empty) lblTax4Value.Text = "0";
            if (lblTax5Value.Text == string.Empty) lblTax5Value.Text = "0";

            // The total tax is the sum of the five tax labels, for example 5.25 + 0 + 0 + 0 + 1.75
            // = 7. Each label and the total are then reformatted with the column-18 pattern.
            lblTaxAmount.Text =
                (System.Convert.ToDouble(lblTax1Value.Text)
                + System.Convert.ToDouble(lblTax2Value.Text)
                + System.Convert.ToDouble(lblTax3Value.Text)
                + System.Convert.ToDouble(lblTax4Value.Text)
                + System.Convert.ToDouble(lblTax5Value.Text)).ToString();

            lblTax1Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblTax1Value.Text));
            lblTax2Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblTax2Value.Text));
            lblTax3Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblTax3Value.Text));
            lblTax4Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblTax4Value.Text));
            lblTax5Value.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblTax5Value.Text));
            lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblTaxAmount.Text));
    
            #endregion
            #region Cals Get Rdescount

            double dt1 = 0.0;
            double dt2 = 0.0;
            double x = 0.0;


            // With a rounding step in txtRound while editing, the rounding discount is the
            // remainder that brings subtotal plus tax minus row discounts down to a multiple of
            // the step. Example: subtotal 1,200, tax 40 and row discounts 2.50 give 1,237.50. With
            // step 5, floor(1237.5 / 5) = 247 and 247 × 5 = 1,235, so the rounding discount is
            // 2.50.
            if (txtRound.Text != "0" && txtRound.Text != string.Empty && edit == 1)
            {

                x = System.Convert.ToDouble(txtRound.Text);
                dt1 = System.Convert.ToDouble(txtSubTotal.Text) + System.Convert.ToDouble(lblTaxAmount.Text) - System.Convert.ToDouble(RDescCount);
                dt2 = dt1 - (System.Math.Floor(System.Convert.ToDouble(dt1) / x) * x);
                lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(dt2));

		// When that remainder differs from RDescValue, RDescValue is taken off before rounding and
		// added back afterwards. With 1,237.50, step 5 and RDescValue 3, the amount 1,234.50
		// rounds down to 1,230, leaving 4.50, and adding 3 gives 7.50. When the two are equal, the
		// first result stands.
		if (dt2 != RDescValue)
		{
		    x = System.Convert.ToDouble(txtRound.Text);
		    dt1 = (System.Convert.ToDouble(txtSubTotal.Text) + System.Convert.ToDouble(lblTaxAmount.Text) - System.Convert.ToDouble(RDescCount))-RDescValue;
		    dt2 = dt1 - (System.Math.Floor(System.Convert.ToDouble(dt1) / x) * x)+RDescValue;
		    lblRDescount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(dt2));
		}            
	
            }
            // An empty or zero step clears the rounding discount while editing. When edit is not
            // 1, the label keeps whatever it already held.
            if ((txtRound.Text == "0" || txtRound.Text == string.Empty) && edit == 1)
                lblRDescount.Text = "0";

            // The discount total adds the row discounts, the cash discount taken in the payment
            // dialog and the rounding discount. The formatted rounding label still parses because
            // group separators are accepted.
            lblDescountTotal.Text =
              (System.Convert.ToDecimal(RDescCount)
                + System.Convert.ToDecimal(CashDes) + System.Convert.ToDecimal(lblRDescount.Text)).ToString();

            #endregion
            #region Call Last Cals نتائج نهائية

            // The grand total is subtotal minus all discounts plus tax, for example 1,200 - 5 + 40
            // = 1,235. It is then shown in the culture's standard N format rather than the
            // column-18 pattern.
            txtGenTotal.Text =
                (System.Convert.ToDecimal(txtSubTotal.Text)
                - System.Convert.ToDecimal(lblDescountTotal.Text)
                + System.Convert.ToDecimal(lblTaxAmount.Text)).ToString();
            //حساب المجموع
		txtGenTotal.Text = string.Format("{0:n}", System.Convert.ToDecimal(txtGenTotal.Text));
            // A blank previous balance counts as 0 so the balance sum parses.
            if (lblLastBalance.Text == string.Empty) lblLastBalance.Text = "0";

            if (txtGenTotal.Text != string.Empty && lblLastBalance.Text != string.Empty)
            {
                // On account (على الحساب), or with no pay way chosen, the total is added to the
                // previous balance, for example 1,235 + 500 = 1,735. Paid in cash (نقداً), the new
                // balance equals the previous one. Any other text leaves the new balance label as
                // it was, apart from reformatting.
                if (cmbPayWay.Text == "على الحساب" || cmbPayWay.Text == "")
                    lblNewBalance.Text =
                    (System.Convert.ToDouble(txtGenTotal.Text) +
                    System.Convert.ToDouble(lblLastBalance.Text)).ToString();
                if (cmbPayWay.Text == "نقداً")
                    lblNewBalance.Text = lblLastBalance.Text;

                lblLastBalance.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblLastBalance.Text));
                lblNewBalance.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(lblNewBalance.Text));
            }
            if (lblLastBalance.Text == string.Empty) lblNewBalance.Text = txtGenTotal.Text;

            // lblGrandAmoun mirrors the formatted grand total.
            lblGrandAmoun.Text = txtGenTotal.Text;
            #endregion
        }

        #endregion

        /// <summary>
        /// Each tax check box reruns the whole calculation so the labels and row cells follow the
        /// new tax selection.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax2_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax3_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax4_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }
        private void chkTax5_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        /// <summary>
        /// Refreshes the totals, then checks licence limits and the document name and warns about
        /// reused special numbers. It can take payment through frmCashPay and finally saves through
        /// call_save. A true operation-count check or a cancelled payment dialog ends the click
        /// without saving.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty item origin defaults to 1 before the totals are computed.
            if (Item_orgin == string.Empty) Item_orgin = "1";
            call_balance();
            DonglePermmision DBL = new DonglePermmision();
            // A true result from chk_OP_Count for the voucher date ends the click here, with no
            // message from this method.
            if (DBL.chk_OP_Count(dtpDate.Value)) return;

            // The licence message appears only when Acc is false and trial is true, and in that
            // case nothing is saved.
            if (!DBL.Acc() && DBL.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    //Check الرقم الخاص
                    DataTable SnoUsedDT = new DataTable();
                    // Looks up service vouchers that already use this special number, passing the
                    // current internal id. Each match is shown with the invoice from column 0 and
                    // the customer from column 1, but the save still goes ahead.
                    SnoUsedDT = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text,"Service");
                    for (int i = 0; i < SnoUsedDT.Rows.Count; i++)
                    {
                        frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + SnoUsedDT.Rows[i][0].ToString() + " للعميل " + SnoUsedDT.Rows[i][1].ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                    }

                    // CashDes is reset and the totals recomputed first, so the payment dialog
                    // starts from a total without any earlier cash discount. Without this option,
                    // cashPay is blanked, which call_balance later reads as 0.
                    if (chkVeiwPayMoth.Checked)
                    {
                        CashDes = "0";
                        call_balance();
                        CashPay = new frmCashPay();
                        CashPay.lblTotal.Text = txtGenTotal.Text;
                        CashPay.txtTotal.Text = txtGenTotal.Text;
                        CashPay.Vocher = "ServiceVocher";
                        CashPay.Book = txtBookNo.Text;
                        CashPay.AccID = txtCashID.Text;
                        CashPay.lblCash.Text = txtCashName.Text;
                        CashPay.ShowDialog();
                        // A select value of 0 from the payment dialog ends the click without
                        // saving.
                        if (CashPay.select == 0) return;
                        cashPay = CashPay.netTotal;
                        CashAccID = CashPay.AccID;
                        CashRet = CashPay.txtReturn.Text;
                        // With the add-discount option, the dialog's difference becomes the cash
                        // discount that call_balance adds to the discount total.
                        if (CashPay.chkAddDes.Checked)
                        {
                            CashDes = CashPay.lblDifVal.Text;
                        }
                        else
                            CashDes = "0";

                        // If payment plus cash discount covers the total, the voucher is marked as
                        // cash; otherwise it is on account. For a total of 1,235, paying 1,230
                        // with a 5 discount gives cash. call_balance then runs again so the
                        // discount and the new balance follow that choice.
                        if (System.Convert.ToDecimal(cashPay) + System.Convert.ToDecimal(CashDes) >= System.Convert.ToDecimal(txtGenTotal.Text))
                            cmbPayWay.Text = "نقداً";
                        else
                            cmbPayWay.Text = "على الحساب";

                        call_balance();

                    }
                    else
                        cashPay = "";

                    // call_save is reached on every path past the checks above, including when
                    // special-number matches were reported.
                    call_save();


                }
        }
    }
}
