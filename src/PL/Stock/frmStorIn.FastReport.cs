/*
 * Part of the frmStorIn form that prints stock-in vouchers through FastReport and handles the side
 * actions of the voucher screen. Group printing sets the shared fields printGroup and PrintMode,
 * moves to the first requested record through the dt table and position, and then steps with
 * btnNext, calling callPrint for each record. PrintFastReport flattens the company details, the
 * voucher header and every grid line into one table and binds it to a report template chosen by
 * the "StorIn" key and the book number. The Excel import handlers replace or fill the field dt1
 * behind DGV_voucher and then recompute the balance. The remaining handlers open the journal, the
 * cost-center lookup, the cost and password dialogs, toggle full screen for the grid and save the
 * checked flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using  CompleteDateTimePicker;
using FastReport;
using System.IO;
using System.Collections.Generic;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorIn : Form
    {
        /// <summary>
        /// Prints a range of records chosen in the shared frmPrintAll dialog, using the first cell
        /// of the first and last rows of dt as the suggested bounds. Nothing is printed unless the
        /// dialog's select is 1, and the run stops at the first frozen record, so records after it
        /// are not printed.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لأوامر الادخال";
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.select == 1)
            {
                // PrintFastReport reads these two fields; printGroup makes it take the copy count
                // from frmPrintAll instead of the printer dialog.
                printGroup = true;
                PrintMode = "print";
               
                // Single quotes are doubled because DataTable.Select uses a filter expression in
                // which a quote would end the string literal.
                DataRow[] rows = dt.Select("PruchNo = '" + ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (rows.Length == 0) return;
                // Column 17 of the matching row holds the one-based position that the navigation
                // code below expects.
                txtPosition.Text = rows[0][17].ToString();
                // These steps clamp the position to 1..dt.Rows.Count and set the navigation
                // buttons to match. With 5 rows and a stored position of 7, the text becomes "5",
                // Next and Last are disabled, Back and First are enabled, and position becomes 4.
                // With a stored "0", the text becomes "1" and position becomes 0.
                try
                {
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

                    if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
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
                    // position is zero-based, while the text box is one-based. It is assigned
                    // before the two loaders are called.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch
                {

                }
                // A record whose post label shows the frozen status is not printed; only the
                // notice is shown.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    callPrint();
                    // Runs until the record number reaches the dialog's "to" value, or until
                    // btnNext is disabled at the last row. For example, a range from 3 to 5 prints
                    // the current record and then clicks Next until txtEntNo is no longer below 5.
                    while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text))
                    {
                        if (!btnNext.Enabled) break;
                        // PerformClick runs the normal Next handler, so each later record is
                        // loaded the same way as manual navigation before it is checked and
                        // printed.
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        callPrint();
                    }
                }
            }
        }
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            gen.col_sum(DGV_voucher);
        }
        /// <summary>
        /// Opens the book password dialog in set mode for the current book. It returns early when
        /// there is no book number. "StorIn" is the same voucher key passed to the cost settings
        /// and fast report dialogs and used for the report template lookup.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword f = new frmBookPassword();
             
            if (txtBookNo.Text == String.Empty) return;
            f.SetPassord = true;
            f.BookNo = txtBookNo.Text;
            f.Voucher = "StorIn";
            f.ShowDialog();
        }

        /// <summary>
        /// Opens the journal report for the current document. This requires the permission flag in
        /// column 16 of the user's menu permissions row.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;

            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable  dt1 = new DataTable();
            dt1 = gen.get_menu_permmesions(Properties.Settings.Default.User );

            // The flag is read as text and parsed, so a value that is not "True" or "False" throws
            // here rather than denying access.
            if (!Convert.ToBoolean(dt1.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            if (txtDoc.Text == string.Empty) return;
            // Both branches build a fresh journal report for this document. When one is already
            // open it is closed first, so the main form keeps at most one journal window in its
            // journal field.
            if (frmMain.get_main.journal == null)
            {
                frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();

                frmSearchOption.frm = null;
                frmMain.get_main.journal.stat = 0;
                frmMain.get_main.journal.Doc = txtDoc.Text;
                frmMain.get_main.journal.MdiParent = frmMain.get_main;
                frmMain.get_main.journal.Show();
            }
            else
            {
                frmMain.get_main.journal.Close();

                frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();

                frmSearchOption.frm = null;
                frmMain.get_main.journal.stat = 0;
                frmMain.get_main.journal.Doc = txtDoc.Text;
                frmMain.get_main.journal.MdiParent = frmMain.get_main;
                frmMain.get_main.journal.Show();
            }
        }

        /// <summary>
        /// Copies the field dt1 into a table with default unnamed columns and hands it to the Excel
        /// import dialog. When the user confirms, the dialog's table becomes the grid's data
        /// source.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt2 = new System.Data.DataTable();
            dt2.Columns.Clear(); 
            // Columns are added without names, so dt2 matches dt1 only by count and position,
            // which is what ItemArray needs to copy each row.
            for (int cr = 0; cr < dt1.Columns.Count; cr++) dt2.Columns.Add();
            foreach (System.Data.DataRow drw in dt1.Rows)
            {
                dt2.Rows.Add(drw.ItemArray);
            }
            try
            {

                frmImportFromExel ex = new frmImportFromExel();
                ex.dataGridView1.DataSource = dt2;
                ex.colCount = dt1.Columns.Count;
                for (int cn = 0; cn < DGV_voucher.Columns.Count; cn++)
                {
                    ex.col[cn] = DGV_voucher.Columns[cn].HeaderText;
                }
                // Rows are removed from the last index down, so removing a row never shifts the
                // index of a row still to be removed.
                for (int rw = ex.dataGridView1.Rows.Count - 1; rw >= 0; rw--)
                {
                    ex.dataGridView1.Rows.RemoveAt(rw);
                }
                // The values 4 to 7 are the grid column indexes that PrintFastReport reads as
                // Qty1, Qty2, Qty3 and Price. prdID 1 matches the grid column read as PrdID.
                ex.num[0] = 4;
                ex.num[2] = 5;
                ex.num[3] = 6;
                ex.num[4] = 7;

                ex.AccID = 0;
                ex.prdID = 1;

                ex.Cost = 0;
                ex.Prj = 0;

                ex.ShowDialog(); 
                if (ex.select == 1)
                {
                    dt1 = ex.dt;
                    // A blank row is appended to the imported table before binding it to the grid.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // Deletes grid rows whose cells are all null or empty and skips the final row.
                    // After a removal, rw is decremented so the row that moved into that index is
                    // checked next. For example, with rows A, empty, empty, B, both empty rows are
                    // removed and A and B remain.
                    for (int rw = 0; rw < DGV_voucher.Rows.Count - 1; rw++)
                    {
                        bool empty = true;
                        for (int co = 0; co < DGV_voucher.Columns.Count; co++)
                        {
                            object val = DGV_voucher.Rows[rw].Cells[co].Value;
                            if (val != null && val.ToString().Length > 0)
                            {
                                empty = false;
                                break;
                            }
                        }
                        if (empty)
                        {
                            DGV_voucher.Rows.RemoveAt(rw--);
                        }
                    }
                    // The totals, column widths and row numbers are recomputed after the rows
                    // change.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports a single Excel column into a column of the current grid. The dialog gets the
        /// grid and dt1 directly, so it can write into them in place.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel f = new frmImportSpecColExcel();
            f.num[0] = 4;
            f.num[2] = 5;
            f.num[3] = 6;
            f.num[4] = 7;
             
            f.AccID = 0;
            f.prdID = 1;

            f.Cost = 0;
            f.Prj = 0;
            // Column 0 is skipped and hidden columns are left out. Each entry reads
            // "index-HeaderText", so the dialog can recover the real grid column index even when
            // hidden columns are skipped.
            for (int cn = 1; cn < DGV_voucher.Columns.Count; cn++)
            {   
                if (DGV_voucher.Columns[cn].Visible) f.ListColTrg.Items.Add(DGV_voucher.Columns[cn].Index.ToString() + "-" + DGV_voucher.Columns[cn].HeaderText);
            }
            f.ListColTrg.SelectedIndex = 0;
            f.dgv = DGV_voucher;
            f.dt1 = dt1;
            f.ShowDialog();
            // Once the dialog reports a selection, the row numbers, layout, write() and the
            // balance are refreshed to reflect the changed cells.
            if (f.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }
        /// <summary>
        /// Opens the report template chooser for stock-in vouchers. The empty check is on txtBook,
        /// but the book passed on is txtBookNo.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty) return;
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "StorIn";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "الأمر";
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds the report data and prints or previews it according to PrintMode: "print" sends
        /// it to the printer without a dialog, and "prevew" opens it in the preview form. Any other
        /// value loads the report and does nothing more. The local dt1 here is separate from the
        /// form's dt1 field used by the import handlers.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable dataTable = new DataTable();
            dataTable = gen.get_owner();
            FastReport.Report fastReport = new FastReport.Report();
            DataTable dt1 = new DataTable();
            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string s = "";
            try
            {
                // The logo file is deleted first so that, when the database has no logo, an older
                // image is not left at that path. Errors from the delete are ignored.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png");
            }
            catch { }

            try
            {
                // The logo bytes in the first cell of get_logo are written to logo.png beside the
                // executable. The report receives only the file path.
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    byte[] img = (byte[])logo.Rows[0][0];
                    var ms = new MemoryStream(img);
                    var fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch { }

            try
            {
                // The path is assigned whether or not a logo file was written, so the report may
                // get a path to a file that is missing.
                s = AppDomain.CurrentDomain.BaseDirectory + @"\logo.png";
            }
            catch
            {

            }
            DataTable dtDetails = new DataTable();
            string sSpot = "";
            string englishName = "";
            string jeNo = "";
            // The journal entry number is the first cell of the first row, or stays empty when the
            // document has no journal rows.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                jeNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string CUrrentBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            var dal = new ALTENIX.DAL.DataAccessLayer1();
            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            // Converts the subtotal into words. The Arabic branch runs first and the English
            // branch overwrites it, so English wins whenever the app language is "en" or
            // chkEnglish is checked. For example, "ar" with the box checked gives English, and
            // "ar" unchecked gives Arabic. A non-numeric subtotal leaves sSpot empty.
            try
            {
                ToWord toWord = new ToWord(Convert.ToDecimal(txtSubTotal.Text), currencies[0]);
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked) sSpot= toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked) sSpot = toWord.ConvertToEnglish();
            }
            catch
            {

            }
            dt1.Rows.Clear();
            dt1.Columns.Clear();
            // These column names are the field names the report file binds to under the "ALTENIX"
            // data source. Renaming one breaks the matching report field.
            dt1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt1.Columns.Add("التلفون Tel", typeof(string));
            dt1.Columns.Add("الفاكس Fax", typeof(string));
            dt1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt1.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt1.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt1.Columns.Add("رمز الحساب المدين Debit AccID", typeof(string));
            dt1.Columns.Add("اسم الحساب المدين Debit AccName", typeof(string));
            dt1.Columns.Add("رمز الحساب الدائن Credit AccID", typeof(string));
            dt1.Columns.Add("اسم الحساب الدائن Credit AccName", typeof(string));
            dt1.Columns.Add("التاريخ Date", typeof(string));
            dt1.Columns.Add("المستند Document", typeof(string));
            dt1.Columns.Add("الرقم الخاص Sno", typeof(string));
            dt1.Columns.Add("ملاحظات Remarks", typeof(string));
            dt1.Columns.Add("بيان القيد المالي details", typeof(string));
            dt1.Columns.Add("الدفتر Book", typeof(string));
            dt1.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            dt1.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt1.Columns.Add("التفقيط Spotting", typeof(string));
            dt1.Columns.Add("الرقم No", typeof(string));
            dt1.Columns.Add("المجموع Gen Total", typeof(string));
            dt1.Columns.Add("مجموع كمي Qty Total", typeof(string));
            dt1.Columns.Add("مستودع الادخال Warehouse Input", typeof(string));
            dt1.Columns.Add("رمز المادة PrdID", typeof(string));
            dt1.Columns.Add("اسم المادة PrdName", typeof(string));
            dt1.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dt1.Columns.Add("الوحدة Unit", typeof(string));
            dt1.Columns.Add("كمية1 Qty1", typeof(string));
            dt1.Columns.Add("كمية2 Qty2", typeof(string));
            dt1.Columns.Add("كمية3 Qty3", typeof(string));
            dt1.Columns.Add("السعر Price", typeof(string));
            dt1.Columns.Add("القيمة Total", typeof(string));
            dt1.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            dt1.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            dt1.Columns.Add("الرقم التسلسلي Serial No", typeof(string));

            // Each grid row except the last becomes one report row. The company, voucher header
            // and totals are repeated on every row, because the report reads everything from this
            // single flat table.
            for (int r = 0; r < DGV_voucher.Rows.Count - 1; r++)
            {
                dt1.Rows.Add();
                // The owner row supplies columns 0 to 6 in order and the tax number from column
                // 15.
                dt1.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = dataTable.Rows[0][0].ToString();
                dt1.Rows[r]["اسم المنشأة انجليزي Company Name English"] = dataTable.Rows[0][1].ToString();
                dt1.Rows[r]["التلفون Tel"] = dataTable.Rows[0][2].ToString();
                dt1.Rows[r]["الفاكس Fax"] = dataTable.Rows[0][3].ToString();
                dt1.Rows[r]["العنوان عربي Adress Arabic"] = dataTable.Rows[0][4].ToString();
                dt1.Rows[r]["العنوان انجليزي Adress Engilish"] = dataTable.Rows[0][5].ToString();
                dt1.Rows[r]["صندوق البريد PoBox"] = dataTable.Rows[0][6].ToString();
                dt1.Rows[r]["الرقم الضريبي Tax No"] = dataTable.Rows[0][15].ToString();
                dt1.Rows[r]["شعار المنشأة Logo"] = s;
                dt1.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dt1.Rows[r]["التاريخ Date"] = dtpDate.Text;
                dt1.Rows[r]["المستند Document"] = txtDoc.Text;
                dt1.Rows[r]["الدفتر Book"] = txtBook.Text;
                dt1.Rows[r]["ملاحظات Remarks"] = txtRemarks.Text;
                dt1.Rows[r]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                dt1.Rows[r]["رقم قيد اليومية Journal entry number"] = jeNo;
                dt1.Rows[r]["باركود السند Document Barcode"] = CUrrentBarcode;
                dt1.Rows[r]["التفقيط Spotting"] = sSpot;

                dt1.Rows[r]["مستودع الادخال Warehouse Input"] = btnStorImport.Text;
                dt1.Rows[r]["رمز الحساب المدين Debit AccID"] = txtAccID1.Text;
                dt1.Rows[r]["اسم الحساب المدين Debit AccName"] = txtAccName1.Text;
                dt1.Rows[r]["رمز الحساب الدائن Credit AccID"] = txtAccID.Text;
                dt1.Rows[r]["اسم الحساب الدائن Credit AccName"] = txtAccName.Text;
                dt1.Rows[r]["الرقم No"] = txtEntNo.Text;
                dt1.Rows[r]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                dt1.Rows[r]["المجموع Gen Total"] = txtSubTotal.Text;

                dt1.Rows[r]["رمز المادة PrdID"] = DGV_voucher.Rows[r].Cells[1].FormattedValue.ToString();
                dt1.Rows[r]["اسم المادة PrdName"] = DGV_voucher.Rows[r].Cells[2].FormattedValue.ToString();
                // Reset for each row, so a product without an English name does not inherit the
                // previous product's name.
                englishName = "";
                // Uses the raw cell value, not the formatted one, so the lookup gets the stored
                // product id. A row whose column 1 value is null throws here.
                dtDetails = str.getPrdEnamePrint(DGV_voucher.Rows[r].Cells[1].Value.ToString());
                if (dtDetails.Rows.Count > 0)
                    englishName = dtDetails.Rows[0][0].ToString();
                dt1.Rows[r]["اسم المادة انجليزي PrdName English"] = englishName;

                // Grid columns 3 to 11 map one-to-one, in order, onto the report fields from Unit
                // to Serial No, using the formatted text shown in the grid.
                dt1.Rows[r]["الوحدة Unit"] = DGV_voucher.Rows[r].Cells[3].FormattedValue.ToString();
                dt1.Rows[r]["كمية1 Qty1"] = DGV_voucher.Rows[r].Cells[4].FormattedValue.ToString();
                dt1.Rows[r]["كمية2 Qty2"] = DGV_voucher.Rows[r].Cells[5].FormattedValue.ToString();
                dt1.Rows[r]["كمية3 Qty3"] = DGV_voucher.Rows[r].Cells[6].FormattedValue.ToString();
                dt1.Rows[r]["السعر Price"] = DGV_voucher.Rows[r].Cells[7].FormattedValue.ToString();
                dt1.Rows[r]["القيمة Total"] = DGV_voucher.Rows[r].Cells[8].FormattedValue.ToString();
                dt1.Rows[r]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[r].Cells[9].FormattedValue.ToString();
                dt1.Rows[r]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[r].Cells[10].FormattedValue.ToString();
                dt1.Rows[r]["الرقم التسلسلي Serial No"] = DGV_voucher.Rows[r].Cells[11].FormattedValue.ToString();
            }
            // The template file name comes from the first cell returned for the "StorIn" voucher
            // and this book, and is loaded from the FastReport folder under the application
            // directory.
            fastReport.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + gen.getFastReportVoucher("StorIn", txtBookNo.Text).Rows[0][0].ToString());
            // The table is registered under the name "ALTENIX", the data source name the
            // template's fields refer to.
            fastReport.RegisterData(dt1, "ALTENIX");
            fastReport.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // Single prints take the copy count from the shared printer selection dialog, and
                // group prints take it from frmPrintAll. Non-numeric text in either throws.
                if (!printGroup) fastReport.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup) fastReport.PrintSettings.Copies = Convert.ToInt32 (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);            
                fastReport.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frmPrincReprt = new frmFastReportPrintPrevew();
                fastReport.PrintSettings.ShowDialog = true;
                // The report is prepared into the preview control of a new preview form, which is
                // then shown modelessly.
                fastReport.Preview = frmPrincReprt.preview1;
                fastReport.Prepare();
                fastReport.ShowPrepared();
                frmPrincReprt.Show();
            }
        }

        private void frmStorIn_Load(object sender, EventArgs e)
        {
            
            // When Einvoice.EnableDelete() returns true, the delete, sort, sort-check, post and
            // unpost-all buttons are hidden on load.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }

        }
        /// <summary>
        /// Opens the shared cost-center search in mode 1, seeding the costID setting with the
        /// current id when one is entered. Id and name are taken from cells 0 and 1 of the selected
        /// row.
        /// </summary>
        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterID.Text != string.Empty) ALTENIX.Properties.Settings.Default.costID = txtCostCenterID.Text;
            try
            {

                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();

                }
            }
            catch { }
        }

        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {

            // When the id typed in is not found, including an empty id, both id and name are
            // cleared so a name is never left paired with an unknown id.
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
               
                 
            }

        }

        /// <summary>
        /// Opens cost settings for stock-in vouchers of the current book.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            frmCostSettingInVoucher frmCostSettingIn = new frmCostSettingInVoucher();
            frmCostSettingIn.voucher = "StorIn";
            frmCostSettingIn.book = txtBookNo.Text;
            frmCostSettingIn.ShowDialog();
        }
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            // Full Screen for DataGridView 
            if (!IsFallScreen)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Updates the checked badge and colour, then saves the flag for this voucher, keyed by
        /// txtLastIntID, the form name, document, record number and book. CheckedChanged also fires
        /// when code sets Checked, so loading a record that changes the box also writes the flag.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = System.Drawing.Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = System.Drawing.Color.Transparent;
            }

            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds components that need disposal,
            // hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
