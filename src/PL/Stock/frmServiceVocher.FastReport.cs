/*
 * Event handlers and helpers for a service-invoice form: grid colouring, a serial-number lookup,
 * batch printing, journal and stock views, converting a tax-inclusive amount to tax-exclusive,
 * Excel import, and printing through FastReport. Printing uses fields the handlers share.
 * btnPrintGroup_Click sets printGroup and PrintMode, moves through records with
 * btnNext.PerformClick and calls callPrint for each one. PrintFastReport reads PrintMode,
 * printGroup and amt5, and rebuilds QRResult on every call. QRResult is built by resetting it and
 * then appending one TLV record per EnqryptQR call. The joined string is then Base64-encoded once,
 * after the last record.
 */
namespace ALTENIX.PL.Stock
{
    using FastReport;
    using Greensoft.TlvLib;
    using ALTENIX;
    using ALTENIX.BL;
    using ALTENIX.DAL;
    using ALTENIX.PL.Account;
    using ALTENIX.PL.Account.AccStatment;
    using ALTENIX.PL.Voucher;
    using ALTENIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmServiceVocher : Form
    {
        /// <summary>
        /// Runs after each data binding of DGV_voucher. Every column is reset to a white
        /// background, then every column after stopCol is painted orange. For example, with stopCol
        /// = 5 and 12 columns, columns 6 to 11 turn orange. If the catch block runs, stopCol is set
        /// to 0, so later bindings skip colouring altogether.
        /// </summary>
        private void DGV_voucher_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A stopCol of 0 leaves the grid exactly as it is; not even the white reset runs, so
            // colours from an earlier binding stay.
            if (this.stopCol == 0)
            {
                return;
            }
            for (int num = 0; num < this.DGV_voucher.ColumnCount; num++)
            {
                this.DGV_voucher.Columns[num].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int num = this.stopCol + 1; num < this.DGV_voucher.ColumnCount; num++)
                {
                    this.DGV_voucher.Columns[num].DefaultCellStyle.BackColor = Color.Orange;
                }
            }
            catch (Exception)
            {
                this.stopCol = 0;
            }
        }

        /// <summary>
        /// Looks up the typed serial number with the last internal ID and the "Service" voucher
        /// type. The method shows one modal message for each row returned, built from row column 0
        /// and column 1. An empty result shows nothing. With two matching invoices, the user has to
        /// close two dialogs in turn.
        /// </summary>
        private void txtSno_Leave(object sender, EventArgs e)
        {
            // This empty table is replaced at once by the result of chk_sNo_inDelyIn.
            DataTable table = new DataTable();
            table = this.gen.chk_sNo_inDelyIn(this.txtSno.Text, this.txtLastIntID.Text, "Service");
            // lastRow is Count - 1, and the loop test is <=, so every row index from 0 to Count -
            // 1 is visited.
            int lastRow = table.Rows.Count - 1;
            int counter = 0;
            while (counter <= lastRow)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + this.txtSno.Text + " موجود بالفاتورة رقم " + table.Rows[counter][0].ToString() + " للعميل " + table.Rows[counter][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                // The checked block makes an overflowing increment throw OverflowException instead
                // of wrapping round.
                checked { ++counter; }
            }
        }

        /// <summary>
        /// Batch printing. The first and last values of dt column 0 are offered as range hints. The
        /// start record is found by SalesNo and loaded, then records are printed one after another
        /// until the "to" number is reached, a frozen record is met, or Next is disabled. Nothing
        /// happens if dt is empty or the dialog returns anything but select == 1.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (this.dt.Rows.Count != 0)
            {
                frmPrintAll.get_printAll.lblFrom1.Text = this.dt.Rows[0][0].ToString();
                frmPrintAll.get_printAll.lblEntCount.Text = this.dt.Rows[this.dt.Rows.Count - 1][0].ToString();
                frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية للفواتير الخدمية";
                frmPrintAll.get_printAll.ShowDialog();
                if (frmPrintAll.get_printAll.select == 1)
                {
                    // These two fields are read later by PrintFastReport: group mode takes its
                    // copy count from frmPrintAll, and PrintMode "print" sends output straight to
                    // the printer.
                    this.printGroup = true;
                    this.PrintMode = "print";
                    // Single quotes are doubled so the typed value stays one string literal inside
                    // the DataTable.Select filter; for example, O'1 becomes 'O''1'.
                    DataRow[] rowArray = this.dt.Select("SalesNo = '" + frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                    if (rowArray.Length == 0)
                    {
                        // With no matching SalesNo the method returns here, and printGroup and
                        // PrintMode keep the values just set.
                        return;
                    }
                    // Column 0x1f of the matched row holds the record's 1-based position in dt;
                    // the steps below clamp it and set the navigation buttons.
                    this.txtPosition.Text = rowArray[0][0x1f].ToString();
                    try
                    {
                        if (Convert.ToInt32(this.txtPosition.Text) <= 1)
                        {
                            this.btnBack.Enabled = false;
                            this.btnfirstest.Enabled = false;
                            this.txtPosition.Text = "1";
                        }
                        // Worked case: dt has 10 rows and the position read is 12. Back and First
                        // are left alone by the first check, and the second check is false. The
                        // third check sets the text to "10" and disables Next and Last. The fourth
                        // enables Back and First, and position becomes 9.
                        if (Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
                        {
                            this.btnNext.Enabled = true;
                            this.btnLastest.Enabled = true;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count)
                        {
                            this.txtPosition.Text = this.dt.Rows.Count.ToString();
                            this.btnNext.Enabled = false;
                            this.btnLastest.Enabled = false;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) > 1)
                        {
                            this.btnBack.Enabled = true;
                            this.btnfirstest.Enabled = true;
                        }
                        // position is the zero-based index into dt that is set before the record
                        // number and its details are loaded. A non-numeric position text throws
                        // into the empty catch, so no record is loaded and printing still goes on
                        // below.
                        this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
                        this.get_last_pruch_no();
                        this.get_last_pruch_deteles();
                    }
                    catch (Exception)
                    {
                    }
                    // A frozen record is detected by comparing lblPost with a fixed label text;
                    // such a record is reported in a message and not printed.
                    if (this.lblPost.Text == "مجمّد")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else
                    {
                        this.callPrint();
                        // Each pass moves one record forward by running btnNext's Click handler
                        // through PerformClick, then prints that record or reports it as frozen.
                        // Example: from entry 5 to 8, entry 5 is printed first, then 6, 7 and 8,
                        // and the loop stops when txtEntNo reaches 8. A frozen record ends the
                        // loop, because lblPost is tested again. The Convert.ToInt32 calls here
                        // are outside any try, so non-numeric text throws FormatException out of
                        // the handler.
                        while ((Convert.ToInt32(this.txtEntNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text)) && (this.lblPost.Text != "مجمّد") && this.btnNext.Enabled)
                        {
                            this.btnNext.PerformClick();
                            if (this.lblPost.Text == "مجمّد")
                            {
                                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                            }
                            else
                            {
                                this.callPrint();
                            }
                        }
                    }
                }
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Column totals are worked out by Gen.col_sum on a new Gen instance, passing the whole
            // grid.
            new Gen().col_sum(this.DGV_voucher);
        }

        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle of the checkbox passes the document number, the selected date and the
            // new checked state to gen.DocPeriodAcive.
            this.gen.DocPeriodAcive(this.txtDoc.Text, this.dtpDate.Value, this.ChkPeriod.Checked);
        }

        /// <summary>
        /// Opens the journal report for the current document as an MDI child of the main form, but
        /// only when the user's permissions allow it. frmMain.get_main.journal holds the one open
        /// instance. An existing one is closed and replaced, so the report always shows the current
        /// txtDoc.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (this.txtDoc.Text != "")
            {
                Gen gen = new Gen();
                DataTable table = new DataTable();
                table = gen.get_menu_permmesions(Settings.Default.User);
                // Permission is column 0x10 of the user's first permission row. Convert.ToBoolean
                // on a string accepts "True" or "False" in any case and throws FormatException on
                // other text. An empty permission table throws IndexOutOfRangeException when
                // Rows[0] is read.
                if (!Convert.ToBoolean(table.Rows[0][0x10].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else if (this.txtDoc.Text != "")
                {
                    if (frmMain.get_main.journal == null)
                    {
                        frmMain.get_main.journal = new frmJournalReprt();
                        frmSearchOption.frm = null;
                        frmMain.get_main.journal.stat = 0;
                        frmMain.get_main.journal.Doc = this.txtDoc.Text;
                        frmMain.get_main.journal.MdiParent = frmMain.get_main;
                        frmMain.get_main.journal.Show();
                    }
                    else
                    {
                        // The old window is closed before a new frmJournalReprt is assigned, so
                        // the shared journal reference never points at a form that is still open
                        // but left behind.
                        frmMain.get_main.journal.Close();
                        frmMain.get_main.journal = new frmJournalReprt();
                        frmSearchOption.frm = null;
                        frmMain.get_main.journal.stat = 0;
                        frmMain.get_main.journal.Doc = this.txtDoc.Text;
                        frmMain.get_main.journal.MdiParent = frmMain.get_main;
                        frmMain.get_main.journal.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Turns a tax-inclusive amount in the price, total or discount column (indexes 3, 4, 5)
        /// into its tax-exclusive value: value / (1 + PercentValue1 / 100). For example, 115 with
        /// PercentValue1 "15" gives 115 / 1.15 = 100. The cell is then passed to Decimal_Point and
        /// the totals are recalculated through call_balance. Other columns, an empty cell or an
        /// empty percentage leave the grid unchanged.
        /// </summary>
        private void btnAmtIncTax_Click(object sender, EventArgs e)
        {
            int currentCellIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
            this.chk_numiric(currentCellIndex);
            if ((currentCellIndex == 3) || (currentCellIndex == 4) || (currentCellIndex == 5))
            {
                if ((this.DGV_voucher.CurrentRow.Cells[currentCellIndex].FormattedValue.ToString() != "") && (this.PercentValue1 != ""))
                {
                    // Focus and EndEdit commit the cell being edited before its FormattedValue is
                    // read again and overwritten.
                    this.DGV_voucher.Focus();
                    this.DGV_voucher.EndEdit();
                    this.DGV_voucher.CurrentRow.Cells[currentCellIndex].Value = Convert.ToDouble(this.DGV_voucher.CurrentRow.Cells[currentCellIndex].FormattedValue.ToString()) / (1.0 + (Convert.ToDouble(this.PercentValue1) / 100.0));
                    this.Decimal_Point(currentCellIndex, 18);
                    this.call_balance();
                }
            }
        }

        private void btnBookPass_Click(object sender, EventArgs e)
        {
            if (this.txtBookNo.Text != "")
            {
                // Opens the book-password dialog in set-password mode for the current book and the
                // "ServiceSales" voucher type; nothing opens while the book number is empty.
                new frmBookPassword { SetPassord = true, BookNo = this.txtBookNo.Text, Voucher = "ServiceSales" }.ShowDialog();
            }
        }

        /// <summary>
        /// Imports a whole table from Excel. The method copies dt1 into an untyped table and hands
        /// the import dialog that table, plus the grid's header texts and a column mapping in num.
        /// On acceptance, dt1 is replaced by the dialog's table and rebound. Rows with no non-empty
        /// cell are removed, and totals, column widths and row numbers are refreshed. Any exception
        /// shows a load-failure message.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Clear();
            // Columns.Add() with no arguments creates default-named string columns (Column1,
            // Column2, …), so the copy keeps only the values and the column count of dt1, not its
            // names or types.
            for (int num = 0; num < this.dt1.Columns.Count; num++)
            {
                table.Columns.Add();
            }
            foreach (DataRow current in this.dt1.Rows)
            {
                table.Rows.Add(current.ItemArray);
            }
            try
            {
                frmImportFromExel exel1 = new frmImportFromExel();
                exel1.dataGridView1.DataSource = table;
                exel1.colCount = this.dt1.Columns.Count;
                // col is filled by grid column index; if the grid has more columns than col can
                // hold, the IndexOutOfRangeException goes to the catch below and the failure
                // message is shown.
                for (int num = 0; num < this.DGV_voucher.Columns.Count; num++)
                {
                    exel1.col[num] = this.DGV_voucher.Columns[num].HeaderText;
                }
                // Rows are removed from the last index down so that each removal leaves the
                // indexes still to be visited unchanged.
                for (int num = exel1.dataGridView1.Rows.Count - 1; num >= 0; num--)
                {
                    exel1.dataGridView1.Rows.RemoveAt(num);
                }
                // Mapping values are set only for num[0], num[2] and num[3]; the AccID, prdID,
                // Cost and Prj settings are all set to 0.
                exel1.num[0] = 2;
                exel1.num[2] = 3;
                exel1.num[3] = 5;
                exel1.AccID = 0;
                exel1.prdID = 0;
                exel1.Cost = 0;
                exel1.Prj = 0;
                exel1.ShowDialog();
                if (exel1.select == 1)
                {
                    this.dt1 = exel1.dt;
                    // A blank row is appended to the imported table before it is bound to the
                    // grid.
                    this.dt1.Rows.Add(new object[0]);
                    this.DGV_voucher.DataSource = this.dt1;
                    // The loop stops at Rows.Count - 1, so the last grid row is never checked or
                    // removed.
                    for (int num = 0; num < this.DGV_voucher.Rows.Count - 1; num++)
                    {
                        bool emptyRow = true;
                        for (int colIdx = 0; colIdx < this.DGV_voucher.Columns.Count; colIdx++)
                        {
                            object cellValue = this.DGV_voucher.Rows[num].Cells[colIdx].Value;
                            if ((cellValue != null) && (cellValue.ToString().Length > 0))
                            {
                                emptyRow = false;
                                break;
                            }
                        }
                        if (emptyRow)
                        {
                            this.DGV_voucher.Rows.RemoveAt(num);
                            // Stepping num back after RemoveAt makes the row that moved into this
                            // index get checked too. Example: rows 2 and 3 are empty. Row 2 is
                            // removed and num returns to 1, then to 2, where the former row 3 now
                            // sits and is removed as well.
                            num--;
                        }
                    }
                    this.call_balance();
                    this.auto_size_col(this.DGV_voucher, 0);
                    this.row_num(this.DGV_voucher);
                }
            }
            catch (Exception)
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports chosen columns from Excel into the existing grid. Every visible column from
        /// index 1 up is listed as "index-header", and the grid and dt1 are handed to the dialog
        /// itself, so the dialog works on the live data. After a confirmed import, row numbers,
        /// sizing, write and the balance are refreshed in that order. The wait cursor set here is
        /// not reset in this method.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel excel1 = new frmImportSpecColExcel();
            excel1.num[0] = 2;
            excel1.num[2] = 3;
            excel1.num[3] = 5;
            excel1.AccID = 0;
            excel1.prdID = 0;
            excel1.Cost = 0;
            excel1.Prj = 0;
            for (int num = 1; num < this.DGV_voucher.Columns.Count; num++)
            {
                if (this.DGV_voucher.Columns[num].Visible)
                {
                    excel1.ListColTrg.Items.Add(this.DGV_voucher.Columns[num].Index.ToString() + "-" + this.DGV_voucher.Columns[num].HeaderText);
                }
            }
            // SelectedIndex = 0 needs at least one listed column; if no column past index 0 is
            // visible, this throws ArgumentOutOfRangeException.
            excel1.ListColTrg.SelectedIndex = 0;
            excel1.dgv = this.DGV_voucher;
            excel1.dt1 = this.dt1;
            excel1.ShowDialog();
            if (excel1.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.row_num(this.DGV_voucher);
                this.resize_dgv(this.DGV_voucher);
                this.write();
                this.call_balance();
            }
        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // The dialog opens only when txtBook has text, while the book passed on is txtBookNo.
            if (this.txtBook.Text == "")
            {
                return;
            }
            // The object initializer sets lblRbtTitle1.Text on the label the new form already
            // holds, as part of building the form.
            new frmFastReportVoucher { voucher = "ServiceInvoice", book = this.txtBookNo.Text, RptNum1 = true, lblRbtTitle1 = { Text = "الفاتورة" } }.ShowDialog();
        }

        /// <summary>
        /// Rewinds the stream and decodes every byte with code page 28591 (ISO-8859-1). Each byte
        /// 0–255 becomes the char with the same code, so GetBytes with the same code page later
        /// gives back the exact bytes. Passing false turns off byte-order-mark detection, so
        /// leading bytes are never read as a marker.
        /// </summary>
        public string ReadToEnd(MemoryStream BASE)
        {
            BASE.Position = 0L;
            return new StreamReader(BASE, Encoding.GetEncoding(28591), false).ReadToEnd();
        }

        /// <summary>
        /// Encodes the value as UTF-8 and writes it as one TLV record with the given tag through
        /// TlvEncoding.WriteTlv. The record's bytes are then appended to QRResult as a
        /// one-char-per-byte string. Records pile up in call order, so QRResult has to be cleared
        /// before the first call of a new code.
        /// </summary>
        private void EnqryptQR(uint TagNum, string TagValue)
        {
            MemoryStream outStream = new MemoryStream();
            byte[] bytes = Encoding.UTF8.GetBytes(TagValue);
            TlvEncoding.WriteTlv(outStream, TagNum, bytes);
            this.QRResult = this.QRResult + this.ReadToEnd(outStream);
        }

        /// <summary>
        /// Builds and outputs the FastReport invoice. The method gathers the owner details, logo,
        /// account details, cheque balances, journal number, voucher barcode, the amount in words
        /// and the QR string. It then makes one flat DataTable row per grid line, repeating every
        /// header value in each row. Finally it loads the template chosen for this book and prints
        /// or previews it according to PrintMode.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable owner = new DataTable();
            owner = this.gen.get_owner();
            Report report1 = new Report();
            DataTable data = new DataTable();
            DataTable logo = new DataTable();
            logo = this.gen.get_logo();
            string logoPath = "";
            try
            {
                // Any earlier logo.png in the application folder is deleted first; a failure to
                // delete is ignored and the method carries on.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png"))
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png");
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // The logo bytes in the first row are written to logo.png. A DBNull value writes
                // nothing, and an empty logo table throws into the empty catch. Either way no new
                // file is written.
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    byte[] buffer = (byte[])logo.Rows[0][0];
                    MemoryStream baseStream = new MemoryStream(buffer);
                    FileStream logoFile = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png", FileMode.Create, FileAccess.Write);
                    baseStream.WriteTo(logoFile);
                    logoFile.Close();
                    baseStream.Close();
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // The path is set whether or not a logo file was written, so the report always
                // gets this path in its logo field.
                logoPath = AppDomain.CurrentDomain.BaseDirectory + @"\logo.png";
            }
            catch (Exception)
            {
            }
            DataTable accInfo = new DataTable();
            string accTel = " ";
            string accTaxNo = " ";
            string accAddress = " ";
            string checkBalance = "";
            string afterCheckBalance = "";
            string accRemarks = "";
            string accRemarks1 = "";
            string spotting = "";
            // Only the first account row is read, columns 0 to 4; when no row comes back, phone,
            // tax number and address stay " " and both remarks stay empty.
            accInfo = this.gen.get_cast_info_to_print(this.txtAccID.Text);
            if (accInfo.Rows.Count > 0)
            {
                accTel = accInfo.Rows[0][0].ToString();
                accTaxNo = accInfo.Rows[0][1].ToString();
                accAddress = accInfo.Rows[0][2].ToString();
                accRemarks = accInfo.Rows[0][3].ToString();
                accRemarks1 = accInfo.Rows[0][4].ToString();
            }
            if (this.summry.Rows.Count > 0)
            {
                // Columns 1 and 2 of the first summry row give the cheque balance and the balance
                // after cheques; with no rows both stay empty.
                checkBalance = this.summry.Rows[0][1].ToString();
                afterCheckBalance = this.summry.Rows[0][2].ToString();
            }
            string journalNo = "";
            // getCurrentJournalVocherOP is called twice: once to test for a row and once to read
            // column 0 of it.
            if (this.gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows.Count > 0)
            {
                journalNo = this.gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows[0][0].ToString();
            }
            // The barcode query is assumed to return a row; an empty result throws here, and this
            // method does not catch it.
            string voucherBarcode = this.gen.generateVoucherBarcode(this.txtDoc.Text).Rows[0][0].ToString();
            // This DataAccessLayer1 instance is created and dropped without being used.
            new DataAccessLayer1();
            List<CurrencyInfo> list = new List<CurrencyInfo> {
                new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency)
            };
            try
            {
                // The two conditions run in order and the second overwrites the first. The result
                // is Arabic only when the language is not "en" and chkEnglish is unchecked, and
                // English in every other case. Example: language "ar" with the box checked gives
                // English. A non-numeric total throws into the empty catch and leaves spotting
                // empty.
                ToWord word = new ToWord(Convert.ToDecimal(this.txtGenTotal.Text), list[0]);
                if (Settings.Default.language == "ar" || !this.chkEnglish.Checked)
                {
                    spotting = word.ConvertToArabic();
                }
                if (Settings.Default.language == "en" || this.chkEnglish.Checked)
                {
                    spotting = word.ConvertToEnglish();
                }
            }
            catch (Exception)
            {
            }
            // The QR string is cleared and rebuilt from five tagged records: owner column 0, owner
            // column 15 (the same value later put in the Tax No column), the date text joined to
            // the current short time with "T", the general total, and the tax amount.
            this.QRResult = "";
            this.EnqryptQR(1, owner.Rows[0][0].ToString());
            this.EnqryptQR(2, owner.Rows[0][15].ToString());
            this.EnqryptQR(3, this.dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            this.EnqryptQR(4, this.txtGenTotal.Text);
            this.EnqryptQR(5, this.lblTaxAmount.Text);
            // The joined records are turned back into their bytes and Base64-encoded, and that
            // string is what the report renders as the QR code.
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(this.QRResult);
            this.QRResult = Convert.ToBase64String(bytes);
            // Every column is a string and its name carries both Arabic and English text. The
            // assignments below look columns up by these same names, so a name that does not match
            // exactly throws ArgumentException.
            data.Rows.Clear();
            data.Columns.Clear();
            data.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            data.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            data.Columns.Add("التلفون Tel", typeof(string));
            data.Columns.Add("الفاكس Fax", typeof(string));
            data.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            data.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            data.Columns.Add("صندوق البريد PoBox", typeof(string));
            data.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            data.Columns.Add("شعار المنشأة Logo", typeof(string));
            data.Columns.Add("المستخدم الحالي Current user", typeof(string));
            data.Columns.Add("كيو ار كود QRCode", typeof(string));
            data.Columns.Add("رمز الحساب AccID", typeof(string));
            data.Columns.Add("اسم الحساب AccName", typeof(string));
            data.Columns.Add("طريقة الدفع Pay Way", typeof(string));
            data.Columns.Add("المنشأ Origin", typeof(string));
            data.Columns.Add("التاريخ Date", typeof(string));
            data.Columns.Add("المستند Document", typeof(string));
            data.Columns.Add("الرقم الخاص Sno", typeof(string));
            data.Columns.Add("ملاحظات Remarks", typeof(string));
            data.Columns.Add("بيان القيد المالي details", typeof(string));
            data.Columns.Add("الدفتر Book", typeof(string));
            data.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            data.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            data.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            data.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            data.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            data.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            data.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            data.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            data.Columns.Add("باركود السند Document Barcode", typeof(string));
            data.Columns.Add("التفقيط Spotting", typeof(string));
            data.Columns.Add("رقم الفاتورة Invoice No", typeof(string));
            data.Columns.Add("رصيد سابق Last Balance", typeof(string));
            data.Columns.Add("رصيد جديد New Balance", typeof(string));
            data.Columns.Add("حسم التقريب R Descount", typeof(string));
            data.Columns.Add("مجموع كمي Qty Total", typeof(string));
            data.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
            data.Columns.Add("المجموع SubTotal", typeof(string));
            data.Columns.Add("اجمالي الحسم Descount Total", typeof(string));
            data.Columns.Add("صافي الفاتورة Gen Total", typeof(string));
            data.Columns.Add("حسم قبل الضريبة Pre-tax Descount", typeof(string));
            data.Columns.Add("الوصف Description", typeof(string));
            data.Columns.Add("كمية Qty", typeof(string));
            data.Columns.Add("السعر Price", typeof(string));
            data.Columns.Add("القيمة Total", typeof(string));
            data.Columns.Add("الحسم Descount", typeof(string));
            data.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            data.Columns.Add("الضريبة Tax", typeof(string));
            data.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(string));
            data.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            data.Columns.Add("نوع الضريبة Tax Type", typeof(string));
            data.Columns.Add("نوع المادة Prd Type", typeof(string));
            // One report row is built for every grid row except the last, so a grid with a single
            // row gives an empty table. Each row repeats the company, document, account and total
            // fields, then copies grid cells 1 to 11 as formatted text.
            for (int num = 0; num < this.DGV_voucher.Rows.Count - 1; num++)
            {
                data.Rows.Add(new object[0]);
                data.Rows[num]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                data.Rows[num]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                data.Rows[num]["التلفون Tel"] = owner.Rows[0][2].ToString();
                data.Rows[num]["الفاكس Fax"] = owner.Rows[0][3].ToString();
                data.Rows[num]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                data.Rows[num]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                data.Rows[num]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                data.Rows[num]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                data.Rows[num]["شعار المنشأة Logo"] = logoPath;
                data.Rows[num]["المستخدم الحالي Current user"] = Settings.Default.User;
                data.Rows[num]["كيو ار كود QRCode"] = this.QRResult;
                data.Rows[num]["التاريخ Date"] = this.dtpDate.Text;
                data.Rows[num]["المستند Document"] = this.txtDoc.Text;
                data.Rows[num]["الدفتر Book"] = this.txtBook.Text;
                data.Rows[num]["الرقم الخاص Sno"] = this.txtSno.Text;
                data.Rows[num]["ملاحظات Remarks"] = this.txtRemarks.Text;
                data.Rows[num]["بيان القيد المالي details"] = this.txtVoucherInfo.Text;
                data.Rows[num]["تلفون الحساب Acc Tel"] = accTel;
                data.Rows[num]["الرقم الضريبي للحساب Acc Tax No"] = accTaxNo;
                data.Rows[num]["عنوان الحساب Acc Adress"] = accAddress;
                data.Rows[num]["ملاحظات الحساب Acc Remarks"] = accRemarks;
                data.Rows[num]["1ملاحظات الحساب Acc Remarks1"] = accRemarks1;
                data.Rows[num]["رقم قيد اليومية Journal entry number"] = journalNo;
                data.Rows[num]["رصيد الشيكات Check balance"] = checkBalance;
                data.Rows[num]["رصيد بعد الشيكات After Check balance"] = afterCheckBalance;
                data.Rows[num]["باركود السند Document Barcode"] = voucherBarcode;
                data.Rows[num]["التفقيط Spotting"] = spotting;
                data.Rows[num]["رمز الحساب AccID"] = this.txtAccID.Text;
                data.Rows[num]["اسم الحساب AccName"] = this.txtAccName.Text;
                // With language "ar" the pay-way text is copied as shown. With "en" only the two
                // known Arabic values are turned into "Cash" and "Credit". Any other value or
                // language leaves the field DBNull.
                if (Settings.Default.language == "ar")
                {
                    data.Rows[num]["طريقة الدفع Pay Way"] = this.cmbPayWay.Text;
                }
                if (Settings.Default.language == "en")
                {
                    if (this.cmbPayWay.Text == "نقداً")
                    {
                        data.Rows[num]["طريقة الدفع Pay Way"] = "Cash";
                    }
                    if (this.cmbPayWay.Text == "على الحساب")
                    {
                        data.Rows[num]["طريقة الدفع Pay Way"] = "Credit";
                    }
                }
                data.Rows[num]["المنشأ Origin"] = this.btnOrgin.Text;
                data.Rows[num]["رقم الفاتورة Invoice No"] = this.txtEntNo.Text;
                data.Rows[num]["رصيد سابق Last Balance"] = this.lblLastBalance.Text;
                data.Rows[num]["رصيد جديد New Balance"] = this.lblNewBalance.Text;
                data.Rows[num]["حسم التقريب R Descount"] = this.lblRDescount.Text;
                data.Rows[num]["مجموع كمي Qty Total"] = this.lblQtyCount.Text;
                data.Rows[num]["مجموع الضريبة Tax Total"] = this.lblTaxAmount.Text;
                data.Rows[num]["المجموع SubTotal"] = this.txtSubTotal.Text;
                data.Rows[num]["اجمالي الحسم Descount Total"] = this.lblDescountTotal.Text;
                data.Rows[num]["صافي الفاتورة Gen Total"] = this.txtGenTotal.Text;
                // amt5 is a field of the form, and its value is copied as is into the pre-tax
                // discount column.
                data.Rows[num]["حسم قبل الضريبة Pre-tax Descount"] = this.amt5;
                data.Rows[num]["الوصف Description"] = this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString();
                data.Rows[num]["كمية Qty"] = this.DGV_voucher.Rows[num].Cells[2].FormattedValue.ToString();
                data.Rows[num]["السعر Price"] = this.DGV_voucher.Rows[num].Cells[3].FormattedValue.ToString();
                data.Rows[num]["القيمة Total"] = this.DGV_voucher.Rows[num].Cells[4].FormattedValue.ToString();
                data.Rows[num]["الحسم Descount"] = this.DGV_voucher.Rows[num].Cells[5].FormattedValue.ToString();
                data.Rows[num]["معامل الضريبة Tax Factor"] = this.DGV_voucher.Rows[num].Cells[6].FormattedValue.ToString();
                data.Rows[num]["الضريبة Tax"] = this.DGV_voucher.Rows[num].Cells[7].FormattedValue.ToString();
                data.Rows[num]["القيمة شامل الضريبة value includes tax"] = this.DGV_voucher.Rows[num].Cells[8].FormattedValue.ToString();
                data.Rows[num]["ملاحظات1 Remarks1"] = this.DGV_voucher.Rows[num].Cells[9].FormattedValue.ToString();
                data.Rows[num]["نوع الضريبة Tax Type"] = this.DGV_voucher.Rows[num].Cells[10].FormattedValue.ToString();
                data.Rows[num]["نوع المادة Prd Type"] = this.DGV_voucher.Rows[num].Cells[11].FormattedValue.ToString();
            }
            // The template file name is looked up for the ServiceInvoice voucher and the current
            // book. The data is registered as "ALTENIX", the source name the templates refer to.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + this.gen.getFastReportVoucher("ServiceInvoice", this.txtBookNo.Text).Rows[0][0].ToString());
            report1.RegisterData(data, "ALTENIX");
            // The print dialog is suppressed for direct printing; preview mode switches it back on
            // before showing the prepared report.
            report1.PrintSettings.ShowDialog = false;
            if (this.PrintMode == "print")
            {
                // Single printing takes the copy count from frmSelectPrenter, group printing from
                // frmPrintAll; non-numeric text there throws FormatException.
                if (!this.printGroup)
                {
                    report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                }
                if (this.printGroup)
                {
                    report1.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                }
                report1.Print();
            }
            // The preview is prepared in the FastReport preview control of a new
            // frmFastReportPrintPrevew and shown without blocking. A PrintMode other than "print"
            // or "prevew" loads the template and then does nothing.
            if (this.PrintMode == "prevew")
            {
                frmFastReportPrintPrevew preview1 = new frmFastReportPrintPrevew();
                report1.PrintSettings.ShowDialog = true;
                report1.Preview = preview1.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                preview1.Show();
            }
        }

        /// <summary>
        /// Cleans the rounding discount when focus leaves it. Text that does not parse as a decimal
        /// is cleared, an empty field becomes "0", and the value is stored in RDescValue before the
        /// balance is recalculated. Example: "abc" is cleared to "", then set to "0", giving
        /// RDescValue 0.0.
        /// </summary>
        private void lblRDescount_Leave(object sender, EventArgs e)
        {
            this.chk_numiric(this.lblRDescount);
            if (this.lblRDescount.Text == "")
            {
                this.lblRDescount.Text = "0";
            }
            this.RDescValue = Convert.ToDouble(this.lblRDescount.Text);
            this.call_balance();
        }

        /// <summary>
        /// Text that decimal.TryParse rejects under the current culture is cleared; empty text also
        /// fails the parse and stays empty.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal num;
            if (!decimal.TryParse(txt.Text, out num))
            {
                txt.Clear();
            }
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
            // Opens the cash-payment list for the "ServiceVocher" voucher type and the current
            // book number.
            new frmCashPayList { Vocher = "ServiceVocher", Book = this.txtBookNo.Text }.ShowDialog();
        }

        /// <summary>
        /// Opens the store picker; on select == 1, the first cell of the chosen row becomes the
        /// button's text.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor stor1 = new frmStor();
            stor1.ShowDialog();
            if (stor1.select == 1)
            {
                this.btnStor.Text = stor1.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Opens the stock record of the product in grid cell 12 of the current row, if the user
        /// has permission column 0x3b. Convert.ToString turns a null cell into "", so an empty
        /// product cell does nothing. The product is searched twice, and column 1 of the result is
        /// taken as a 1-based position. Any failure in that lookup is swallowed and no record
        /// opens.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(this.DGV_voucher.CurrentRow.Cells[12].Value) != "")
            {
                DataTable table = new DataTable();
                table = new Gen().get_menu_permmesions(Settings.Default.User);
                if (!Convert.ToBoolean(table.Rows[0][0x3b].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmStockRecord record1 = new frmStockRecord();
                    try
                    {
                        record1.mode = 1;
                        record1.txtPosition.Text = this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[12].Value.ToString()).Rows[0][1].ToString();
                        record1.position = Convert.ToInt32(this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[12].Value.ToString()).Rows[0][1].ToString()) - 1;
                        record1.ShowDialog();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void frmServiceVocher_Load(object sender, EventArgs e)
        {
            // When Einvoice.EnableDelete returns true, the delete, sort, sort-check, post and
            // unpost-all buttons are hidden when the form loads.
            if (this.Einvoice.EnableDelete())
            {
                this.btnDelete.Visible = false;
                this.btnSort.Visible = false;
                this.btnChkSort.Visible = false;
                this.btnPost.Visible = false;
                this.btnUnPostAll.Visible = false;
            }
        }

        /// <summary>
        /// Opens the shared cost-centre search in mode 1. Any current cost-centre ID is first
        /// stored in Settings.Default.costID. On a selection, columns 0 and 1 of the chosen row
        /// fill the ID and name. Exceptions, such as a selection with no current row, are ignored.
        /// </summary>
        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            frmSearchCoast.get_Coast.mode = 1;
            if (this.txtCostCenterID.Text != "")
            {
                Settings.Default.costID = this.txtCostCenterID.Text;
            }
            try
            {
                frmSearchCoast.get_Coast.ShowDialog();
                if (frmSearchCoast.get_Coast.select == 1)
                {
                    this.txtCostCenterID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    this.txtCostCenterName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    this.txtCostCenterName.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            // An ID that the cost-centre search cannot find, including empty text, clears both the
            // ID and the name.
            if (this.cst.get_coast_search1(this.txtCostCenterID.Text).Rows.Count == 0)
            {
                this.txtCostCenterID.Clear();
                this.txtCostCenterName.Clear();
            }
        }

        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            // Opens the cost-centre settings for the "ServiceInvoice" voucher type and the current
            // book number.
            new frmCostSettingInVoucher { voucher = "ServiceInvoice", book = this.txtBookNo.Text }.ShowDialog();
        }

        /// <summary>
        /// Toggles the grid between its normal layout and filling the form. Size and location are
        /// saved before Dock is set to Fill, because docking changes them; restoring undocks first
        /// and then puts back the saved values. The tooltip and icon are switched to show the
        /// action the next click will take.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (this.IsFallScreen)
            {
                this.DGV_voucher.Dock = DockStyle.None;
                this.IsFallScreen = false;
                this.DGV_voucher.Size = new Size(this.dgvW, this.dgvH);
                this.DGV_voucher.Location = new Point(this.dgvLocX, this.dgvLocY);
                this.toolTip1.SetToolTip(this.btnFullSecreen, "ملئ الشاشة");
                this.btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
            else
            {
                this.dgvW = this.DGV_voucher.Width;
                this.dgvH = this.DGV_voucher.Height;
                this.dgvLocX = this.DGV_voucher.Location.X;
                this.dgvLocY = this.DGV_voucher.Location.Y;
                this.DGV_voucher.Dock = DockStyle.Fill;
                this.DGV_voucher.BringToFront();
                this.IsFallScreen = true;
                this.toolTip1.SetToolTip(this.btnFullSecreen, "الغاء ملئ الشاشة");
                this.btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
        }

    }
}
