/*
 * Builds and prints cheque-out vouchers through a Microsoft Access report. print_Rec gathers the
 * voucher fields, an attachment image path, a barcode image and the amount in words. It writes
 * them as the one row of the Print table, then opens the Access database from reportDir and either
 * prints copies or shows a preview. The click handlers set the shared fields printCheck,
 * printGroup and PrintMode before calling callPrint, and print_Rec reads them, so they must be set
 * first. Other handlers freeze or unfreeze a voucher, execute a posted cheque after date and
 * period checks, insert a new operation after the current entry, and print a range by stepping
 * through records with btnNext.
 */
#region

using ALTENIX.BL;
using ALTENIX.DAL;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using Microsoft.Office.Interop.Access;
using System.IO;
using BarcodeLib;

#endregion

namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. Null becomes an empty string so the concatenated statement stays
        /// well formed.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the Print table that the Access report reads, then opens the report. PrintMode
        /// picks printing or preview. printCheck picks the cheque layout or the voucher layout.
        /// printGroup picks which dialog supplies the copy count.
        /// </summary>
        private void print_Rec()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable attInfo = new DataTable();

            frmSelectChequeImage slct = new frmSelectChequeImage();

            string txtAmountAR = "";
            string qDeteles = "";
            string QPic2 = "";
            string repName = "";
            string numAmount = "";

            // Each returned row names one attachment in column 0. The row count decides which of
            // the image branches below runs.
            attInfo = att.get_doc_attach(txtDoc.Text);

            // The three folder warnings below only inform the user and do not stop the method.
            // Printing goes on with whatever path QPic2 ends up holding, which may be empty.
            if ((!Directory.Exists(Properties.Settings.Default.SharingFolder)) && ((!Properties.Settings.Default.ActiveNetShare)) && (chkImagePrint.Checked))
            {
                frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }

            // The server-side folder query runs before the ActiveNetShare and checkbox flags are
            // tested, because it is the first operand of the && chain. A value of "0" in column 1
            // marks the server folder as unusable.
            if ((att.chkFolderOverNet(Properties.Settings.Default.SharingFolder).Rows[0][1].ToString() == "0") && ((Properties.Settings.Default.ActiveNetShare)) && (chkImagePrint.Checked))
            {
                frmOK.get_Ok.lblText.Text = "مجلد المشاركة غير صالح على جهاز السيرفر يرجى الضبط على جهاز السيرفر"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }

            if ((!Directory.Exists(Properties.Settings.Default.SharingOverNet)) && ((Properties.Settings.Default.ActiveNetShare)) && (chkImagePrint.Checked))
            {
                frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات المحلي عبر الانترنت غير صالح يرجى التحديد من اعدادات البرنامج"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }

            // With one attachment and no network share, the report points straight at the file in
            // the shared folder.
            if ((attInfo.Rows.Count == 1) && ((chkImagePrint.Checked)) && ((!Properties.Settings.Default.ActiveNetShare)))
            {
                QPic2 = Properties.Settings.Default.SharingFolder + "\\" + attInfo.Rows[0][0].ToString();
            }

            // With several attachments the user picks one. QPic2 is set only when the picker
            // returns select 1; otherwise the report gets an empty image path.
            if ((attInfo.Rows.Count > 1) && ((chkImagePrint.Checked)) && ((!Properties.Settings.Default.ActiveNetShare)))
            {
                frmOK.get_Ok.lblText.Text = "الستد يحوي على أكثر من مرفق,حدد مرفق واحد من القائمة التالية"; frmOK.get_Ok.lblText.ForeColor = Color.Black; frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace; frmOK.get_Ok.ShowDialog();
                slct.doc = txtDoc.Text;
                slct.ShowDialog();
                if (slct.select == 1)
                {
                    QPic2 = Properties.Settings.Default.SharingFolder + "\\" + slct.selected_image;
                }
            }

            // With network sharing on, the attachment bytes are fetched through att and written
            // under SharingOverNet with the same file name. FileMode.Create overwrites any earlier
            // copy. QPic2 is set only after the write finishes, so any exception leaves it empty.
            if ((attInfo.Rows.Count == 1) && ((chkImagePrint.Checked)) && ((Properties.Settings.Default.ActiveNetShare)))
            {
                try
                {
                    byte[] pict = (byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + attInfo.Rows[0][0].ToString()).Rows[0][0];

                    MemoryStream ms = new MemoryStream();
                    ms.Write(pict, 0, pict.Length);
                    // The stream is rewound after writing, because CopyTo starts from the current
                    // position and would otherwise copy nothing.
                    ms.Seek(0, SeekOrigin.Begin);
                    FileStream file = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + attInfo.Rows[0][0].ToString(), FileMode.Create);
                    using (file)
                    {
                        ms.CopyTo(file);
                        file.Flush();
                    }

                    QPic2 = Properties.Settings.Default.SharingOverNet + "\\" + attInfo.Rows[0][0].ToString();
                    ms.Close();
                }
                catch { }
            }

            // Same download as the single-attachment case, but it uses the file the user picked,
            // and only when the picker returns select 1.
            if ((attInfo.Rows.Count > 1) && ((chkImagePrint.Checked)) && ((Properties.Settings.Default.ActiveNetShare)))
            {
                frmOK.get_Ok.lblText.Text = "الستد يحوي على أكثر من مرفق,حدد مرفق واحد من القائمة التالية"; frmOK.get_Ok.lblText.ForeColor = Color.Black; frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace; frmOK.get_Ok.ShowDialog();
                slct.doc = txtDoc.Text;
                slct.ShowDialog();
                if (slct.select == 1)
                {
                    try
                    {
                        byte[] pict = (byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + slct.selected_image).Rows[0][0];

                        MemoryStream ms = new MemoryStream();
                        ms.Write(pict, 0, pict.Length);
                        ms.Seek(0, SeekOrigin.Begin);
                        FileStream file = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + slct.selected_image, FileMode.Create);
                        using (file)
                        {
                            ms.CopyTo(file);
                            file.Flush();
                        }

                        QPic2 = Properties.Settings.Default.SharingOverNet + "\\" + slct.selected_image;
                        ms.Close();
                    }
                    catch { }
                }
            }


            // Joins every non-empty column-3 value of the grid, each followed by " , ". For
            // example, rows "A" and "B" give "A , B , " with the trailing separator kept.
            for (int rws = 0; rws < dataGridView1.Rows.Count; rws++)
            {
                if (dataGridView1.Rows[rws].Cells[3].FormattedValue.ToString() != string.Empty)
                    qDeteles = qDeteles + dataGridView1.Rows[rws].Cells[3].FormattedValue.ToString() + " , ";
            }

            Cursor.Current = Cursors.WaitCursor;

            // The Access instance is started here, before the database connection is opened, so
            // the failure path below can quit it.
            Microsoft.Office.Interop.Access.Application ac = new Microsoft.Office.Interop.Access.Application();
            Gen gen = new Gen();

            // For the voucher layout, an empty report button falls back to the name in row 7,
            // column 1 of gen.get_report(). The format string takes its decimal part from
            // Point_DT; if that cell held "00", 1234.5 would print as "1,234.50". txtAmount.Text
            // must parse as a decimal, because this conversion is outside any try block.
            if (!printCheck)
            {
                if (btnSelectReport1.Text == string.Empty) repName = gen.get_report().Rows[7][1].ToString(); else repName = btnSelectReport1.Text;
                numAmount = System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", System.Convert.ToDecimal(txtAmount.Text)));
            }
            // For the cheque layout, only the first grid row's column-3 value is kept. In .NET
            // custom formats only the first '.' marks the decimal point and later ones are
            // ignored, so "#,0.0.0" shows two decimals: 1234.5 becomes "1,234.50".
            if (printCheck)
            {
                repName = btnSelectReport.Text;
                qDeteles = dataGridView1.Rows[0].Cells[3].FormattedValue.ToString();
                numAmount = System.Convert.ToString(string.Format("{0:#,0.0.0}", System.Convert.ToDecimal(txtAmount.Text)));
            }


            // This path is stored in the Print row whether or not a new barcode image is written
            // below.
            string BarCodePic = System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            try
            {
                string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // Only a 12-character code is rendered. Any other length, or any exception, writes
                // no new image, and errors are swallowed.
                if (barcode.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png")) System.IO.File.Delete("BarCode.png");

                    BarcodeLib.Barcode B = new BarcodeLib.Barcode();
                    // Code 39 bars, 50 units high, black on white, with the code text as a bold
                    // label centred below.
                    TYPE type = TYPE.CODE39;
                    B.EncodedType = type;
                    B.Height = 50;
                    B.BackColor = System.Drawing.Color.White;
                    B.ForeColor = System.Drawing.Color.Black;
                    B.IncludeLabel = true;
                    B.LabelFont = new System.Drawing.Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    B.AlternateLabel = barcode;
                    B.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;


                    System.Drawing.Image img = B.Encode(type, barcode);

                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }


            DataAccessLayer1 dal = new DataAccessLayer1();

            // The amount in words uses the Gencurrency currency. If txtAmount cannot be converted,
            // txtAmountAR stays empty and the report prints no words.
            List<CurrencyInfo> AccCurrency = new List<CurrencyInfo>();
            AccCurrency.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));

            try
            {
                ToWord toWord = new ToWord(System.Convert.ToDecimal(this.txtAmount.Text), AccCurrency[0]);
                if (!chkEnglish.Checked)
                    txtAmountAR = toWord.ConvertToArabic();
                else
                    txtAmountAR = toWord.ConvertToEnglish();


            }
            catch { }

            // add owner to report

            gen.add_owner_to_rep();

            // If the connection cannot open, the Access instance is closed and the method returns
            // without a message and without printing.
            try
            {
                dal.open();
            }
            catch
            {
                ac.CloseCurrentDatabase();
                ac.Quit(AcQuitOption.acQuitSaveNone);
                ac = null;
                return;
            }

            // The table is emptied first so the report sees only this voucher's row. The insert
            // then maps the entry number, date, formatted amount, grid details, amount in words,
            // details text, cheque number and cheque date to F1–F8. The attachment path goes to
            // Pic1, the bank name, remarks and book to F9–F11, and the barcode path to PIc2, each
            // value passed through EscapeSql.
            dal.ExecuteCommand("DELETE FROM Print");


            // perform insert statment

            dal.ExecuteCommand("INSERT INTO Print" +
                               "(F1," +
                                "F2," +
                                "F3," +
                                "F4," +
                                "F5," +
                                "F6," +
                                "F7," +
                                "F8," +
                                "Pic1," +
                                "F9," +
                                "F10," +
                                "F11," +
                                "PIc2)" +

                "VALUES('" + EscapeSql(txtEntNo.Text) + "'," +
                        "'" + EscapeSql(dtpDate.Text) + "'," +
                        "'" + EscapeSql(numAmount) + "'," +
                        "'" + EscapeSql(qDeteles) + "'," +
                        "'" + EscapeSql(txtAmountAR) + "'," +
                        "'" + EscapeSql(txtdeteles.Text) + "'," +
                        "'" + EscapeSql(txtChecqueNo.Text) + "'," +
                        "'" + EscapeSql(dtpChecqueDate.Text) + "'," +
                        "'" + EscapeSql(QPic2) + "'," +
                        "'" + EscapeSql(txtBankName.Text) + "'," +
                        "'" + EscapeSql(txtRemarks.Text) + "'," +
                        "'" + EscapeSql(txtBook.Text) + "'," +
                        "'" + EscapeSql(BarCodePic) + "')");
            // The connection is closed before Access opens the database file that holds the
            // report.
            dal.close();

            // Only the exact value "print" prints. Any other PrintMode, such as the "prevew" set
            // by the preview button, takes the preview branch below.
            if (PrintMode == "print")
            {
                ac.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                ac.DoCmd.OpenReport(repName, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);

                // The report is opened in preview but the window stays hidden while PrintOut sends
                // it to the printer.
                ac.Visible = false;
                try
                {
                    if (!printGroup)
                    {
                        // The copy count is re-read from the printer dialog on each pass. A
                        // non-numeric count throws, and the catch below swallows it, so nothing is
                        // printed.
                        for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        {
                            ac.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }
                    if (printGroup)
                    {
                        // During group printing the copy count comes from the group dialog instead
                        // of the printer dialog.
                        for (int i = 0; i < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); i++)
                        {
                            ac.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }
                }
                catch { }

                // After printing, the database is closed and Access quits without saving.
                ac.CloseCurrentDatabase();
                ac.Quit(AcQuitOption.acQuitSaveNone);
                ac = null;
            }
            else
            {
                // In preview, Access is made visible and the report is maximized. Access is left
                // running for the user; only the local reference is dropped.
                ac.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                ac.Visible = true;

                ac.DoCmd.OpenReport(repName, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                ac.DoCmd.Maximize();
                ac = null;


            }
        }

        /// <summary>
        /// A frozen voucher cannot be previewed. Otherwise the voucher layout is chosen and a
        /// non-"print" mode makes print_Rec show the report instead of printing it.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }

            printCheck = false;
            PrintMode = "prevew";

            callPrint();
        }

        /// <summary>
        /// Opens the account summary for the account in column 2 of the current row, only when that
        /// account has summary rows. The empty-grid check keeps CurrentRow from being read when
        /// there are no rows.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (rec.Get_Acc_Summry(dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows.Count > 0)
            {
                ALTENIX.PL.AccSummary acSumm = new ALTENIX.PL.AccSummary();
                acSumm.AccID = dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                acSumm.ShowDialog();
            }
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Column widths are recalculated whenever the user leaves a row.
            auto_size_col(dataGridView1, 0);

        }

        private void ChicOut_Enter(object sender, EventArgs e)
        {
            // Column widths are recalculated whenever the form is entered.
            auto_size_col(dataGridView1, 0);

        }

        /// <summary>
        /// Picks the cheque report layout, which print_Rec uses when printCheck is true. If nothing
        /// is selected, SelectedItem.ToString throws, the catch swallows it, and the button text
        /// keeps its old value.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }

        }

        /// <summary>
        /// Prints the cheque layout, but only after the printer dialog returns select 1. printGroup
        /// is not touched here, so print_Rec reads the copy count from whichever dialog that flag
        /// currently selects.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }

            printCheck = true;
            PrintMode = "print";


            frmSelectPrenter.get_SelectPrenter.ShowDialog();

            if (frmSelectPrenter.get_SelectPrenter.select == 1)
            {
                callPrint();
            }
        }

        /// <summary>
        /// Toggles the frozen status. It does nothing for a book with no vouchers. Users whose
        /// permission row has column 4 true are refused as read-only, and a posted voucher cannot
        /// be frozen or unfrozen.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable chk_dt = new DataTable();

            chk_dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
            if (chk_dt.Rows.Count == 0) return;


            // The permission row is looked up by the saved user name, and column 4 converts to a
            // Boolean read-only flag.
            if (System.Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (lblPost.Text != "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟"; frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The status is written to both the detail lines and the header, and dt is
                        // reloaded so later navigation sees the new status.
                        acc.post_checqueOut_deteles(txtDoc.Text, "مجمّد");
                        acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "مجمّد");

                        lblPost.Text = "مجمّد";
                        lblPost.BackColor = SystemColors.ControlDark;

                        dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                        this.tabControl1.SelectedIndex = 0;
                        // This return is needed: without it, the check below would see the frozen
                        // label just set and at once offer to unfreeze the same voucher.
                        return;
                    }
                }


                // Unfreezing puts the voucher back to the not-posted status shown in yellow, again
                // updating details, header and the cached dt.
                if (lblPost.Text == "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟"; frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        acc.post_checqueOut_deteles(txtDoc.Text, "غير مرحل");
                        acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");

                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;

                        dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                        this.tabControl1.SelectedIndex = 0;
                    }
                }

            }
        }

        /// <summary>
        /// Picks the voucher report layout. print_Rec uses it when printCheck is false and falls
        /// back to a default report when this button text is empty.
        /// </summary>
        private void btnSelectReport1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    btnSelectReport1.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

        private void dtpChecqueDate_Leave(object sender, EventArgs e)
        {
            // Checks the typed cheque date when the field loses focus.
            dateTextValidate(dtpChecqueDate);
        }

        private void dtpDate_Leave(object sender, EventArgs e)
        {
            // Checks the typed voucher date when the field loses focus.
            dateTextValidate(dtpDate);
        }

        /// <summary>
        /// Paints every column white, then every column after stopCol orange; a stopCol of 0 turns
        /// the styling off. For example, stopCol 3 with 6 columns colours columns 4 and 5. Any
        /// exception resets stopCol to 0.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;

            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }

            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }

        /// <summary>
        /// Group printing shows the first and last voucher numbers of the loaded book. It prints
        /// from the chosen start voucher up to txtTo, one callPrint per voucher. Column 0 of dt
        /// holds the voucher number. printGroup stays true after the run ends.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {

            if (dt.Rows.Count == 0) return;

            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لشيكات الصرف";
            frmPrintAll.get_printAll.ShowDialog();
            if (frmPrintAll.get_printAll.select == 1)
            {
                printCheck = false;
                printGroup = true;
                PrintMode = "print";

                DataRow[] rows;
                // The start voucher is matched as text on CecqueOutNo. No match ends the run
                // before anything is printed.
                rows = dt.Select("CecqueOutNo = '" + EscapeSql(frmPrintAll.get_printAll.txtFrom.Text) + "'");
                if (rows.Length == 0) return;


                // Column 8 of the matched row holds the record's one-based position. The checks
                // below clamp it to 1..dt.Rows.Count and set the navigation buttons: a value of 0
                // becomes 1, and 15 in a 10-row book becomes 10.
                txtPosition.Text = rows[0][8].ToString();
                try
                {
                    if (!((Convert.ToInt32(txtPosition.Text)) > 1))
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }

                    if ((Convert.ToInt32(txtPosition.Text)) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }


                    if (!((Convert.ToInt32(txtPosition.Text)) < dt.Rows.Count))
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if ((Convert.ToInt32(txtPosition.Text)) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // position is zero-based, so it is one less than the displayed value. The two
                    // loaders then fill the form and grid with that voucher.
                    position = (Convert.ToInt32(txtPosition.Text)) - 1;
                    get_last_ent_no();
                    get_last_checquOut_deteles();
                }

                catch { }
                // A frozen voucher stops the whole run with a message, here and inside the loop.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                    return;
                }
                callPrint();


                // Relies on btnNext's handler to load the next voucher into txtEntNo and lblPost.
                // Starting at 10 with txtTo 12, the loop prints 11 and 12 and then stops. It also
                // stops early when Next is disabled at the end of the book.
                while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                {
                    if (!btnNext.Enabled) break;
                    btnNext.PerformClick();

                    if (lblPost.Text == "مجمّد")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                        return;
                    }

                    callPrint();
                }
            }

        }

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Gen gen = new Gen();
            // Totals the grid columns each time the context menu opens.
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// Executes a posted cheque. Users flagged read-only are refused, and so are users whose
        /// permission column 5 is false. It runs only when a cheque record exists and the voucher
        /// shows the posted label, and an already-executed cheque is refused.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (System.Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (!System.Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmSelectDate frm = new frmSelectDate();
            bool SetHis = false;
            bool OutPeriod = false;
            Gen gn = new Gen();
            if (rec.getCheqToExcute(txtDoc.Text).Rows.Count > 0 && lblPost.Text == "مرحل")
            {
                if (rec.getCheqToExcute(txtDoc.Text).Rows[0][2].ToString() == "حصّل")
                {
                    frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً\nCheque Exeucted Currently"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                    return;
                }

                else
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تنفيذ الشيك ؟\nDo you really to execute Cheque"; frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; frmTowBtn.get_TowBtn.ShowDialog();

                    if (frmTowBtn.get_TowBtn.select == 1)
                    {

                        frm.lblDate.Text = "تاريخ تنفيذ الدفعة\nPayment execution date";
                        // The execution date defaults to the cheque date.
                        frm.dtpDate.Value = dtpChecqueDate.Value;
                        frm.ShowDialog();

                        if (frm.select == 1)
                        {
                            // Parsing today's short date string gives today at midnight, so only
                            // earlier days count as past; today at any hour does not.
                            if (frm.dtpDate.Value < (System.Convert.ToDateTime(DateTime.Now.ToShortDateString())))
                            {
                                SetHis = true;
                                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date"; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) return;
                            }
                            // Columns 1 and 2 of get_co_name are the financial period's start and
                            // end. The start is compared with the full value and the end with the
                            // date part, so any time on the end day stays inside the period.
                            if ((frm.dtpDate.Value < (System.Convert.ToDateTime(gn.get_co_name().Rows[0][1].ToString()))
                            || (frm.dtpDate.Value.Date > (System.Convert.ToDateTime(gn.get_co_name().Rows[0][2].ToString())))))
                            {
                                OutPeriod = true;
                                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure"; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) return;
                            }

                            // After the user confirms a past or out-of-period date, it is still
                            // refused unless column 1 of get_admin_option is true.
                            if ((!System.Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString())) && (SetHis || OutPeriod))
                            {
                                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); return;
                            }

                            // After executing, update_all_balance recalculates balances so they
                            // reflect the executed cheque.
                            rec.execute_cheq(txtDoc.Text, "حصّل", frm.dtpDate.Value);

                            frmOK.get_Ok.lblText.Text = "تم تنفيذ الشيك بنجاح";
                            frmOK.get_Ok.lblText.ForeColor = Color.Black;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                            frmOK.get_Ok.ShowDialog();

                            gen.update_all_balance();
                        }
                    }
                }
            }
        }

        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the voucher, its date and the checkbox state to DocPeriodAcive on every
            // toggle.
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
        }

        /// <summary>
        /// Inserts a new operation right after the current entry. Read-only users, an empty
        /// document name and a non-empty recycle bin each block it. For example, from entry 7 the
        /// new entry is 8 and its document becomes document name + book number + "/8".
        /// </summary>
        private void btnInsertOp_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            if (System.Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }

            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر حشر عملية لأن سلة المحذوفات ليست فارغة"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "حشر عملية في الموقع رقم " + ((Convert.ToInt32(txtEntNo.Text)) + 1).ToString() + "\n Insert A Operation in Location Number " + ((Convert.ToInt32(txtEntNo.Text)) + 1).ToString();
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // When column 12 of the owner row is true, the new entry's date is reset to now.
            if (System.Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;

            edit = 1;
            // The last internal ID is read before the header is added. It is passed to the header
            // insert and later used to load the new entry's detail lines.
            txtLastIntID.Text = acc.get_last_cecqueOutID().Rows[0][0].ToString();
            txtEntNo.Text = ((Convert.ToInt32(txtEntNo.Text)) + 1).ToString();
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;

            int c = (Convert.ToInt32(txtStartNo.Text)) - 1;

            acc.Insert_chicOut_no(Convert.ToInt32(txtBookNo.Text), c, txtEntNo.Text);

            enable_btn();
            txtRemarks.Clear();
            txtAmount.Clear();
            txtBankID.Clear();
            txtBankName.Clear();
            if (!chkGetDeteles.Checked) txtdeteles.Clear();
            txtChecqueNo.Clear();

            rdbChecque.Checked = true;

            // The header is written with the cleared remarks and the current posting label. The
            // form fields are cleared first so the new entry starts empty.
            acc.add_checqueOutNo_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);


            try
            {
                // Clearing rows and columns can throw while the grid is still data-bound. The
                // exception is swallowed and the data source is detached right after.
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }

            dataGridView1.DataSource = null;
            Cursor.Current = Cursors.WaitCursor;
            dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_checquOut_deteles(txtLastIntID.Text);
            // Ten blank rows are appended so the user has lines to type the new entry's details
            // into.
            for (int i = 0; i < 10; i++) dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            write();

            // The displayed position moves up by one to match the inserted entry.
            txtPosition.Text = ((Convert.ToInt32(txtPosition.Text)) + 1).ToString();

            call_balance();

            this.tabControl1.SelectedIndex = 0;

        }
    }
}
