/*
 * Handles the print, import, search and helper buttons of the purchase voucher form.
 * PrintFastReport turns the current voucher into a FastReport document. Printing starts in
 * btnPrint1_Click, which blocks frozen and, by admin option, unposted vouchers. It then either
 * prints dataGridView1 through PrintDGV, or asks for a printer and copy count and calls
 * printExtraFinance. PrintFastReport flattens company, account, header and line data into one
 * table, picks a template per account or per book, and prints or previews it according to the
 * shared PrintMode and printGroup fields. The import handlers replace or hand over dt1, the table
 * behind DGV_voucher, and then recompute balances, sizes and row numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Voucher;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        /// <summary>
        /// Print button. It returns without printing for a frozen voucher, for an empty
        /// dataGridView1 and while edit equals 1. PrintMode is set to "print" only after every
        /// check has passed.
        /// </summary>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            // The check compares the displayed status label text, so it depends on the exact
            // wording of lblPost; a frozen voucher is never printed by either path below.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 2 of the first admin-options row is parsed as a boolean; when it is false,
            // vouchers whose label shows the unposted status are refused. Text other than True or
            // False makes Convert.ToBoolean throw.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (dataGridView1.Rows.Count == 0) return;
            if (edit == 1) return;
            PrintMode = "print";
            // The first cell of getFastReportRpt chooses the path: false prints the grid with
            // PrintDGV, true goes through the printer selection dialog.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                    // Overwrites cells 1 and 2 of the grid's last row with the debit and credit
                    // totals so the printout ends with them; the row also changes on screen.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                    // DateTitle is set only for this print and cleared right after, so later
                    // PrintDGV prints don't carry this voucher's date.
                    PrintDGV.DateTitle = dtpDate.Text;
                    PrintDGV.Print_DataGridView(dataGridView1, "قائمة المصاريف الاضافية لفاتورة شراء رقم " + txtEntNo.Text + "\n" + txtBook.Text, this.Name);
                    PrintDGV.DateTitle = "";
            }
            else
            {
                try
                {
                    // Clearing printGroup makes PrintFastReport take its copy count from
                    // frmSelectPrenter's txtCopies rather than from frmPrintAll.
                    printGroup = false;
                    frmSelectPrenter.get_SelectPrenter.ShowDialog();
                    // Printing happens only when the dialog's select flag equals 1; any other
                    // value prints nothing.
                    if (frmSelectPrenter.get_SelectPrenter.select == 1) printExtraFinance();
                }
                catch
                {
                    // Any exception from the dialog or from printExtraFinance ends here, so every
                    // failure shows this same message.
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                    
            }
        }
        private void btnLoadFactor_Click(object sender, EventArgs e)
        {
            // The loading factor dialog is shown modally; nothing is read back from it here.
            frmLoadingFactor n = new frmLoadingFactor();
            n.ShowDialog();
        }
        
        /// <summary>
        /// Copies the formatted text of the current cell into the same column of a row the user
        /// types, counted from 1. Example: with the cursor in column 7 and input 3, the text is
        /// written to Rows[2].Cells[7] and the cursor moves there.
        /// </summary>
        private void btnCellCopy_Click(object sender, EventArgs e)
        {
            frmCopyCell n = new frmCopyCell();
            int columnIndex = 0, rowIndex;

            if (dataGridView1.Rows.Count == 0) return;
            string strValue = "";
            try
            {
                // With no current cell this throws; columnIndex stays 0 and the check below then
                // ends the method.
                columnIndex = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (dataGridView1.CurrentRow == null) return;
            strValue = dataGridView1.CurrentRow.Cells[columnIndex].FormattedValue.ToString();
            // Column 0 and empty values are never copied.
            if (strValue == string.Empty || columnIndex == 0) return;
            n.lblText.Text = "نسخ " + strValue + " الى السطر رقم";
            n.lblText.BackColor = SystemColors.ButtonFace;
            n.lblText.ForeColor = Color.Black;
            n.ShowDialog();
            if (n.select == 1 && n.txt.Text != string.Empty)
            {
                try
                {
                    dataGridView1.Focus();
                    // Non-numeric input, 0 or a row number past the end throws and is swallowed,
                    // leaving the grid unchanged.
                    rowIndex = Convert.ToInt32(n.txt.Text);
                    dataGridView1.Rows[rowIndex - 1].Cells[columnIndex].Value = strValue;
                    dataGridView1.CurrentCell = dataGridView1[columnIndex, rowIndex - 1];
                }
                catch { }
            }

        }
        
        /// <summary>
        /// Opens frmBookPassword in set-password mode for the current book under the Purchase key;
        /// with no book number the dialog isn't shown.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword n = new frmBookPassword();
            if (txtBookNo.Text == string.Empty) return;
            n.SetPassord = true;
            n.BookNo = txtBookNo.Text;
            n.Voucher = "Purchase";
            n.ShowDialog();
        }

        private void chkDescEffect_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons are usable only while chkDescEffect is checked.
            if (chkDescEffect.Checked)
            {
                rdbDescEffectValue.Enabled = true;
                rdbDescEffectQty.Enabled = true;
            }
            else
            {
                rdbDescEffectValue.Enabled = false;
                rdbDescEffectQty.Enabled = false;
            }
        }

        /// <summary>
        /// Searches invoices of the current book and moves the form to the chosen one. Skipped with
        /// no book number or while edit equals 1.
        /// </summary>
        private void btnSerachPrj_Click(object sender, EventArgs e)
        {
            if (txtBookNo.Text == string.Empty) return;
            if (edit == 1) return;
            ALTENIX.PL.AllDocument.frmSearchDoc n = new ALTENIX.PL.AllDocument.frmSearchDoc();
            n.Voucher = "Purchas";
            n.BookNo = txtBookNo.Text;
            n.Text = "البحث عن فواتير الشراء";
            n.lblTableTitle.Text = "جدول الفواتير";
            n.ShowDialog();
            if (n.select == 1)
            {
                DataRow[] foundRows;
                // Doubling single quotes keeps a number containing an apostrophe from breaking the
                // DataTable filter expression. Column 30 of the matched row holds the 1-based
                // position used for navigation.
                foundRows = dt.Select("PruchNo = '" + n.searchNo.ToString().Replace("'", "''") + "'");
                txtPosition.Text = foundRows[0][30].ToString();
                // The checks below clamp the position into 1..dt.Rows.Count and set the navigation
                // buttons to match. Example: with 10 rows and position 10, Next and Last are
                // disabled, Back and First enabled, and position becomes 9. With one row both
                // pairs end disabled. A non-numeric position throws and is swallowed, so nothing
                // is loaded.
                try
                {
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false; btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true; btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false; btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }
                    // position is zero-based, one less than the value shown in txtPosition, and is
                    // set before the two get_last_pruch calls.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }
            }
        }

        private void frmPruchVoucher_Load(object sender, EventArgs e)
        {
            // Without currency permission, the currency name label, button and rate controls are
            // hidden.
            if (!Spec.CRNPermission())
            {
                lblCrnName.Visible = false; btnCrn.Visible = false;
                lblEqu.Visible = false; txtCrnEq.Visible = false;
            }
            // When Einvoice.EnableDelete returns true, the delete, sort, sort-check, post and
            // unpost-all buttons are hidden.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false; btnSort.Visible = false;
                btnChkSort.Visible = false; btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }
        }
        /// <summary>
        /// Imports a whole table: copies dt1 for the import dialog, passes DGV_voucher's headers
        /// and a fixed column map, and on confirmation makes the dialog's table the new dt1.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            // Columns are added without names, so the copy gets default names and takes values by
            // position; each ItemArray fits because the column count equals dt1's.
            DataTable sumTotal = new DataTable();
            sumTotal.Columns.Clear();
            int i = 0;
            for (i = 0; i < dt1.Columns.Count; i++)
                sumTotal.Columns.Add();
            foreach (DataRow tr in dt1.Rows)
            {
                sumTotal.Rows.Add(tr.ItemArray);
            }
            frmImportFromExel frm;
            try
            {
                frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = sumTotal;
                frm.colCount = dt1.Columns.Count;
                for (i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    // Header texts go into frm.col at the same index as their grid column.
                    frm.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                // Rows are removed from the end so each RemoveAt leaves the lower indexes
                // unchanged.
                for (i = frm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    frm.dataGridView1.Rows.RemoveAt(i);
                }
                // Grid column indexes 4, 5, 6, 7, 21 and 22 go into num slots 0 and 2 to 6; slot 1
                // is not set here. frmImportSpecColExcel gets the same values below, so change
                // both together.
                frm.num[0] = 4; frm.num[2] = 5; frm.num[3] = 6;
                frm.num[4] = 7; frm.num[5] = 21; frm.num[6] = 22;
                frm.AccID = 0; frm.prdID = 1; frm.Cost = 0; frm.Prj = 0;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    // The dialog's table replaces dt1, and one blank row is appended before it is
                    // bound to the grid.
                    dt1 = frm.dt;
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // Removes rows whose every cell is null or empty text, stopping before the
                    // grid's last row. RemoveAt(y--) steps back so the row that slides into index
                    // y is checked next; with rows A, blank, blank, B, index 1 is removed twice
                    // and B is then reached at index 1.
                    for (int y = 0; y < DGV_voucher.Rows.Count - 1; y++)
                    {
                        bool isRowEmpty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            Object obj = DGV_voucher.Rows[y].Cells[j].Value;
                            if (obj != null && obj.ToString().Length > 0)
                            {
                                isRowEmpty = false;
                                break;
                            }
                        }
                        if (isRowEmpty)
                        {
                            DGV_voucher.Rows.RemoveAt(y--);
                        }
                    }
                    // Balances, widths and row numbers are recomputed only after the empty rows
                    // are gone, so they reflect the imported lines alone.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                // Any failure in building, showing or applying the import shows this one message;
                // a failure after dt1 was reassigned leaves the new table in place.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports into one target column. The dialog receives the DGV_voucher and dt1 objects
        /// themselves, so this handler only refreshes the form after confirmation.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 4; frm.num[2] = 5; frm.num[3] = 6;
            frm.num[4] = 7; frm.num[5] = 21; frm.num[6] = 22;
            frm.AccID = 0; frm.prdID = 1; frm.Cost = 0; frm.Prj = 0;
            // Starts at column 1, so column 0 is never offered; each visible column is listed as
            // its index, a dash and its header text. SelectedIndex 0 needs at least one listed
            // column.
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible) frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString()
                    + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0;
            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            // select is a bool on this dialog, unlike the int flags of the other dialogs. The wait
            // cursor covers the refresh steps.
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
            
        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // Returns when txtBook is empty; the book passed on is txtBookNo, with both report
            // slots enabled.
            if (txtBook.Text == string.Empty) return;
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "Purchase";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true; frm.RptNum2 = true;
            frm.lblRbtTitle1.Text = "الفاتورة";
            frm.lblRbtTitle2.Text = "المصاريف الاضافية";
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds one flat table for the FastReport template and prints or previews it. Every row
        /// is one line of DGV_voucher with all company, account and header fields repeated, so the
        /// template can read header fields from any row. It reads PrintMode and printGroup, which
        /// must be set before the call.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable owner = new DataTable();
            owner = gen.get_owner();
            FastReport.Report rpt = new FastReport.Report();
            DataTable sumTotal = new DataTable();
            DataTable img = new DataTable();
            img = gen.get_logo();
            string fname = "";
            try
            {
                // The old logo file is removed first, so when the database holds no logo the
                // previous image isn't left in place; failures are ignored.
                if (System.IO.File.Exists("logo.png")) System.IO.File.Delete("logo.png");
            }
            catch { }
            try
            {
                // The first cell of get_logo holds image bytes or DBNull; the bytes are written as
                // they are to logo.png in the working directory. An empty table or a write error
                // is swallowed.
                if (img.Rows[0][0] != DBNull.Value)
                {
                    byte[] photo_aray = (byte[])img.Rows[0][0];
                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(photo_aray);
                    System.IO.FileStream fs = new System.IO.FileStream("logo.png", System.IO.FileMode.Create,
                        System.IO.FileAccess.Write);
                    ms1.WriteTo(fs); fs.Close(); ms1.Close();
                }
            }
            catch { }
            try
            {
                // The template receives the logo as a path string under the application base
                // directory, not as image data.
                fname = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            DataTable dt1 = new DataTable();
            // tel, tax and add default to a single space and the remarks to empty text when
            // get_cast_info_to_print returns no row for the account.
            string tel = " ", tax = " ", add = " ";
            string checkBalance = "", afterCheckBalance = "", remrk = "", remrk1 = "";
            string spot = "", ename = "";
            dt1 = gen.get_cast_info_to_print(txtAccID.Text);
            if (dt1.Rows.Count > 0)
            {
                tel = dt1.Rows[0][0].ToString(); tax = dt1.Rows[0][1].ToString();
                add = dt1.Rows[0][2].ToString(); remrk = dt1.Rows[0][3].ToString();
                remrk1 = dt1.Rows[0][4].ToString();
            }
            // Columns 1 and 2 of the first summry row feed the check balance fields; with no rows
            // they stay empty.
            if (summry.Rows.Count > 0)
            {
                checkBalance = summry.Rows[0][1].ToString();
                afterCheckBalance = summry.Rows[0][2].ToString();
            }
            string jurNo = "";
            // jurNo stays empty when no journal entry is returned for the document.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) jurNo =
                gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // The barcode text is read from the first row of generateVoucherBarcode.
            string brCode1 = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            DataAccessLayer1 ax = new DataAccessLayer1();
            List<CurrencyInfo> currency = new List<CurrencyInfo>();
            currency.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            
            try
            {
                // Converts txtGenTotal to words. Because the second check runs last, English
                // results whenever the language setting is "en" or chkEnglish is checked, and
                // Arabic otherwise. Example: language "ar" with chkEnglish checked sets Arabic,
                // then English over it. A non-numeric total leaves spot empty.
                ToWord toWord = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currency[0]);
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked) spot = toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked) spot = toWord.ConvertToEnglish();
            }
            catch { }
            // Empty payment fields become "0" before they go into the report.
            if (cashPay == string.Empty) cashPay = "0";
            if (CashRet == string.Empty) CashRet = "0";
            cashPay = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", cashPay);

            sumTotal.Rows.Clear();
            sumTotal.Columns.Clear();
            // These column names are the field names the FastReport templates bind to under the
            // data source "ALTENIX". Renaming, retyping or dropping a column breaks any template
            // that uses it.
            sumTotal.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            // Each column name is a field name the templates bind to, and all columns are strings.
            sumTotal.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            sumTotal.Columns.Add("التلفون Tel", typeof(string));
            sumTotal.Columns.Add("الفاكس Fax", typeof(string));
            sumTotal.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            sumTotal.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            sumTotal.Columns.Add("صندوق البريد PoBox", typeof(string));
            sumTotal.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            sumTotal.Columns.Add("شعار المنشأة Logo", typeof(string));
            sumTotal.Columns.Add("المستخدم الحالي Current user", typeof(string));
            sumTotal.Columns.Add("رمز الحساب AccID", typeof(string));
            sumTotal.Columns.Add("اسم الحساب AccName", typeof(string));
            sumTotal.Columns.Add("طريقة الدفع Pay Way", typeof(string));
            sumTotal.Columns.Add("المنشأ Origin", typeof(string));
            sumTotal.Columns.Add("التاريخ Date", typeof(string));
            sumTotal.Columns.Add("المستند Document", typeof(string));
            sumTotal.Columns.Add("الرقم الخاص Sno", typeof(string));
            sumTotal.Columns.Add("ملاحظات Remarks", typeof(string));
            sumTotal.Columns.Add("بيان القيد المالي details", typeof(string));
            sumTotal.Columns.Add("الدفتر Book", typeof(string));
            sumTotal.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            sumTotal.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            sumTotal.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            sumTotal.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            sumTotal.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            sumTotal.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            sumTotal.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            sumTotal.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            sumTotal.Columns.Add("باركود السند Document Barcode", typeof(string));
            sumTotal.Columns.Add("التفقيط Spotting", typeof(string));
            sumTotal.Columns.Add("رقم الفاتورة Invoice No", typeof(string));
            sumTotal.Columns.Add("دفعة الفاتورة Bill payment", typeof(string));
            sumTotal.Columns.Add("اعادة الفعة Change", typeof(string));
            sumTotal.Columns.Add("حسم التقريب R Descount", typeof(string));
            sumTotal.Columns.Add("مجموع كمي Qty Total", typeof(string));
            sumTotal.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
            sumTotal.Columns.Add("المجموع SubTotal", typeof(string));
            sumTotal.Columns.Add("اجمالي الحسم Descount Total", typeof(string));
            sumTotal.Columns.Add("صافي الفاتورة Gen Total", typeof(string));
            sumTotal.Columns.Add("حسم قبل الضريبة Pre-tax Descount", typeof(string));
            sumTotal.Columns.Add("رمز المادة PrdID", typeof(string));
            sumTotal.Columns.Add("اسم المادة PrdName", typeof(string));
            sumTotal.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            sumTotal.Columns.Add("الوحدة Unit", typeof(string));
            sumTotal.Columns.Add("كمية1 Qty1", typeof(string));
            sumTotal.Columns.Add("كمية2 Qty2", typeof(string));
            sumTotal.Columns.Add("كمية3 Qty3", typeof(string));
            sumTotal.Columns.Add("السعر Price", typeof(string));
            sumTotal.Columns.Add("القيمة Total", typeof(string));
            sumTotal.Columns.Add("الحسم Descount", typeof(string));
            sumTotal.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            sumTotal.Columns.Add("الضريبة Tax", typeof(string));
            sumTotal.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(string));
            sumTotal.Columns.Add("رقم السند DelyNo", typeof(string));
            sumTotal.Columns.Add("تاريخ السند Dely Date", typeof(string));
            sumTotal.Columns.Add("مشروع العميل Customer project", typeof(string));
            sumTotal.Columns.Add("الرف Rack", typeof(string));
            sumTotal.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            sumTotal.Columns.Add("المستودع Warehouse", typeof(string));
            sumTotal.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            sumTotal.Columns.Add("الرقم التسلسلي Serial Number", typeof(string));
            sumTotal.Columns.Add("السعر عملة ثانية price second currency", typeof(string));
            sumTotal.Columns.Add("القيمة عملة ثانية Value second currency", typeof(string));
            sumTotal.Columns.Add("رقم القطعة Part Number", typeof(string));
            // Stops one short of Rows.Count, so the grid's last row is never printed; table row i
            // matches grid row i.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                sumTotal.Rows.Add();
                // The company fields come from owner's first row by position: columns 0 to 6 and
                // 15.
                sumTotal.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                sumTotal.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                sumTotal.Rows[i]["التلفون Tel"] = owner.Rows[0][2].ToString();
                sumTotal.Rows[i]["الفاكس Fax"] = owner.Rows[0][3].ToString();
                sumTotal.Rows[i]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                sumTotal.Rows[i]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                sumTotal.Rows[i]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                sumTotal.Rows[i]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                sumTotal.Rows[i]["شعار المنشأة Logo"] = fname;
                sumTotal.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                sumTotal.Rows[i]["التاريخ Date"] = dtpDate.Text;
                sumTotal.Rows[i]["المستند Document"] = txtDoc.Text;
                sumTotal.Rows[i]["الدفتر Book"] = txtBook.Text;
                sumTotal.Rows[i]["الرقم الخاص Sno"] = txtSno.Text;
                sumTotal.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                sumTotal.Rows[i]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                sumTotal.Rows[i]["تلفون الحساب Acc Tel"] = tel;
                sumTotal.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = tax;
                sumTotal.Rows[i]["عنوان الحساب Acc Adress"] = add;
                sumTotal.Rows[i]["ملاحظات الحساب Acc Remarks"] = remrk;
                sumTotal.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = remrk1;
                sumTotal.Rows[i]["رقم قيد اليومية Journal entry number"] = jurNo;
                sumTotal.Rows[i]["رصيد الشيكات Check balance"] = checkBalance;
                sumTotal.Rows[i]["رصيد بعد الشيكات After Check balance"] = afterCheckBalance;
                sumTotal.Rows[i]["باركود السند Document Barcode"] = brCode1;
                sumTotal.Rows[i]["التفقيط Spotting"] = spot;

                sumTotal.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                sumTotal.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
                // Pay Way comes from cmbPayWay for "ar" and cmbPayWayEn for "en"; any other
                // language setting leaves it empty.
                if (Properties.Settings.Default.language == "ar") sumTotal.Rows[i]["طريقة الدفع Pay Way"] = cmbPayWay.Text;
                if (Properties.Settings.Default.language == "en") sumTotal.Rows[i]["طريقة الدفع Pay Way"] = cmbPayWayEn.Text;
                sumTotal.Rows[i]["المنشأ Origin"] = btnOrgin.Text;
                sumTotal.Rows[i]["رقم الفاتورة Invoice No"] = txtEntNo.Text;
                sumTotal.Rows[i]["دفعة الفاتورة Bill payment"] = cashPay;
                sumTotal.Rows[i]["اعادة الفعة Change"] = CashRet;
                sumTotal.Rows[i]["حسم التقريب R Descount"] = lblRDescount.Text;
                sumTotal.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                sumTotal.Rows[i]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;
                sumTotal.Rows[i]["المجموع SubTotal"] = txtSubTotal.Text;
                sumTotal.Rows[i]["اجمالي الحسم Descount Total"] = lblDescountTotal.Text;
                sumTotal.Rows[i]["صافي الفاتورة Gen Total"] = txtGenTotal.Text;
                // amt7, a field of the form, is written as it stands.
                sumTotal.Rows[i]["حسم قبل الضريبة Pre-tax Descount"] = amt7;

                // Line fields are read by fixed cell index, 1 to 23, using the displayed
                // FormattedValue; moving or inserting a DGV_voucher column shifts every field
                // after it.
                sumTotal.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                sumTotal.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                // The English name lookup uses the raw Value of cell 1, not the formatted text,
                // and reuses the local dt1; no result gives an empty name. One query runs per
                // printed line.
                dt1 = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                ename = dt1.Rows.Count > 0 ? dt1.Rows[0][0].ToString() : "";
                sumTotal.Rows[i]["اسم المادة انجليزي PrdName English"] = ename;
                sumTotal.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                sumTotal.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                sumTotal.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                sumTotal.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                sumTotal.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                sumTotal.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                sumTotal.Rows[i]["الحسم Descount"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                sumTotal.Rows[i]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                sumTotal.Rows[i]["الضريبة Tax"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                sumTotal.Rows[i]["القيمة شامل الضريبة value includes tax"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                sumTotal.Rows[i]["رقم السند DelyNo"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                sumTotal.Rows[i]["تاريخ السند Dely Date"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                sumTotal.Rows[i]["مشروع العميل Customer project"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                sumTotal.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
                sumTotal.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString();
                sumTotal.Rows[i]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                sumTotal.Rows[i]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
                sumTotal.Rows[i]["الرقم التسلسلي Serial Number"] = DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString();
                sumTotal.Rows[i]["السعر عملة ثانية price second currency"] = DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString();
                sumTotal.Rows[i]["القيمة عملة ثانية Value second currency"] = DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString();
                sumTotal.Rows[i]["رقم القطعة Part Number"] = DGV_voucher.Rows[i].Cells[23].FormattedValue.ToString();
            }
            string rptName = "";
            // A template file named in column 5 of the account's getAccIDRPT row takes priority;
            // otherwise the book's Purchase template from getFastReportVoucher is loaded. Both are
            // looked up in the FastReport folder under the base directory.
            if (gen.getAccIDRPT(txtAccID.Text).Rows.Count > 0)
            { if (gen.getAccIDRPT(txtAccID.Text).Rows[0][5].ToString() != string.Empty)
                rptName = gen.getAccIDRPT(txtAccID.Text).Rows[0][5].ToString(); }
            if (rptName != string.Empty) rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + rptName);
            else rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" +
                gen.getFastReportVoucher("Purchase", txtBookNo.Text).Rows[0][0].ToString());
            // Templates must refer to the data source by the name ALTENIX.
            rpt.RegisterData(sumTotal, "ALTENIX");
            // Printing goes straight to the printer without the FastReport print dialog; the
            // preview branch turns it back on.
            rpt.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // Copies come from frmSelectPrenter for a single print and from frmPrintAll when
                // printGroup is set; non-numeric copy text throws.
                if (!printGroup) rpt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup) rpt.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                rpt.Print();
                // After the invoice, printExtraFinance also runs whenever txtDebitTotal1 is above
                // zero.
                if (Convert.ToDouble(txtDebitTotal1.Text) > 0) printExtraFinance();
            }
            // PrintMode must equal "prevew" spelled this way; a value other than this and "print"
            // loads the template but outputs nothing.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew s = new frmFastReportPrintPrevew();
                rpt.PrintSettings.ShowDialog = true;
                // The report is bound to the preview control of a new frmFastReportPrintPrevew,
                // prepared, and the window is shown without blocking.
                rpt.Preview = s.preview1;
                rpt.Prepare();
                rpt.ShowPrepared();
                s.Show();
            }
        }
    }
}
