/*
 * Handles the toolbar and field events of a receipt voucher form: leaving or closing with unsaved
 * edits, printing, deleting, attachments, reloading, jumping to the first or last voucher,
 * autocomplete setup and per-field checks. The integer en marks an edit in progress, and the exit,
 * close and reload paths check it before discarding work. position is the zero-based index into
 * the voucher table dt loaded for the book in txtBookNo, while txtPosition shows the same place
 * one-based. Navigation and delete update both, set the Back/First/Next/Last buttons from them,
 * and then call get_last_rec_not_no and get_last_rec_not_deteles to load the record. Printing
 * starts in btnPrint_Click, which sets printGroup and PrintMode. callPrint then either fills a
 * one-row Print table for an Access report or runs FastReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using ZedGraph;
using CompleteDateTimePicker;
using System.IO;
using Greensoft;




namespace ALTENIX.PL.Voucher
{
    public partial class frmRecNote : Form
    {
        /// <summary>
        /// Asks for confirmation only while en is 1. A Yes discards the edit by reloading the
        /// book's voucher list and restoring the navigation buttons, but the form stays open. A No
        /// changes nothing. With en at 0 the form simply closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Reloading dt gives the row count that the button checks below compare
                    // against.
                    dt = acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text));
                    btnEnable();

                        // txtPosition is one-based, so subtracting one gives the zero-based index
                        // used by the rest of the form.
                        position = System.Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // These two checks overlap when txtPosition equals Count - 1, and the second
                    // one wins. With 5 rows, txtPosition 5 leaves Next and Last disabled.
                    // txtPosition 4 disables them and then enables them again.
                    if (System.Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (System.Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;

                    }

                    // Clearing en ends edit mode, so a later exit or form close goes through
                    // without the prompt.
                    en = 0;
                }
            }
            else
                Close();
        }
        
        /// <summary>
        /// Although this runs as the worker's DoWork, the whole body is marshalled back to the UI
        /// thread with Invoke. The Access automation and the grid work in PrintStatement therefore
        /// run on the form's thread. When printGroup is set, the loading dialog opened by callPrint
        /// is closed here on both success and failure, which ends its modal wait.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
         
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    print_Rec();
                    if (printGroup)
                        frmLoading.get_frmLoading.Close();

                    // The account statement prints only after the voucher report, and only if the
                    // report step did not throw.
                    if(chkPrintStatement.Checked==true)
                        PrintStatement();
                    
                }
                catch
                {
                    // Any failure in the report or statement step lands here and shows the same
                    // red message.
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    if (printGroup)
                        frmLoading.get_frmLoading.Close();
                }
            }));
        }
        /// <summary>
        /// Chooses one of three paths. Printing is blocked when the admin option in column 2 is
        /// false and the voucher shows the unposted status. When the FastReport setting is false,
        /// the Access report runs through a background worker. Otherwise the account summary is
        /// loaded and FastReport runs directly.
        /// </summary>
        public void callPrint()
        {
            if ((System.Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) == false) && (lblPost.Text == "غير مرحل"))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (System.Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == false)
            {
                BackgroundWorker Print_BW = null;
                Print_BW = new BackgroundWorker();
                Print_BW.DoWork += new DoWorkEventHandler(Print_DoWork);
                // RunWorkerAsync returns at once. The ShowDialog below keeps a message loop
                // running, so the Invoke inside Print_DoWork can execute while the loading dialog
                // is up. Without printGroup no dialog is shown, and the print runs once the UI
                // thread is free.
                Print_BW.RunWorkerAsync();
                if (printGroup)
                    frmLoading.get_frmLoading.ShowDialog();
            }
            else
            {
                try
                {
                    // summry must be filled before PrintFastReport is called. An error in either
                    // step shows the report error message.
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                }
                catch
                {

                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. Example: it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Writes the current voucher into the one-row Print table of the report database, then
        /// opens the named Access report. It either prints the selected number of copies and quits
        /// Access, or shows a maximized preview that stays open. The Access instance is created
        /// before any check, so each early exit has to quit it.
        /// </summary>
        private void print_Rec()
        {
            string InWord = "";
            string rpName = "";
            Cursor.Current = Cursors.WaitCursor;
            string EngPayStatement = "";
            // EngPayStatement stays empty when the journal lookup returns no rows. The same query
            // runs a second time to read the value.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                EngPayStatement = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            Microsoft.Office.Interop.Access.Application AccessApp = new Microsoft.Office.Interop.Access.Application();
            Gen gn = new Gen();

            // With no report chosen on the selection button, the default report name is read from
            // the fifth row, second column, of the report table.
            if (btnSelectReport.Text == string.Empty)
                rpName = gn.get_report().Rows[4][1].ToString();
            else
                rpName = btnSelectReport.Text;






            // This image path is written to the print row whether or not a barcode image is
            // produced in this call.
            string barImage = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            string barCode;
            try
            {
                barCode = (gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString());
                // A barcode image is drawn only for a 12-character value, encoded as Code 39 with
                // the value shown as a label under the bars. Any other length, or any error in the
                // lookup or drawing, skips the image and printing continues.
                if (barCode.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png"))
                        System.IO.File.Delete("BarCode.png");
                    BarcodeLib.Barcode Barcode1 = new BarcodeLib.Barcode();
                    Barcode1.EncodedType = BarcodeLib.TYPE.CODE39;
                    Barcode1.Height = 50;
                    Barcode1.BackColor = Color.White;
                    Barcode1.ForeColor = Color.Black;
                    Barcode1.IncludeLabel = true;
                    Barcode1.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold);
                    Barcode1.AlternateLabel = barCode;
                    Barcode1.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    Image img = Barcode1.Encode(BarcodeLib.TYPE.CODE39, barCode);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }
            DataAccessLayer1 db = new DataAccessLayer1();
            List<CurrencyInfo> currList = new List<CurrencyInfo>();
            currList.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // The amount in words comes from OtherCrnTotal in the general currency, in Arabic
                // unless chkEnglish is checked. A conversion error leaves InWord empty.
                ToWord ToWord1 = new ToWord(System.Convert.ToDecimal(OtherCrnTotal), currList[0]);
                if (chkEnglish.Checked == false)
                    InWord = ToWord1.ConvertToArabic();
                else
                    InWord = ToWord1.ConvertToEnglish();
            }
            catch { }
            gn.add_owner_to_rep();
            
            // If the report database cannot be opened, Access is shut down without saving and
            // nothing is printed.
            try
            {
                db.open();
            }
            catch
            {
                AccessApp.CloseCurrentDatabase();
                AccessApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                AccessApp = null;
                return;
            }
            // Clearing the table first leaves exactly one row, so the report sees only the voucher
            // inserted next.
            db.ExecuteCommand("DELETE FROM Print");
            // The amount is formatted with the decimal-place pattern from column 18 of the owner
            // row. If that column holds "00", 1234.5 is written as "1,234.50". Every text value
            // passes through SqlText before it is placed between quotes.
            db.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,f7,f8,f9,PIc2,f10,f11,f12,f80)VALUES" +
                "('" + SqlText(txtRecNotNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(System.Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", System.Convert.ToDecimal(OtherCrnTotal)))) + "','" + SqlText(txtAccName.Text) + "','" + SqlText(InWord) + "'" +
                ",'" + SqlText(txtDeteles.Text) + "','" + SqlText(txtAccName1.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(barImage) + "','"+ SqlText(DescCrnTotal.ToString()) +"','"+ SqlText(lblLastBalance.Text)+"'"+
                ",'" + SqlText(lblNewBalance.Text) + "','" + SqlText(EngPayStatement) + "')");
            db.close();
            // PrintMode "print" sends copies to the printer; any other value opens a preview
            // instead.
            if (PrintMode == "print")
            {
                AccessApp.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                AccessApp.DoCmd.OpenReport(rpName, Microsoft.Office.Interop.Access.AcView.acViewPreview,
                    System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);
                AccessApp.Visible = false;
                try
                {
                    // The copy count comes from the single-print dialog for one voucher, and from
                    // the print-all dialog when printGroup is set. A non-numeric count or a
                    // printer error is swallowed, and Access is still closed below.
                    if (printGroup == false)
                    {
                        for (int i = 0; i < System.Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            AccessApp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll,
                                System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);
                    }
                    if (printGroup == true)
                    {
                        for (int i = 0; i < System.Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); i++)
                            AccessApp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll,
                                System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);

                    }

                }
                catch { }
                AccessApp.CloseCurrentDatabase();
                AccessApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                AccessApp = null;
            }
            else
            {
                AccessApp.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                AccessApp.DoCmd.OpenReport(rpName, Microsoft.Office.Interop.Access.AcView.acViewPreview,
                  System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);

                // In preview mode Access is left running and visible so the user can view the
                // report.
                AccessApp.Visible = true;
                AccessApp.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Prints the account's statement grid directly, adding a final totals row, a title
        /// spanning the earliest and latest dates found in the rows, and a closing balance line
        /// labelled debit or credit.
        /// </summary>
        private void PrintStatement()
        {
            decimal debit = 0;
            decimal credt = 0;
            decimal Balance = 0;
            string PrintTitel = "";
            string string1 = "";
            DataTable summary = new DataTable();

            summary = gen.getAccStatementPrint(txtAccID.Text);

            // The appended blank row becomes the totals row, and the summing loop stops just
            // before it.
            summary.Rows.Add();
            DgvStatement.DataSource = summary;

            // Blank debit or credit cells are skipped rather than parsed, so rows with only one
            // side filled still add up.
            for (int i = 0; i < DgvStatement.Rows.Count - 1; i++)
            {
                if (DgvStatement.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    debit = debit + System.Convert.ToDecimal(DgvStatement.Rows[i].Cells[1].FormattedValue.ToString());
                if (DgvStatement.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                    credt = credt + System.Convert.ToDecimal(DgvStatement.Rows[i].Cells[2].FormattedValue.ToString());
            }

            int lastIndex = DgvStatement.Rows.Count - 1;
            DgvStatement.Rows[lastIndex].Cells[1].Value = System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(debit)));
            DgvStatement.Rows[lastIndex].Cells[2].Value = System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(credt)));
            // The closing balance is taken from the running balance in the row just above the
            // totals row. Example: debits 100 and 50, credits 30, and a last running balance of
            // 120 give totals of 150 and 30 and the line "Debit  120.00" under a "00" pattern.
            if (DgvStatement.Rows[lastIndex - 1].Cells[3].Value.ToString() != string.Empty)
                Balance = System.Convert.ToDecimal(DgvStatement.Rows[lastIndex - 1].Cells[3].Value.ToString());
            DgvStatement.Rows[lastIndex].Cells[3].Value = System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(Balance)));


            // These far-off dates act as markers. If no row has a date in column 9 they stay
            // unchanged, and the range falls back to columns 1 and 2 of the company row.
            DateTime minDate = new DateTime(9999, 10, 10);
            DateTime maxDate = new DateTime(1000, 10, 10);
            DateTime defineMinDate = new DateTime(9999, 10, 10);
            DateTime defineMaxDate = new DateTime(1000, 10, 10);
            foreach (DataGridViewRow row in DgvStatement.Rows)
            {
                if (row.Cells[9].FormattedValue.ToString() != string.Empty)
                {
                    DateTime currentDate = System.Convert.ToDateTime(row.Cells[9].Value);
                    if (minDate > currentDate)
                    {
                        minDate = currentDate;
                    }
                    if (maxDate < currentDate)
                    {
                        maxDate = currentDate;
                    }

                }
            }
            if (minDate == defineMinDate)
            {
                minDate = System.Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString());
            }
            if (maxDate == defineMaxDate)
            {
                maxDate = System.Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString());
            }

            // The title names the account from the first row's column 0, in Arabic or English per
            // the language setting. Any other setting leaves the title empty.
            if (ALTENIX.Properties.Settings.Default.language == "ar")
                PrintTitel = "كشف حساب " + DgvStatement.Rows[0].Cells[0].FormattedValue.ToString() + " من تاريخ " + minDate.ToString("yyyy/MM/dd") + " لغاية " + maxDate.ToString("yyyy/MM/dd");
            if (ALTENIX.Properties.Settings.Default.language == "en")
                PrintTitel = "Account Statement " + DgvStatement.Rows[0].Cells[0].FormattedValue.ToString() + " from " + minDate.ToString("yyyy/MM/dd") + " to " + maxDate.ToString("yyyy/MM/dd");
            if (Balance > 0)
            {
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    string1 = "الرصيد مدين  " + System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(Balance)));
                if (ALTENIX.Properties.Settings.Default.language == "en")
                    string1 = "Debit  " + System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(Balance)));

            }
            // A negative balance is printed as a positive credit amount. A zero balance leaves
            // string1 empty, so only the title prints.
            if (Balance < 0)
            {
                Balance = Balance * -1;
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    string1 = "الرصيد دائن  " + System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(Balance)));
                if (ALTENIX.Properties.Settings.Default.language == "en")
                    string1 = "Credit  " + System.Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", System.Convert.ToDouble(Balance)));
            }

            // Columns 0, 8 and 9 are hidden so they do not appear in the printed grid; column 0
            // already appears in the title.
            DgvStatement.Columns[0].Visible = false;
            DgvStatement.Columns[8].Visible = false;
            DgvStatement.Columns[9].Visible = false;
            PrintDGV.DirectPrint(DgvStatement, PrintTitel + "\n" + string1, "AutoStatement", 1);
        }

        /// <summary>
        /// Frozen vouchers cannot be printed. Otherwise this is the single-voucher path: printGroup
        /// is false, PrintMode is "print", and printing runs only if the printer dialog returns 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                printGroup = false;
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                {
                    callPrint();
                }
            }
        }

        /// <summary>
        /// Each guard shows its message and stops the delete. The guards are, in order: the user
        /// command check, the read-only flag in column 4 of the user row, a reservation of the
        /// voucher by another device, deleting a checked voucher without the right in column 6, and
        /// frozen status. A posted voucher only gets a warning and can still be deleted after
        /// confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("3", 4))
            {
                return;
            }
            else
                if (System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
                {
                    frmOK.get_Ok.lblText.Text =
                        "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + 
                        "Security error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                else if (gen.ChkDocRes(txtLastRecNotID.Text, "RecNot").Rows.Count > 0)
                {
                    // The reservation query runs again to show the name of the device holding the
                    // voucher.
                    frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "RecNot").Rows[0][0].ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                else if ((System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) == false) && (chkChecked.Checked == true))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                else
                    if (lblPost.Text == "مجمّد")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (lblPost.Text == "مرحل")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                        }

                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف السند الحالي";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            // The document is flagged as deleted, the voucher and its entry lines
                            // are sent to the recycle tables, and both are reset to the unposted
                            // status.
                            gen.setDocDeleted(txtDoc.Text, true);
                            acc.sent_rec_not_no_to_recycle(txtDoc.Text);
                            acc.sent_ent_detles_to_recycle(txtDoc.Text);
                            acc.post_rec_not_no(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                            acc.post_ent_deteles(System.Convert.ToString(txtDoc.Text), "غير مرحل");



                            // The position steps back one so navigation lands on the previous
                            // voucher after the deleted one is removed, or on the new first
                            // voucher when the first one was deleted.
                            position--;
                            dt = acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text));
                            if (position < 0 && dt.Rows.Count > 0)
                                position = 0;

                            // Balances are recomputed after the voucher's entries have been moved
                            // out.
                            gen.update_all_balance();
                            txtPosition.Text = System.Convert.ToInt32(position + 1).ToString();
                            // The recycle button icon is chosen by whether the recycle table has
                            // any rows.
                            if (gen.recycle().Rows.Count > 0)
                                frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                            else
                                frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;

                            // This branch runs when the last remaining voucher was deleted.
                            // position becomes -1 and is not clamped because dt is empty, so
                            // txtPosition becomes "0". It is reset to "1", and the actions that
                            // need a voucher are disabled.
                            if (System.Convert.ToInt32(txtPosition.Text) <= 0)
                            {
                                txtPosition.Text = "1";
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnPrint.Enabled = false;
                                btnDuplicatVocher.Enabled = false;

                            }
                            if (position > 0)
                            {
                                btnBack.Enabled = true;
                                btnfirstest.Enabled = true;
                            }
                            // These are the same overlapping Next/Last checks as in btnExit_Click,
                            // with the voucher list queried again for each one.
                            if (System.Convert.ToInt32(txtPosition.Text) >= acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                            {
                                btnNext.Enabled = false;
                                btnLastest.Enabled = false;
                            }
                            if (System.Convert.ToInt32(txtPosition.Text) <= acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                            {
                                btnNext.Enabled = true;
                                btnLastest.Enabled = true;
                            }
                            if (position == 0)
                            {
                                btnBack.Enabled = false;
                                btnfirstest.Enabled = false;

                            }
                            // Loading the record at the new position may throw; the error is
                            // ignored.
                            try
                            {
                                get_last_rec_not_no();
                                get_last_rec_not_deteles();
                            }
                            catch { }


                        }


                    }
        }

        /// <summary>
        /// Attachments are blocked for frozen vouchers. The dialog receives the document number,
        /// the voucher kind "Rec" and the voucher id.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmAddAttachToVoucher addAttach = new frmAddAttachToVoucher();
            addAttach.Doc = txtDoc.Text;
            addAttach.Voucher = "Rec";
            addAttach.VoucherID = txtLastRecNotID.Text;
            addAttach.ShowDialog();
            // The attachment navigator is refreshed only when its tab is showing and the dialog
            // reports that something was appended.
            if (tabControl2.Visible == true && addAttach.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Opens the attachment viewer for the current document, with a caption naming the document
        /// number.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.doc = txtDoc.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// set_option runs first, then all navigation buttons are disabled. Load1 reloads the form
        /// only when no edit is in progress; otherwise only read_option runs. The first tab is
        /// selected in both cases.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            set_option();
            btnLastest.Enabled = false;
            btnNext.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            if (en == 0)
                Load1();
            else
                read_option();
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Jumps to index 0. The check below always passes because txtPosition is then "1", so Next
        /// and Last are enabled. Any error while loading the record is swallowed.
        /// </summary>
        private void btnfirstest_Click_1(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position = 0;
                txtPosition.Text = System.Convert.ToInt32(position + 1).ToString();

                if (System.Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                get_last_rec_not_no();
                get_last_rec_not_deteles();

            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last index, Count - 1, of the book's voucher list, which is queried again
        /// for each check. With no vouchers, position becomes -1 and txtPosition "0". Any error is
        /// swallowed.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position = acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                if (position >= acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_rec_not_no();
                get_last_rec_not_deteles();
                if (System.Convert.ToInt32(txtPosition.Text) > acc.get_last_rec_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

            }
            catch { }
        }
        /// <summary>
        /// Fills autocomplete suggestions from the tables cached on the main form. Column 0 of the
        /// remarks table feeds the remarks and details boxes, and column 1 of the account table
        /// feeds the four account boxes. Column 1 of the cost table feeds the cost box, and column
        /// 0 of the project table feeds the project box. Boxes that take the same source share one
        /// collection object.
        /// </summary>
        void auto()
        {
            records rec = new records();
            DataTable tbl = new DataTable();
            DataTable dtAcc = new DataTable();
            DataTable dtCost = new DataTable();
            DataTable dtPrj = new DataTable();
            dtAcc = frmMain.get_main.AccCard;
            tbl = frmMain.get_main.Remarks;
            dtCost = frmMain.get_main.CostCard;
            dtPrj = frmMain.get_main.prjCard;
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            AutoCompleteStringCollection col2 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection col3 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection col4 = new AutoCompleteStringCollection();
            foreach (DataRow r in tbl.Rows)
            {
                col.Add(r[0].ToString());
            }
            foreach (DataRow r in dtAcc.Rows)
            {
                col2.Add(r[1].ToString());
            }
            foreach (DataRow r in dtCost.Rows)
            {
                col3.Add(r[1].ToString());
            }
            foreach (DataRow r in dtPrj.Rows)
            {
                col4.Add(r[0].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = col;

            txtDeteles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDeteles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDeteles.AutoCompleteCustomSource = col;

            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = col2;

            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = col2;

            txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCashID.AutoCompleteCustomSource = col2;

            txtAccIDDesc.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccIDDesc.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccIDDesc.AutoCompleteCustomSource = col2;

            txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCostID.AutoCompleteCustomSource = col3;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = col4;

        }
        /// <summary>
        /// set_option runs on every close attempt, including attempts that are then cancelled.
        /// While en is 1, closing goes ahead only if the user answers Yes, which also clears en.
        /// </summary>
        private void frmRecNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_option();
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    en = 0;
            }

        }

        /// <summary>
        /// Non-numeric input is cleared first. Formatting an empty box then throws and is ignored,
        /// so the box stays empty. call_Balance runs in every case. Example with a "00" pattern:
        /// 2500 becomes "2,500.00".
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmount);
            try
            {
                txtAmount.Text = System.Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", System.Convert.ToDecimal(txtAmount.Text)));
            }
            catch { }


            call_Balance();

        }
        /// <summary>
        /// decimal.TryParse with the current culture accepts thousands separators, so a value
        /// already formatted by txtAmount_Leave passes this check again.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal out1;
            Boolean check = decimal.TryParse(txt.Text, out out1);
            if (check == false)
                txt.Clear();
        }
        /// <summary>
        /// Resets the highlight colour, then clears both the account code and its name when the
        /// search finds no matching account.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            this.txtAccID.BackColor = System.Drawing.Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }

        }

        /// <summary>
        /// Same rule as txtAccID_Leave, applied to the second account code and its name.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            this.txtAccID1.BackColor = System.Drawing.Color.White;
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }

        /// <summary>
        /// Clears the cost code and its name when the cost search returns no rows.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }

        /// <summary>
        /// Clears the project box when the project lookup returns no rows; nothing else on the form
        /// changes.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }
    }
}
