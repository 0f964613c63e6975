/*
 * Prints, previews, freezes and bulk-deletes cheque-in vouchers, and prints a range of them in one
 * run. btnPrint_Click and btnPrintPreviw_Click set PrintMode (and btnPrint_Click also clears
 * printGroup), then call callPrint. callPrint either starts a BackgroundWorker that hands
 * print_Rec back to the UI thread, or calls PrintFastReport. print_Rec picks an attachment image,
 * writes a barcode image, turns the amount into words, refills the Print table with this voucher's
 * single row, and then prints or previews an Access report. The printGroup and PrintMode fields,
 * the form's dt record list and the status text in lblPost are the state these methods share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Access;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicIn : System.Windows.Forms.Form
    {
        #region click events
        /// <summary>
        /// Stops at once when gen.UserCmdMsg("29", 4) returns true, and shows an error to a
        /// read-only user. Otherwise it loads the book's cheque list and opens frmDeleteGroup for
        /// the range from txtStartNo to the last cheque number. Balances are recalculated and the
        /// form reloaded only when that dialog reports select == 1.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("29", 4) == true)
                return;
            // The read_only column is read as text and parsed with Convert.ToBoolean, so it must
            // hold "True" or "False" in any letter case. Any other text throws.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dtLast = new DataTable();
                // Convert.ToInt32 throws when the book number box is empty or not numeric. An
                // empty result means the book has no cheques, and nothing is offered for deletion.
                dtLast = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                if (dtLast.Rows.Count == 0)
                    return;
                frmDeleteGroup frmDel = new frmDeleteGroup();
                frmDel.lblFrom1.Text = txtStartNo.Text;
                // The upper bound shown in the dialog is the chk_no of the last row in the
                // returned table.
                frmDel.lblEntCount.Text = dtLast.Rows[dtLast.Rows.Count - 1][(int)PRM_CheckInBook.chk_no].ToString();
                frmDel.txtBookNo.Text = txtBookNo.Text;
                frmDel.lblVoucher.Text = "حذف جماعي لشيكات القبض";
                frmDel.voucher = "chicin";
                frmDel.chkAll.Text = "حذف كامل الدفتر";
                frmDel.ShowDialog();
                if (frmDel.select == 1)
                {
                    // Balances are rebuilt before the reload so that the reloaded form shows
                    // totals without the deleted cheques.
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }
        /// <summary>
        /// A voucher whose status label reads frozen is refused. printGroup is cleared so that
        /// print_Rec later reads the copy count from frmSelectPrenter. Printing goes ahead only
        /// when the printer dialog returns select == 1.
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
                    callPrint();

            }
        }
        /// <summary>
        /// Refuses to print a voucher with the not-posted status when the Prn_trans admin flag is
        /// false. Frozen status is not checked here, so each caller checks it before calling. The
        /// first cell of getFastReportRpt then chooses the engine: false takes the Access path on a
        /// background worker, and true calls PrintFastReport, where any exception shows a
        /// report-file error.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[(int)Pbl_admin_ALTENIX2014.Option][(int)PBL_admin_optoin_ALTENIX2014.Prn_trans].ToString())
                && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                    {
                        BackgroundWorker bkWrkPrint = null;
                        bkWrkPrint = new BackgroundWorker();
                        bkWrkPrint.DoWork += new DoWorkEventHandler(Print_DoWork);
                        bkWrkPrint.RunWorkerAsync();
                        // In group mode the loading dialog is modal, so callPrint blocks here
                        // until Print_DoWork closes it. That is what keeps group printing one
                        // voucher at a time. In single mode callPrint returns right after starting
                        // the worker.
                        if (printGroup == true)
                            frmLoading.get_frmLoading.ShowDialog();

                    }
                else
                {
                    try
                    {
                        PrintFastReport();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    return;
                }
            }
        }
        // print statement
        private void PrintStatement()
        {
            // Total
            decimal TotalDin = new decimal(0);
            decimal TotalOth = new decimal(0);
            decimal Total = new decimal(0);
            String heading = "";
            String Footer = "";
            DataTable dt = new DataTable();

            // Loads the statement for the account in the current row's from_acc column. The extra
            // empty row added to the table becomes the totals row that is filled in below.
            dt = gen.getAccStatementPrint(dataGridView1.CurrentRow.Cells[(int)clr_acc.from_acc].FormattedValue.ToString());
            dt.Rows.Add();
            DgvStatement.DataSource = dt;

            // The loop stops before the appended totals row and skips empty cells. For example,
            // debit cells of 100 and 250.5 give TotalDin = 350.5.
            for (int i = 0; i < DgvStatement.Rows.Count - 1; i++)
            {
                if (DgvStatement.Rows[i].Cells[1].FormattedValue.ToString() != String.Empty)
                    TotalDin += Convert.ToDecimal(DgvStatement.Rows[i].Cells[1].FormattedValue.ToString());
                if (DgvStatement.Rows[i].Cells[2].FormattedValue.ToString() != String.Empty)
                    TotalOth += Convert.ToDecimal(DgvStatement.Rows[i].Cells[2].FormattedValue.ToString());
            }
            // The Digits_NO value is spliced after "#,0." as the fraction part of a custom numeric
            // format. If it held "00", the format would be "#,0.00" and 350.5 would print as
            // 350.50.
            DgvStatement.Rows[DgvStatement.Rows.Count - 1].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(TotalDin)));
            DgvStatement.Rows[DgvStatement.Rows.Count - 1].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(TotalOth)));
            // The closing balance is not a sum. It is the column 3 value of the last data row, the
            // row just above the totals row.
            if (DgvStatement.Rows[DgvStatement.Rows.Count - 2].Cells[3].Value.ToString() != String.Empty)
                Total = Convert.ToDecimal(DgvStatement.Rows[DgvStatement.Rows.Count - 2].Cells[3].Value.ToString());
            DgvStatement.Rows[DgvStatement.Rows.Count - 1].Cells[3].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(Total)));

            // Year 9999 and year 1000 act as sentinels. Any date found in column 9 replaces them,
            // and a sentinel still in place afterwards means no row had a date.
            DateTime DtMin = new DateTime(9999, 10, 10);
            DateTime DtMax = new DateTime(1000, 10, 10);
            DateTime DtMinCheck = new DateTime(9999, 10, 10);
            DateTime DtMaxCheck = new DateTime(1000, 10, 10);
            foreach (DataGridViewRow dr in DgvStatement.Rows)
            {
                if (dr.Cells[9].FormattedValue.ToString() != String.Empty)
                {
                    DateTime DtTest = Convert.ToDateTime(dr.Cells[9].Value);
                    if (DtMin > DtTest)
                    {
                        DtMin = DtTest;
                    }
                    if (DtMax < DtTest)
                    {
                        DtMax = DtTest;
                    }
                }
            }
            // عدم وجود قيم للتواريخ بالجدول
            if (DtMin == DtMinCheck)
            {
                // With no dates in the statement, the range falls back to the company period start
                // (BRANCH.Date) and end (BRANCH.ENDDATE) from get_co_name.
                DtMin = Convert.ToDateTime(gen.get_co_name().Rows[0][(int)BRANCH.Date].ToString());
            }
            if (DtMax == DtMaxCheck)
            {
                DtMax = Convert.ToDateTime(gen.get_co_name().Rows[0][(int)BRANCH.ENDDATE].ToString());
            }
            // اعداد عنوان الطباعة 
            if (ALTENIX.Properties.Settings.Default.language == "ar")
                heading = "كشف حساب " + DgvStatement.Rows[0].Cells[0].FormattedValue.ToString() + " من تاريخ " + DtMin.ToString("yyyy/MM/dd") + " لغاية " + DtMax.ToString("yyyy/MM/dd");
            // The heading is set only for the "ar" and "en" language settings; any other value
            // leaves it empty.
            if (ALTENIX.Properties.Settings.Default.language == "en")
                heading = "Account Statement " + DgvStatement.Rows[0].Cells[0].FormattedValue.ToString() + " from " + DtMin.ToString("yyyy/MM/dd") + " to " + DtMax.ToString("yyyy/MM/dd");
            // The sign of the closing balance picks the footer. A positive balance is shown as
            // debit, and a negative one is flipped and shown as credit, so -500 becomes a credit
            // footer of 500. A zero balance leaves the footer empty.
            if (Total > new decimal(0))
            {
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    Footer = "الرصيد مدين  " + Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(Total)));
                if (ALTENIX.Properties.Settings.Default.language == "en")
                    Footer = "Debit  " + Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(Total)));
            }
            if (Total < new decimal(0))
            {
                Total *= (-1);
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    Footer = "الرصيد دائن  " + Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(Total)));
                if (ALTENIX.Properties.Settings.Default.language == "en")
                    Footer = "Credit  " + Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO] + "}", Convert.ToDouble(Total)));
            }
            // خصائص الجدول
            // مخفية
            DgvStatement.Columns[0].Visible = false; 
            // Columns 0 and 9 have already been used for the account name in the heading and for
            // the date range, so they are hidden from the printed grid together with column 8.
            DgvStatement.Columns[8].Visible = false;
            DgvStatement.Columns[9].Visible = false;
            // The heading and footer are joined with a newline and passed to DirectPrint as one
            // title string.
            ALTENIX.BL.PrintDGV.DirectPrint(DgvStatement, heading + "\n" + Footer, "AutoStatement", 1);
        }
        // print back ground thread
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // The whole body is marshalled to the UI thread through Invoke because it reads and
            // changes controls. The worker thread only waits for it. The loading dialog is closed
            // after print_Rec, and in the catch block as well, so that a group run waiting in
            // callPrint always resumes. The statement prints after the voucher, and only when its
            // checkbox is ticked.
            this.Invoke((MethodInvoker)(() => 
            {
                try
                {
                    print_Rec();
                    if (printGroup == true)
                        frmLoading.get_frmLoading.Close();
                    // print statement
                    if(chkPrintStatement.Checked)
                        PrintStatement();
                }
                catch 
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    if (printGroup == true)
                        frmLoading.get_frmLoading.Close();
                }
            }));
        }
        /// <summary>
        /// Doubles each single quote so the text can sit inside a single-quoted SQL literal; for
        /// example, it's becomes it''s. A null input comes back as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private void print_Rec()
        {
            // Builds every value the report needs and then either prints through a hidden Access
            // instance or leaves a visible preview open. Because it runs through Invoke, it has
            // full access to the form's controls.
            Cursor.Current = Cursors.WaitCursor;

            string Amount = "";
            String detl1 = "";
            String ImgPath = "";
            String ReportDir = "";
            DataTable dtImg = new DataTable();
            frmSelectChequeImage frmSlectImg = new frmSelectChequeImage();
            #region
            // The number of attachment rows for this voucher picks the image branch below. Zero
            // rows leave ImgPath empty, one row is used directly, and more than one row asks the
            // user to pick.
            dtImg = att.get_doc_attach(txtDoc.Text);

            //if share folder not exsists
            if (!Directory.Exists(ALTENIX.Properties.Settings.Default.SharingFolder) && !ALTENIX.Properties.Settings.Default.ActiveNetShare && chkImagePrint.Checked)
            {
                frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            // share folder not allow from internet
            if (att.chkFolderOverNet(ALTENIX.Properties.Settings.Default.SharingFolder).Rows[0][1].ToString() == "0" && ALTENIX.Properties.Settings.Default.ActiveNetShare && chkImagePrint.Checked)
            {
                frmOK.get_Ok.lblText.Text = "مجلد المشاركة غير صالح على جهاز السيرفر يرجى الضبط على جهاز السيرفر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }

            // private internet share folder not allow
            if (!Directory.Exists(ALTENIX.Properties.Settings.Default.SharingOverNet) && ALTENIX.Properties.Settings.Default.ActiveNetShare && chkImagePrint.Checked)
            {
                frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات المحلي عبر الانترنت غير صالح يرجى التحديد من اعدادات البرنامج";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }


            // if image count equal one no need to select from list
            // if internet share folder not active
            if (dtImg.Rows.Count == 1 && chkImagePrint.Checked && !ALTENIX.Properties.Settings.Default.ActiveNetShare)
                ImgPath = ALTENIX.Properties.Settings.Default.SharingFolder + "\\" + dtImg.Rows[0][0];

            // if image count biger than one select form frmSelectChequeImage
            // if internet share folder not active
            if (dtImg.Rows.Count > 1 && chkImagePrint.Checked && !ALTENIX.Properties.Settings.Default.ActiveNetShare)
            {
                frmOK.get_Ok.lblText.Text = "الستد يحوي على أكثر من مرفق,حدد مرفق واحد من القائمة التالية";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                frmSlectImg.doc = txtDoc.Text;
                frmSlectImg.ShowDialog();
                if (frmSlectImg.select == 1)
                    ImgPath = ALTENIX.Properties.Settings.Default.SharingFolder + "\\" + frmSlectImg.selected_image;
            }

            //if image count equal one no need to select from list
            // if internet share folder active
            if (dtImg.Rows.Count == 1 && chkImagePrint.Checked && ALTENIX.Properties.Settings.Default.ActiveNetShare)
            {
                try
                {
                    // create the stream and convert it to bytes array
                    Byte[] ImgPathBuffer = (Byte[])(att.get_attach_over_net(ALTENIX.Properties.Settings.Default.SharingFolder + "\\" + dtImg.Rows[0][0]).Rows[0][0]);
                    System.IO.MemoryStream stmPathBlob = new System.IO.MemoryStream();
                    // write the stream
                    stmPathBlob.Write(ImgPathBuffer, 0, ImgPathBuffer.Length);
                    // Write leaves the stream position at the end, and CopyTo copies from the
                    // current position. Without this rewind the file would be created empty.
                    stmPathBlob.Seek(0, System.IO.SeekOrigin.Begin);
                    // create the file
                    using (var fileStream = new FileStream(ALTENIX.Properties.Settings.Default.SharingOverNet + "\\" + dtImg.Rows[0][0], FileMode.Create))
                    {
                        stmPathBlob.CopyTo(fileStream);
                        fileStream.Flush();
                    }
                    ImgPath = ALTENIX.Properties.Settings.Default.SharingOverNet + "\\" + dtImg.Rows[0][0];
                    // close the stream
                    stmPathBlob.Close();
                }
                catch { }
            }

            if (dtImg.Rows.Count > 1 && chkImagePrint.Checked && ALTENIX.Properties.Settings.Default.ActiveNetShare)
            {
                frmOK.get_Ok.lblText.Text = "الستد يحوي على أكثر من مرفق,حدد مرفق واحد من القائمة التالية";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                frmSlectImg.doc = txtDoc.Text;
                frmSlectImg.ShowDialog();
                // This unbraced if governs the whole try block, so nothing is fetched when the
                // user cancels the picker.
                if (frmSlectImg.select == 1)

                    try
                    {
                        // create the stream and convert it to bytes array
                        Byte[] ImgPathBuffer = (Byte[])(att.get_attach_over_net(ALTENIX.Properties.Settings.Default.SharingFolder + "\\" + frmSlectImg.selected_image).Rows[0][0]);
                        System.IO.MemoryStream stmPathBlob = new System.IO.MemoryStream();
                        // write the stream
                        stmPathBlob.Write(ImgPathBuffer, 0, ImgPathBuffer.Length);
                        stmPathBlob.Seek(0, System.IO.SeekOrigin.Begin);
                        // create the file
                        using (var fileStream = new FileStream(ALTENIX.Properties.Settings.Default.SharingOverNet + "\\" + frmSlectImg.selected_image, FileMode.Create))
                        {
                            stmPathBlob.CopyTo(fileStream);
                            fileStream.Flush();
                        }
                        ImgPath = ALTENIX.Properties.Settings.Default.SharingOverNet + "\\" + frmSlectImg.selected_image;
                        // close the stream
                        stmPathBlob.Close();
                    }
                    catch { }
            }
            #endregion
            ////////////////////////details////////////////////

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Each non-empty column 3 value is followed by " , ". For example, rows Rent and
                // Fees give "Rent , Fees , ", trailing separator included.
                if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    detl1 = detl1 + dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() + " , ";
            }
            Cursor.Current = Cursors.WaitCursor;
            
            // create the access application
            Microsoft.Office.Interop.Access.Application access = new Microsoft.Office.Interop.Access.Application();
            // This local gen hides the form's gen field; the barcode call below reaches the field
            // through this.gen. Text in btnSelectReport, set by btnSelectReport_Click, overrides
            // the default cheque-in report path from get_report.
            BL.Gen gen = new BL.Gen();
            if (btnSelectReport.Text == string.Empty)
                ReportDir = gen.get_report().Rows[(int)PRG.CheqIN][(int)rep.path].ToString();
            else
                ReportDir = btnSelectReport.Text;


            // generate the voucher barcode image
            string barcodeFileName = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            string barcodeText;
            // A Code 39 image labelled with the barcode text is written only when that text is
            // exactly 12 characters long. Other lengths and any exception are swallowed. The file
            // path still goes into the Print row whether or not a new image was written on this
            // call.
            try
            {
                barcodeText = this.gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                if (barcodeText.Length == 12)
                {
                    if (File.Exists("BarCode.png"))
                        File.Delete("BarCode.png");
                    BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                    barcode.EncodedType = BarcodeLib.TYPE.CODE39;
                    barcode.Height = 50;
                    barcode.BackColor = Color.White;
                    barcode.ForeColor = Color.Black;
                    barcode.IncludeLabel = true;
                    barcode.LabelFont = new System.Drawing.Font("Times New Roman", 10F, FontStyle.Bold, GraphicsUnit.Point);
                    barcode.AlternateLabel = barcodeText;
                    barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    System.Drawing.Image barcodeImage = barcode.Encode(BarcodeLib.TYPE.CODE39, barcodeText);
                    barcodeImage.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }
            ////////////////////////convert amount to word ////////////////////
            ALTENIX.DAL.DataAccessLayer1 con = new ALTENIX.DAL.DataAccessLayer1();

            List<BL.CurrencyInfo> CurrencyList = new List<BL.CurrencyInfo>();
            CurrencyList.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
            // The amount is written in Arabic words unless chkEnglish is ticked. A non-numeric
            // amount or any conversion error leaves Amount empty, and printing continues.
            try
            {
                BL.ToWord convert = new BL.ToWord(Convert.ToDecimal(txtAmount.Text), CurrencyList[0]);
                if (chkEnglish.Checked == false)
                    Amount = convert.ConvertToArabic();
                else
                    Amount = convert.ConvertToEnglish();
            }
            catch { }
            gen.add_owner_to_rep();
            // create connection 
            #region
            try
            {
                // If the connection cannot open, the Access instance already created is shut down
                // and the method returns without printing or showing a message. Once the
                // connection is open, the Print table is emptied and refilled with one row of this
                // voucher's values. Every value is passed through EscapeSql.
                con.open(); 
            }
            catch
            {
                access.CloseCurrentDatabase();
                access.Quit(AcQuitOption.acQuitSaveNone);
                access = null;
                return;
            }
            #endregion
            // insert data in temp table
            // delete all records first
            con.ExecuteCommand("DELETE FROM Print");
            //insert data
            con.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,Pic1,f9,f10,f11,PIc2)VALUES('" + EscapeSql(txtEntNo.Text) + "'," +
                                                                                                          "'" + EscapeSql(dtpDate.Text) + "'," +
                                                                                                          "'" + EscapeSql(txtAmount.Text) + "'," +
                                                                                                          "'" + EscapeSql(detl1) + "'," +
                                                                                                          "'" + EscapeSql(Amount) + "'," +
                                                                                                          "'" + EscapeSql(txtdeteles.Text) + "'," +
                                                                                                          "'" + EscapeSql(txtChecqueNo.Text) + "'," +
                                                                                                          "'" + EscapeSql(dtpChecqueDate.Text) + "'," +
                                                                                                          "'" + EscapeSql(ImgPath) + "'," +
                                                                                                          "'" + EscapeSql(txtBankName.Text) + "'," +
                                                                                                          "'" + EscapeSql(txtRemarks.Text) + "'," +
                                                                                                          "'" + EscapeSql(txtBook.Text) + "'," +
                                                                                                          "'" + EscapeSql(barcodeFileName) + "')");
            
            // The data connection is closed before Access opens the report database.
            con.close();

            // In "print" mode the report opens as a hidden preview and is sent to the printer once
            // per copy. Any print error is swallowed, and Access is always closed afterwards. Any
            // other PrintMode value, such as "prevew", leaves a visible, maximised preview open in
            // Access for the user.
            if (PrintMode == "print")
            {
                // open the report database
                access.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                // open the acc view as a preview
                access.DoCmd.OpenReport(ReportDir, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                // hide
                access.Visible = false;
                try
                {
                    // print selected copies number
                    if (printGroup == false)
                    {
                        // The copy count is parsed again on every pass, so "3" gives three
                        // PrintOut calls and "0" gives none. Group runs read the count from
                        // frmPrintAll instead of frmSelectPrenter.
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            // print direct to printer
                            access.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                    // print group with selected copies number
                    if (printGroup == true)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); i++)
                            // print direct to printer
                            access.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                }
                catch { }
                access.CloseCurrentDatabase();
                access.Quit(AcQuitOption.acQuitSaveNone);
                access = null;
                return;
            }
            else
            {
                // open the report database
                access.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                // open the acc view as a preview
                access.DoCmd.OpenReport(ReportDir, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                // show
                access.Visible = true;
                access.DoCmd.Maximize();
            }
        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // Previewing refuses a frozen voucher, just as printing does. PrintMode is set to a
            // value other than "print" so that print_Rec takes the visible-preview branch.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                PrintMode = "prevew";
                callPrint();
            }
        }
        /// <summary>
        /// Opens the account summary only when Get_Acc_Summry returns rows for the account in the
        /// current grid row. An empty grid returns at once.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary accsum = new ALTENIX.PL.AccSummary();
            //check if grid empty return
            if (dataGridView1.Rows.Count == 0)
                return;
            //check acc id if null or not
            if (rec.Get_Acc_Summry(dataGridView1.CurrentRow.Cells[(int)clr_acc.from_acc].FormattedValue.ToString()).Rows.Count > 0)
            {
                accsum.AccID = dataGridView1.CurrentRow.Cells[(int)clr_acc.from_acc].FormattedValue.ToString();
                accsum.ShowDialog();
            }
        }
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Re-sizes the grid columns through auto_size_col each time the user leaves a row.
            auto_size_col(dataGridView1, 0); 
        }
        private void ChicIn_Enter(object sender, EventArgs e)
        {
            // Re-sizes the grid columns through auto_size_col each time the form becomes active.
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Toggles the frozen status of the current voucher. It needs a non-empty book, a user who
        /// is not read-only and a voucher that is not posted. The detail rows and the header are
        /// both updated, then the local record list is reloaded.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            #region
            DataTable dt = new DataTable();
            dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0)
                return;
            //chech if user read only
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            #endregion
            // The return after freezing matters. Without it, the label now shows frozen, the
            // unfreeze block below would run straight away and ask to undo the change.
            if (lblPost.Text != "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    acc.post_checqueIn_deteles(txtDoc.Text, "مجمّد");
                    acc.post_chequeIn_no(Convert.ToString(txtDoc.Text), "مجمّد");
                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = System.Drawing.SystemColors.ControlDark;
                    // this.dt is the form's record list, and group printing reads its range bounds
                    // and row positions, so it is reloaded after the status change.
                    this.dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                    return;
                }
            }
            if (lblPost.Text == "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Unfreezing returns both the detail rows and the header to the not-posted
                    // status and marks the label yellow.
                    acc.post_checqueIn_deteles(txtDoc.Text, "غير مرحل");
                    acc.post_chequeIn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    this.dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// The chosen report name is stored as the button's own text, and print_Rec uses that text
        /// instead of the default report path. Any error, such as no item being selected, is
        /// swallowed and leaves the text as it was.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frmPrint = new frmPrintDialog();
            frmPrint.ShowDialog();
            try
            {
                if (frmPrint.select == 1)
                {
                    btnSelectReport.Text = frmPrint.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }
        #endregion
        #region validating and leave events
        private void dtpChecqueDate_Leave(object sender, EventArgs e)
        {
            // Checks the cheque date text through dateTextValidate when the box loses focus.
            dateTextValidate(dtpChecqueDate);
        }

        private void dtpDate_Leave(object sender, EventArgs e)
        {
            // Checks the voucher date text through dateTextValidate when the box loses focus.
            dateTextValidate(dtpDate);
        }
        #endregion
        #region dataGridView1
        /// <summary>
        /// A stopCol of 0 turns column colouring off. Otherwise every column is reset to white and
        /// each column after stopCol is painted orange; with 8 columns and stopCol 5, columns 6 and
        /// 7 are orange. If indexing fails, stopCol falls back to 0.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // stopCol is the last col on grid , not for calc
            // make all grid cells change
            if (stopCol == 0)
                return;
            // return back the unwanted cell back to white
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            { 
                // by default;
                stopCol = 0;
            }
        }
        
        #endregion
        #region print all

        /// <summary>
        /// Prints a range of vouchers in one run. The dialog shows the first and last cheque
        /// numbers from dt. The form then jumps to the From voucher and prints it, and keeps
        /// pressing Next and printing until the entry number reaches To. The loop depends on
        /// callPrint blocking in group mode until each voucher is done.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][(int)PRM_CheckInBook.chk_no].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][(int)PRM_CheckInBook.chk_no].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لشيكات القبض";
            frmPrintAll.get_printAll.ShowDialog();
            if (frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";

                // The filter expression puts the typed From value in quotes. When no row matches,
                // the method returns without printing anything.
                DataRow[] r = dt.Select("CecqueINNo = '" + frmPrintAll.get_printAll.txtFrom.Text + "'");
                if (r.Length == 0) return;
                txtPosition.Text = r[0][(int)PRM_CheckInBook.row_pos].ToString();
                try
                {
                    // move the cursor back until poz = 1
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }
                    // mover the cursor to end untill end of records
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    // dont allow next btn at end of recorde set
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    // allow back during traveling in recordsets
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_ent_no();
                    get_last_checquIn_deteles();
                }
                catch { }
                // A frozen starting voucher only shows a message, and nothing in the range is
                // printed.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    callPrint();
                    // With From 10 and To 13, vouchers 10, 11, 12 and 13 print, then 13 < 13 ends
                    // the loop. The run also stops when Next becomes disabled, or with a message
                    // at the first frozen voucher.
                    while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                    {
                        if (!btnNext.Enabled) break;
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        else
                            callPrint();
                    }
                }
            }
        }
        #endregion

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Runs col_sum on the voucher grid through a fresh Gen instance.
            BL.Gen gen = new BL.Gen();
            gen.col_sum(dataGridView1);
        }
    }
}
