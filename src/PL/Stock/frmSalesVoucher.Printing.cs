/*
 * Prints or previews the sales invoice shown on the form, and also handles the attachment panel,
 * the rounding box and the form's start-up setup. The print buttons apply the same checks in
 * order: a frozen invoice, an unposted invoice when the admin option forbids it, and a reprint
 * when the admin option forbids it. Only then do they call callPrint. callPrint either prints
 * directly through PrintFastReport or starts a BackgroundWorker whose Print_DoWork marshals back
 * to the UI thread to run print() and, optionally, printAdditinalRpt. Fields shared across these
 * methods are PrintMode, printGroup, printed, summry, DefulPrinter and dt, the list of invoices in
 * the current book.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Media;
using System.Windows.Forms;
using BarcodeLib;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Stock;
using ALTENIX.PL.Voucher;
using ALTENIX.Properties;
using Microsoft.Office.Interop.Access;
using AccessApplication = Microsoft.Office.Interop.Access.Application;
using ComboBox = System.Windows.Forms.ComboBox;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewButtonColumn = System.Windows.Forms.DataGridViewButtonColumn;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using DataGridViewComboBoxCell = System.Windows.Forms.DataGridViewComboBoxCell;
using DataGridViewComboBoxColumn = System.Windows.Forms.DataGridViewComboBoxColumn;
using DataGridViewComboBoxEditingControl = System.Windows.Forms.DataGridViewComboBoxEditingControl;
using DataGridViewImageCell = System.Windows.Forms.DataGridViewImageCell;
using DataGridViewTextBoxCell = System.Windows.Forms.DataGridViewTextBoxCell;
using Form = System.Windows.Forms.Form;

#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm

        #region Methods

    {
        #region دوال الطباعة

        /// <summary>
        /// Builds the extra report: fills the Print table with one row per grid line, repeats the
        /// invoice header values on every row, then opens an Access report to print or preview. It
        /// reads state that callers set first: summry from Print_DoWork, PrintMode and printGroup
        /// from the button handlers, and Point_DT from load.
        /// </summary>
        private void printAdditinalRpt()
        {
            // Empty cash strings become "0" so the F43 and F44 report fields always get a number
            // rather than a blank.
            if (cashPay == string.Empty)
                cashPay = "0";
            if (CashRet == string.Empty)
                CashRet = "0";
            // Single-space defaults stay in place when no account is selected, so the three
            // account fields are never empty in the Print rows.
            var accTel = " ";
            var accTaxNo = " ";
            var accAdress = " ";
            var checkBalance = "";
            var afterCheckBalance = "";
            var totalInWords = "";

            var dtPrdEname = new DataTable();
            var prdEname = string.Empty;
            cashPay = string.Format("{0:#,0." + Point_DT.Rows[0][19] + "}", cashPay);
            var rptPath = btnSelectReport1.Text;

            if (txtAccID.Text != string.Empty)
            {
                // The customer lookup runs once per value and takes columns 0, 1 and 2 of its
                // first row; an account ID with no matching row throws here, outside any try.
                accTel = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                accTaxNo = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                accAdress = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }

            // The progress maximum is RowCount - 1 to match the insert loop below, which skips the
            // grid's last row; each insert advances the bar by one.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // The Access instance exists from here on, so every later exit has to close the
            // database and quit it; the failed-connection branch below does exactly that before
            // returning.
            var oApp = new AccessApplication();
            var repGen = new Gen();
            rptPath = btnSelectReport1.Text;
            try
            {
                // summry is expected to hold the account summary loaded just before printing;
                // columns 1 and 2 fill the two balance fields, and a missing or short table leaves
                // them empty.
                if (summry.Rows.Count > 0)
                {
                    checkBalance = summry.Rows[0][1].ToString();
                    afterCheckBalance = summry.Rows[0][2].ToString();
                }
            }
            catch
            {
            }

            // The same file path goes into the PIc2 field of every row whether or not an image
            // gets written, so the report finds the file only when a barcode was produced this
            // time.
            var path = AppDomain.CurrentDomain.BaseDirectory + @"\BarCode.png";

            string barcodeText;

            try
            {
                // The old image is deleted first; without this, an invoice whose barcode text is
                // not 12 characters would show the previous invoice's barcode.
                if (File.Exists(path))
                    File.Delete(path);
                barcodeText = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // Only text of exactly 12 characters is encoded. Any other length, or any
                // exception in the lookup or encoder, leaves no image file at the path.
                if (barcodeText.Length == 12)
                {
                    var bc = new Barcode();
                    bc.EncodedType = TYPE.CODE39;
                    bc.Height = 50;

                    bc.BackColor = Color.White;
                    bc.ForeColor = Color.Black;
                    bc.IncludeLabel = true;
                    bc.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    bc.AlternateLabel = barcodeText;
                    bc.LabelPosition = LabelPositions.BOTTOMCENTER;
                    // Encode returns the rendered CODE39 image with the label drawn at the bottom
                    // centre; it is saved over the path that was cleared above.
                    var img2 = bc.Encode(TYPE.CODE39, barcodeText);
                    img2.Save(AppDomain.CurrentDomain.BaseDirectory + @"\BarCode.png");
                }
            }
            catch
            {
            }

            // One currency entry is built from Gencurrency and used as the unit for the
            // amount-in-words conversion.
            var db = new DataAccessLayer1();
            var currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            ToWord ToWord;

            try
            {
                // The general total is spelled out in English or Arabic depending on chkEnglish;
                // text that does not parse as a decimal leaves totalInWords empty instead of
                // stopping the print.
                ToWord = new ToWord(System.Convert.ToDecimal(txtGenTotal.Text), currencies[0]);
                totalInWords = chkEnglish.Checked ? ToWord.ConvertToEnglish() : ToWord.ConvertToArabic();
            }
            catch
            {
            }

            repGen.add_owner_to_rep();

            try
            {
                // If the connection cannot open, Access is shut down and the method returns before
                // the Print table is touched, so no report is shown.
                db.open();
            }
            catch
            {
                oApp.CloseCurrentDatabase();
                oApp.Quit(AcQuitOption.acQuitSaveNone);
                oApp = null;
                return;
            }

            // The Print table is cleared first because the report reads the whole table; without
            // this, lines from an earlier invoice would appear alongside the current ones.
            db.ExecuteCommand("DELETE FROM Print");
            for (var i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                // When the product lookup returns no row, prdEname is empty.
                dtPrdEname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                // The reset is needed because prdEname is declared outside the loop; without it, a
                // product with no lookup row would inherit the previous line's name.
                prdEname = string.Empty;
                if (dtPrdEname.Rows.Count > 0)
                    prdEname = dtPrdEname.Rows[0][0].ToString();

                // Column mapping: F1 to F18 take grid cells 0 to 17, F19 to F38 take the header
                // values from account name through txtSno, F39 and F40 take cells 18 and 19, F41
                // to F44 take the balances and cash, PIc2 takes the barcode path and F45 takes the
                // product name. That is 46 columns and 46 values, so adding a field means changing
                // both lists in the same position.
                db.ExecuteCommand("INSERT INTO Print(" +
                                  "F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33,F34,F35,F36,F37,F38,F39,F40,F41,F42,F43,F44,PIc2,F45)" +
                                  "VALUES('" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[0].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[1].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[2].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[3].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[4].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[5].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[6].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[7].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[8].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[9].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[10].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[11].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[12].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[13].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[14].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[15].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[16].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[17].Value) + "','" +
                                  ToSqlText(txtAccName.Text) + "','" +
                                  ToSqlText(accTel) + "','" +
                                  ToSqlText(accTaxNo) + "','" +
                                  ToSqlText(accAdress) + "','" +
                                  ToSqlText(txtEntNo.Text) + "','" +
                                  ToSqlText(dtpDate.Text) + "','" +
                                  ToSqlText(txtSubTotal.Text) + "','" +
                                  ToSqlText(lblTaxAmount.Text) + "','" +
                                  ToSqlText(lblDescountTotal.Text) + "','" +
                                  ToSqlText(txtGenTotal.Text) + "','" +
                                  ToSqlText(totalInWords) + "','" +
                                  ToSqlText(cmbPayWay.Text) + "','" +
                                  ToSqlText(lblLastBalance.Text) + "','" +
                                  ToSqlText(lblNewBalance.Text) + "','" +
                                  ToSqlText(txtVoucherInfo.Text) + "','" +
                                  ToSqlText(txtBook.Text) + "','" +
                                  ToSqlText(txtRemarks.Text) + "','" +
                                  ToSqlText(txtrptFooter.Text) + "','" +
                                  ToSqlText(lblQtyCount.Text) + "','" +
                                  ToSqlText(txtSno.Text) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[18].Value) + "','" +
                                  ToSqlText(DGV_voucher.Rows[i].Cells[19].Value) + "','" +
                                  ToSqlText(checkBalance) + "','" +
                                  ToSqlText(afterCheckBalance) + "','" +
                                  ToSqlText(cashPay) + "','" +
                                  ToSqlText(CashRet) + "','" +
                                  ToSqlText(path) + "','" +
                                  ToSqlText(prdEname) + "'" +
                                  ")");

                // The counter is 1-based; for a grid of 5 rows, 4 lines are inserted and the bar
                // ends at 4 of 4.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }

            // The data connection is closed before Access opens the report database file.
            db.close();

            // In "print" mode the report is opened hidden and sent to the printer once per copy,
            // then Access quits. Any other PrintMode value opens a visible, maximised preview and
            // leaves Access running for the user.
            if (PrintMode == "print")
            {
                oApp.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                oApp.DoCmd.OpenReport(rptPath, AcView.acViewPreview, Type.Missing, Type.Missing,
                    AcWindowMode.acWindowNormal, Type.Missing);
                oApp.Visible = false;

                try
                {
                    // The copy count comes from the printer-selection dialog for a single print,
                    // or from the group-print dialog when printGroup is set. For example, "3"
                    // calls PrintOut three times and "0" prints nothing. Non-numeric text throws,
                    // the catch swallows it, and Access is still closed below.
                    if (!printGroup)
                    {
                        for (var i = 0;
                            i < System.Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                            i++)
                            oApp.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing,
                                Type.Missing, AcPrintQuality.acHigh,
                                Type.Missing, Type.Missing);
                    }

                    if (printGroup)
                    {
                        for (var i = 0;
                            i < System.Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                            i++)
                            oApp.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing,
                                Type.Missing, AcPrintQuality.acHigh,
                                Type.Missing, Type.Missing);
                    }
                }
                catch
                {
                }

                oApp.CloseCurrentDatabase();
                oApp.Quit(AcQuitOption.acQuitSaveNone);
                oApp = null;
            }
            else
            {
                oApp.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                oApp.Visible = true;
                oApp.DoCmd.OpenReport(rptPath, AcView.acViewPreview, Type.Missing, Type.Missing,
                    AcWindowMode.acWindowNormal, Type.Missing);
                oApp.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Null becomes an empty string, and each single quote is doubled so the value stays inside
        /// its quoted SQL literal; for example, O'Neil is written as O''Neil.
        /// </summary>
        private static string ToSqlText(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Chooses the print route from the first cell returned by getFastReportRpt, parsed as a
        /// boolean. False runs the worker route, which includes the optional additional report.
        /// True prints directly on the calling thread, with no additional report.
        /// </summary>
        public void callPrint()
        {
            if (!System.Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                var worker0 = new BackgroundWorker();
                worker0.DoWork += Print_DoWork;
                worker0.RunWorkerAsync();
                // ShowDialog throws on a form that is already visible, so the loading form is
                // hidden first. The modal loop also keeps the UI thread pumping messages, which
                // lets the worker's Invoke run; callPrint returns only after Print_DoWork closes
                // this form.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    // The summary is reloaded for the current account before printing. Any failure
                    // in these steps shows the cannot-open-reports message, leaves printed
                    // unchanged and does not mark the invoice as printed.
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                    gen.set_Vocher_printed("Sales", txtLastIntID.Text);
                    printed = true;
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Worker handler started by callPrint. It prints the main invoice and then, if requested,
        /// the additional report, and finally closes the loading dialog that callPrint is blocked
        /// on.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // Everything inside touches form controls, so it runs on the UI thread, the summary
            // query included.
            Invoke((MethodInvoker)delegate
            {
                try
                {
                    // Order matters: summary, then the main print, then marking the voucher as
                    // printed in storage, then the local printed flag. A failure at any step skips
                    // the rest, so a failed print is never recorded.
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    print();
                    gen.set_Vocher_printed("Sales", txtLastIntID.Text);
                    printed = true;
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                // The additional report still runs when the main print failed. When lblRptPrinter
                // names a printer, it becomes the system default for the report and is then set
                // back to DefulPrinter, which the button handlers captured earlier.
                try
                {
                    if (chkPrintAddiRpt.Checked)
                    {
                        if (lblRptPrinter.Text != string.Empty)
                            SetDefaultPrinter(lblRptPrinter.Text);
                        printAdditinalRpt();
                        if (lblRptPrinter.Text != string.Empty)
                            SetDefaultPrinter(DefulPrinter);
                    }
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر طباعة التقرير الاضافي";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                // Restores the default printer a second time, because an exception inside
                // printAdditinalRpt skips the restore within the try block above.
                if (chkPrintAddiRpt.Checked)
                {
                    if (lblRptPrinter.Text != string.Empty)
                        SetDefaultPrinter(DefulPrinter);
                }

                // Closing the loading form ends the modal ShowDialog in callPrint, which lets the
                // calling button handler continue.
                frmLoading1.get_loading.Close();
            });
        }

        /// <summary>
        /// Asks WMI for every Win32_Printer and returns the Name of the one whose Default flag is
        /// true. It returns an empty string if none is flagged, and the last match if several are.
        /// </summary>
        private string getDefultPrinter()
        {
            var dp = string.Empty;
            var query = new ObjectQuery("SELECT * FROM Win32_Printer");
            var searcher = new ManagementObjectSearcher(query);
            var printers = searcher.Get();
            if (printers != null && printers.Count > 0)
                foreach (var printer in printers)
                {
                    if ((bool)printer["Default"])
                        dp = printer["Name"].ToString();
                }

            return dp;
        }

        /// <summary>
        /// Single print: runs the three checks in order and shows only the first that fails. It
        /// prints only when the printer dialog returns select == 1, then reloads dt so navigation
        /// reflects the current book.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (!System.Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) &&
                     lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (printed && !System.Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else
            {
                // The current default printer is saved before printing so Print_DoWork can restore
                // it after switching to the additional report's printer.
                if (chkPrintAddiRpt.Checked)
                    DefulPrinter = getDefultPrinter();

                // printGroup false makes printAdditinalRpt take its copy count from the
                // printer-selection dialog rather than the group dialog.
                printGroup = false;
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();

                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                {
                    callPrint();
                    dt = acc.get_last_sales_no(System.Convert.ToInt32(txtBookNo.Text));
                }
            }
        }

        /// <summary>
        /// Preview uses the same checks as printing but shows no printer dialog. Any PrintMode
        /// other than "print", such as "prevew" here, makes printAdditinalRpt open a visible
        /// preview.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (!System.Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) &&
                     lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (printed && !System.Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else
            {
                PrintMode = "prevew";

                if (chkPrintAddiRpt.Checked)
                    DefulPrinter = getDefultPrinter();

                callPrint();
                dt = acc.get_last_sales_no(System.Convert.ToInt32(txtBookNo.Text));
            }
        }

        /// <summary>
        /// Group print: the user picks a range of invoice numbers, and the form moves to the first
        /// one and prints it and each following invoice. It does nothing when the book has no
        /// invoices.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            var f = false;
            if (dt.Rows.Count == 0)
                return;
            // Column 0 of the first and last rows of dt fills the range labels shown in the group
            // dialog.
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لفواتير المبيع";
            frmPrintAll.get_printAll.ShowDialog();
            if (frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // Finds the starting invoice by SalesNo and returns if the typed number is not in
                // the book. Column 31 of the matching row holds its 1-based position.
                var r = dt.Select("SalesNo = '" + frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (r.Length == 0)
                    return;
                txtPosition.Text = r[0][31].ToString();

                #region حالات المرور على الدفاتر

                try
                {
                    // Clamps the position and sets the navigation buttons. For example, with 10
                    // invoices, 0 becomes 1 with Back and First disabled, and 12 becomes 10 with
                    // Next and Last disabled. The zero-based position then loads the invoice
                    // header and lines; a parse failure is swallowed.
                    if (System.Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }

                    if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (System.Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    position = System.Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch
                {
                }

                #endregion

                // Unlike the single-print handlers, all three checks run independently here, so
                // several messages can appear, and any failure skips printing the first invoice
                // only.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    f = true;
                }

                if (!System.Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) &&
                    lblPost.Text == "غير مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    f = true;
                }

                if (printed && !System.Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    f = true;
                }

                if (!f)
                    callPrint();
                // The loop advances one invoice at a time through the Next button until the entry
                // number reaches txtTo or the last invoice. Each callPrint waits on the loading
                // dialog, so invoices print in sequence.
                while (System.Convert.ToInt32(txtEntNo.Text) < System.Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text)
                )
                {
                    // A disabled Next button means the last invoice has been reached, which stops
                    // the loop even if the typed end number is higher.
                    if (!btnNext.Enabled)
                        break;
                    btnNext.PerformClick();
                    // Inside the loop the checks are chained with else, so each skipped invoice
                    // shows at most one message and the loop moves on to the next.
                    if (lblPost.Text == "مجمّد")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else

                    if (!System.Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) &&
                        lblPost.Text == "غير مرحل")
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else

                    if (printed && !System.Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else

                        callPrint();
                }

                // dt is reloaded after the batch so the navigation list matches the book's current
                // invoices.
                dt = acc.get_last_sales_no(System.Convert.ToInt32(txtBookNo.Text));
            }
        }

        /// <summary>
        /// Opens the attachment dialog for this invoice under the "Sales" voucher type, unless the
        /// invoice is frozen. If the attachment panel is open and the dialog reports an appended
        /// file, the embedded navigator is refreshed to show it.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            else
            {
                var frmAddAttachToVoucher = new frmAddAttachToVoucher();
                frmAddAttachToVoucher.Doc = txtDoc.Text;
                frmAddAttachToVoucher.Voucher = "Sales";
                frmAddAttachToVoucher.VoucherID = txtLastIntID.Text;
                frmAddAttachToVoucher.ShowDialog();
                if (tabControl2.Visible)
                    if (frmAddAttachToVoucher.AttAppend)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
            }
        }

        #endregion

        /// <summary>
        /// Any text that does not parse as a decimal is cleared, for example "abc"; text like
        /// "0.25" is kept. set_optons runs in both cases.
        /// </summary>
        private void txtRound_Leave(object sender, EventArgs e)
        {
            decimal value;
            var IsNumericNumber = decimal.TryParse(txtRound.Text, out value);
            if (!IsNumericNumber) txtRound.Clear();
            set_optons();
        }

        /// <summary>
        /// Cancels every user-initiated row deletion in this grid.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Toggles the attachment panel. On show, it saves tabControl1's bounds, shrinks it to 60%
        /// width and moves it right by 40%. For example, width 1000 at x 10 becomes width 600 at x
        /// 410, and tabControl2 gets width 400. On hide, it restores the saved bounds.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                tabControl1.Size = new Size(Convert.ToInt32(tabW - tabW * 0.4), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);

                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);

                tabControl2.Visible = true;
                IsShow = true;

                // A form must have TopLevel off before it can be added to another control's
                // Controls collection; the navigator then fills tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);


                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                // The column widths are recalculated because the grid area changed size.
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Resources.Hide;

                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();


                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Resources.image_link;
            }
        }

        /// <summary>
        /// Prepares the form when it opens: permission-based controls, language labels, shared
        /// tables from the main form, the owner table that printAdditinalRpt reads, the sales book
        /// and the invoice position. It can close the form or return early with buttons disabled.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the current user's admin record decides whether the checked box can be
            // edited.
            if (!System.Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;
            if (Settings.Default.language == "en")
            {
                lblPostEn.Visible = true;
                cmbPayWayEn.Visible = true;
            }

            DefultCrn = crn.getDeffultCrn().Rows[0][0].ToString();
            btnCrn.Text = DefultCrn;
            // The cost and tax tables are taken from the main form rather than queried again.
            CostBySerialDT = frmMain.get_main.CostBySerialDT;
            taxDT = frmMain.get_main.taxDT;
            BringToFront();
            Focus();
            KeyPreview = true;

            Point_DT = gen.get_owner();

            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            // The book picker is considered only outside the simplified edition, and only for a
            // branch invoice or mode 1. The simplified edition fixes book, start number and labels
            // to "1".
            if (!gen.IsSimpyfiedEddition())
            {
                if (brunchInv || mode == 1)
                {
                    // Since && binds tighter than ||, the picker opens when the first book's name
                    // is empty, or when owner column 8 is "True" and this is a new, empty branch
                    // invoice (mode 0, blank document).
                    if (book.get_books("3").Rows[0][1].ToString() == string.Empty ||
                        set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty &&
                        brunchInv)
                    {
                        frmSalesBook.get_SalesBook.ShowDialog();
                        if (frmSalesBook.get_SalesBook.select == 1)
                        {
                            try
                            {
                                // Picker row columns: 0 is the book number, 1 is the name shown
                                // after the dash, and 2 is the start number.
                                if (Settings.Default.language == "ar")
                                    txtBook.Text = "دفتر :" + frmSalesBook.get_SalesBook.dataGridView1
                                                                 .CurrentRow.Cells[0].Value;
                                if (Settings.Default.language == "en")
                                    txtBook.Text = "Book :" + frmSalesBook.get_SalesBook.dataGridView1.CurrentRow.Cells[0]
                                                       .Value;

                                txtBook.Text += " - " +
                                                frmSalesBook.get_SalesBook.dataGridView1.CurrentRow.Cells[1]
                                                    .Value;
                                txtBookNo.Text = frmSalesBook.get_SalesBook.dataGridView1.CurrentRow.Cells[0].Value
                                    .ToString();
                                txtStartNo.Text = frmSalesBook.get_SalesBook.dataGridView1.CurrentRow.Cells[2].Value
                                    .ToString();
                                txtBookName.Text = frmSalesBook.get_SalesBook.dataGridView1.CurrentRow.Cells[0].Value
                                    .ToString();

                                btnNew.Enabled = true;
                                btnPrint.Enabled = true;
                                btnDuplicatVocher.Enabled = true;
                                btnAddAttach.Enabled = true;
                                get_last_pruch_deteles();
                                resize_dgv(DGV_voucher);
                                read_option();
                                read_col_option();
                            }
                            catch
                            {
                                frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                btnNew.Enabled = false;
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnPrint.Enabled = false;
                                btnDuplicatVocher.Enabled = false;
                                btnAddAttach.Enabled = false;
                                return;
                            }
                        }

                        // Cancelling the picker also disables the quotation import button and
                        // stops loading.
                        if (frmSalesBook.get_SalesBook.select == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            btnFromQutation.Enabled = false;
                            return;
                        }
                    }
                    else
                    {
                        // In mode 0 the first book returned by get_books("3") is used; otherwise
                        // the label is rebuilt from the book fields already on the form.
                        if (mode == 0)
                        {
                            if (Settings.Default.language == "ar")
                                txtBook.Text = "دفتر :" + book.get_books("3").Rows[0][0];
                            if (Settings.Default.language == "en")
                                txtBook.Text = "Book :" + book.get_books("3").Rows[0][0];

                            txtBook.Text += " - " +
                                            book.get_books("3").Rows[0][1];
                            txtBookNo.Text = book.get_books("3").Rows[0][0].ToString();
                            txtStartNo.Text = book.get_books("3").Rows[0][2].ToString();
                            txtBookName.Text = book.get_books("3").Rows[0][1].ToString();
                        }
                        else
                        {
                            if (Settings.Default.language == "ar")
                                txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                            if (Settings.Default.language == "en")
                                txtBook.Text = "Book :" + txtBookNo.Text + " - " + txtBookName.Text;
                        }

                        read_option();
                    }
                }
            }
            else
            {
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

            read_option();


            // The book's password check decides whether the form stays open; a false result closes
            // the form before any invoices are loaded.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Sales"))
            {
                Close();
            }
            else
            {
                dt = acc.get_last_sales_no(System.Convert.ToInt32(txtBookNo.Text));
                // A new form (mode 0) starts at the last invoice: with 7 invoices, position is 6
                // and the box shows 7. An empty book gives "0", which is shown as "1".
                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }

                if (txtPosition.Text == "0")
                    txtPosition.Text = "1";

                if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (System.Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // Opening from the customer tree starts a new invoice, and IsAddSec also fills in
                // that customer. The flag is then cleared so the next load behaves normally.
                if (IsAddFromCastTree)
                {
                    btnNew.PerformClick();
                    if (IsAddSec)
                    {
                        get_last_pruch_deteles();
                        txtAccID.Text = AccIDFromCastTree;
                        txtAccName.Text = AccNameFromCastTree;
                    }

                    IsAddFromCastTree = false;
                }
                else
                {
                    // With no invoices in the book, the record actions are disabled and loading
                    // stops before trying to read an invoice.
                    if (dt.Rows.Count > 0)
                    {
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
                        btnPrint.Enabled = true;
                        btnDuplicatVocher.Enabled = true;
                        btnExportToExel.Enabled = true;
                        btnAccStatment.Enabled = true;
                        btnAddAttach.Enabled = true;
                    }
                    else
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnExportToExel.Enabled = false;
                        btnAccStatment.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    get_last_pruch_no();
                    get_last_pruch_deteles();
                    resize_dgv(DGV_voucher);
                    read_col_option();
                }
            }
        }

        #endregion
    }
}
