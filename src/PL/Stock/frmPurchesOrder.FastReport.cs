/*
 * Adds Excel import, FastReport printing and grid layout handlers to the purchase order voucher
 * form. Both import paths give the voucher grid's headers and data to an import dialog. When that
 * dialog reports a selection, the handler rebuilds or refreshes the grid, renumbers rows and
 * recomputes balances through call_balance. PrintFastReport flattens the form's header fields,
 * owner details, account details, totals and each grid line into one wide DataTable. It registers
 * that table as "ALTENIX" and prints or previews a template chosen by voucher type and book
 * number. The full-screen toggle keeps the grid's bounds in fields between clicks so the second
 * click can restore them.
 */
namespace ALTENIX.PL.Stock
{
    using ALTENIX.BL;
    using ALTENIX.DAL;
    using ALTENIX.PL.Voucher;
    using ALTENIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmPurchesOrder : Form
    {
        /// <summary>
        /// Copies dt1 column by column into an untyped table, lets the import dialog fill it, and
        /// replaces dt1 with the dialog's result only when select equals 1.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Clear();
            // The copy gets the same number of columns as dt1 but with default names. Each row is
            // added from its ItemArray, so values line up by position rather than by name.
            for (int j = 0; j < this.dt1.Columns.Count; j++)
            {
                dataTable.Columns.Add();
            }
            foreach (DataRow row in this.dt1.Rows)
            {
                dataTable.Rows.Add(row.ItemArray);
            }
            try
            {
                frmImportFromExel exel1 = new frmImportFromExel();
                exel1.dataGridView1.DataSource = dataTable;
                exel1.colCount = this.dt1.Columns.Count;
                // Every grid header is handed to the dialog by position, so col must hold at least
                // as many entries as the grid has columns.
                for (int j = 0; j < this.DGV_voucher.Columns.Count; j++)
                {
                    exel1.col[j] = this.DGV_voucher.Columns[j].HeaderText;
                }
                // The decrement keeps i on the same position after each removal, so the rows of
                // the bound grid are removed one at a time from the front and the dialog starts
                // from the column layout only.
                for (int i = 0; i < exel1.dataGridView1.Rows.Count; i++)
                {
                    exel1.dataGridView1.Rows.RemoveAt(i--);
                }
                // These numbers and ids are passed to the dialog as they stand; index 1 of num is
                // not set here.
                exel1.num[0] = 4;
                exel1.num[2] = 5;
                exel1.num[3] = 6;
                exel1.num[4] = 7;
                exel1.AccID = 0;
                exel1.prdID = 1;
                exel1.Cost = 0;
                exel1.Prj = 0;
                exel1.ShowDialog();
                if (exel1.select == 1)
                {
                    // The imported table becomes the form's data, and the extra empty row appended
                    // to it is left as the trailing line.
                    this.dt1 = exel1.dt;
                    this.dt1.Rows.Add(new object[0x0]);
                    this.DGV_voucher.DataSource = this.dt1;
                    // Stops before the last grid row, so the trailing line is never tested or
                    // removed.
                    for (int i = 0; i < (this.DGV_voucher.Rows.Count - 1); i++)
                    {
                        // A row counts as blank only if every cell is null or converts to empty
                        // text; the first non-empty cell ends the scan for that row.
                        bool flag = true;
                        for (int k = 0; k < this.DGV_voucher.Columns.Count; k++)
                        {
                            object obj2 = this.DGV_voucher.Rows[i].Cells[k].Value;
                            if ((obj2 != null) && (obj2.ToString().Length > 0))
                            {
                                flag = false;
                                break;
                            }
                        }
                        if (flag)
                        {
                            // After a removal, i-- makes the next pass look at the row that moved
                            // into this slot. For example, with rows A, blank, B, the blank row at
                            // index 1 is removed and index 1 is then checked again and holds B.
                            this.DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    this.call_balance();
                    this.auto_size_col(this.DGV_voucher, 0);
                    this.row_num(this.DGV_voucher);
                }
            }
            catch
            {
                // Any exception raised while the dialog is built, shown or while its result is
                // applied ends up here and is reported through the shared OK dialog in red.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Lets the user pick one target grid column and fill it from an Excel sheet; the dialog
        /// receives the live grid and dt1 and works on those same objects.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel excel1 = new frmImportSpecColExcel();
            excel1.num[0] = 4;
            excel1.num[2] = 5;
            excel1.num[3] = 6;
            excel1.num[4] = 7;
            excel1.AccID = 0;
            excel1.prdID = 1;
            excel1.Cost = 0;
            excel1.Prj = 0;
            // Column 0 is skipped and hidden columns are left out. Each entry is the column's
            // index and header joined by a dash, so the grid index can be read back from the text.
            for (int j = 1; j < this.DGV_voucher.Columns.Count; j++)
            {
                if (this.DGV_voucher.Columns[j].Visible)
                {
                    excel1.ListColTrg.Items.Add(this.DGV_voucher.Columns[j].Index.ToString() + "-" + this.DGV_voucher.Columns[j].HeaderText);
                }
            }
            // Selecting index 0 needs at least one visible column after column 0; with an empty
            // list this assignment throws.
            excel1.ListColTrg.SelectedIndex = 0;
            excel1.dgv = this.DGV_voucher;
            excel1.dt1 = this.dt1;
            excel1.ShowDialog();
            if (excel1.select)
            {
                // The grid was changed in place by the dialog, so only numbering, sizing, the
                // write step and balances are refreshed here.
                Cursor.Current = Cursors.WaitCursor;
                this.row_num(this.DGV_voucher);
                this.resize_dgv(this.DGV_voucher);
                this.write();
                this.call_balance();
            }
        }

        /// <summary>
        /// Opens the voucher report selector only when the book field has text. The value passed on
        /// is txtBookNo, not txtBook.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (this.txtBook.Text != string.Empty)
            {
                frmFastReportVoucher voucher1 = new frmFastReportVoucher();
                voucher1.voucher = "PurchaseOrder";
                voucher1.book = this.txtBookNo.Text;
                voucher1.RptNum1 = true;
                voucher1.lblRbtTitle1.Text = "طلبية شراء";
                voucher1.ShowDialog();
            }
        }

        /// <summary>
        /// Builds one report row for each grid line except the last, and repeats the header, owner
        /// and account values on every row, so the template can group or print them from any detail
        /// row.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable table2 = new DataTable();
            // The owner table is read at row 0, columns 0 to 6 and 15, inside the loop, so it must
            // return at least one row for any line to print.
            table2 = this.gen.get_owner();
            FastReport.Report report1 = new FastReport.Report();
            DataTable table1 = new DataTable();
            DataTable table4 = new DataTable();
            table4 = this.gen.get_logo();
            string logoPath = "";
            try
            {
                // Any previous logo.png is removed first. This way a voucher whose logo cell is
                // DBNull does not print a logo left behind by an earlier run.
                if (File.Exists("logo.png"))
                {
                    File.Delete("logo.png");
                }
            }
            catch
            {
            }
            try
            {
                // The first cell of the logo table holds the image bytes; any failure here,
                // including an empty table, is ignored and the report just gets no fresh image.
                if (table4.Rows[0][0] != DBNull.Value)
                {
                    byte[] buffer = (byte[]) table4.Rows[0][0];
                    MemoryStream stream = new MemoryStream(buffer);
                    FileStream stream2 = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(stream2);
                    stream2.Close();
                    stream.Close();
                }
            }
            catch
            {
            }
            try
            {
                // The path is set whether or not a logo was written, and it is built from the
                // application base directory, while the file above is written by relative name.
                logoPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            {
            }
            DataTable table3 = new DataTable();
            DataTable table5 = new DataTable();
            string tel = " ";
            string taxNo = " ";
            string address = " ";
            string checkBalance = "";
            string afterCheckBalance = "";
            string remark1 = "";
            string remark2 = "";
            string spotting = "";
            string englishName = "";
            // Account contact fields keep their default single space when no account row is found;
            // remarks stay empty.
            table5 = this.gen.get_cast_info_to_print(this.txtAccID.Text);
            if (table5.Rows.Count > 0)
            {
                tel = table5.Rows[0][0].ToString();
                taxNo = table5.Rows[0][1].ToString();
                address = table5.Rows[0][2].ToString();
                remark1 = table5.Rows[0][3].ToString();
                remark2 = table5.Rows[0][4].ToString();
            }
            if (this.summry.Rows.Count > 0)
            {
                // Columns 1 and 2 of the first summary row supply the check balance and the
                // balance after checks.
                checkBalance = this.summry.Rows[0][1].ToString();
                afterCheckBalance = this.summry.Rows[0][2].ToString();
            }
            // The barcode is the first cell of the first row returned for the document number.
            string barcode = this.gen.generateVoucherBarcode(this.txtDoc.Text).Rows[0][0].ToString();
            DataAccessLayer1 layer1 = new DataAccessLayer1();
            List<CurrencyInfo> list1 = new List<CurrencyInfo>();
            list1.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                ToWord word1;
                word1 = new ToWord(Convert.ToDecimal(this.txtGenTotal.Text), list1[0]);
                // Both checks can pass, and English is then the value kept. With language "ar" and
                // chkEnglish checked, the Arabic text is replaced by English. With any other
                // language and the box unchecked, only Arabic is produced. If the total is not a
                // valid decimal, the catch leaves spotting empty.
                if ((Settings.Default.language == "ar") || !this.chkEnglish.Checked)
                {
                    spotting = word1.ConvertToArabic();
                }
                if ((Settings.Default.language == "en") || this.chkEnglish.Checked)
                {
                    spotting = word1.ConvertToEnglish();
                }
            }
            catch
            {
            }
            // The column names below are the field names the template binds to, so renaming any of
            // them breaks the matching template field.
            table1.Rows.Clear();
            table1.Columns.Clear();
            table1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            table1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            table1.Columns.Add("التلفون Tel", typeof(string));
            table1.Columns.Add("الفاكس Fax", typeof(string));
            table1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            table1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            table1.Columns.Add("صندوق البريد PoBox", typeof(string));
            table1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            table1.Columns.Add("شعار المنشأة Logo", typeof(string));
            table1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            table1.Columns.Add("رمز الحساب AccID", typeof(string));
            table1.Columns.Add("اسم الحساب AccName", typeof(string));
            table1.Columns.Add("المنشأ Origin", typeof(string));
            table1.Columns.Add("التاريخ Date", typeof(string));
            table1.Columns.Add("المستند Document", typeof(string));
            table1.Columns.Add("الرقم الخاص Sno", typeof(string));
            table1.Columns.Add("ملاحظات Remarks", typeof(string));
            table1.Columns.Add("الدفتر Book", typeof(string));
            table1.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            table1.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            table1.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            table1.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            table1.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            table1.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            table1.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            table1.Columns.Add("باركود السند Document Barcode", typeof(string));
            table1.Columns.Add("التفقيط Spotting", typeof(string));
            table1.Columns.Add("الرقم No", typeof(string));
            table1.Columns.Add("مجموع كمي Qty Total", typeof(string));
            table1.Columns.Add("اجمالي السند Sub Total", typeof(string));
            table1.Columns.Add("مجموع الضريبة Tax Amount", typeof(string));
            table1.Columns.Add("الصافي Gen Total", typeof(string));
            table1.Columns.Add("رمز المادة PrdID", typeof(string));
            table1.Columns.Add("اسم المادة PrdName", typeof(string));
            table1.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            table1.Columns.Add("الوحدة Unit", typeof(string));
            table1.Columns.Add("كمية1 Qty1", typeof(string));
            table1.Columns.Add("كمية2 Qty2", typeof(string));
            table1.Columns.Add("كمية3 Qty3", typeof(string));
            table1.Columns.Add("السعر Price", typeof(string));
            table1.Columns.Add("القيمة Total", typeof(string));
            table1.Columns.Add("الرف Rack", typeof(string));
            table1.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            // Count - 1 leaves out the grid's last row.
            for (int i = 0; i < (this.DGV_voucher.Rows.Count - 1); i++)
            {
                table1.Rows.Add(new object[0x0]);
                table1.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = table2.Rows[0][0].ToString();
                table1.Rows[i]["اسم المنشأة انجليزي Company Name English"] = table2.Rows[0][1].ToString();
                table1.Rows[i]["التلفون Tel"] = table2.Rows[0][2].ToString();
                table1.Rows[i]["الفاكس Fax"] = table2.Rows[0][3].ToString();
                table1.Rows[i]["العنوان عربي Adress Arabic"] = table2.Rows[0][4].ToString();
                table1.Rows[i]["العنوان انجليزي Adress Engilish"] = table2.Rows[0][5].ToString();
                table1.Rows[i]["صندوق البريد PoBox"] = table2.Rows[0][6].ToString();
                table1.Rows[i]["الرقم الضريبي Tax No"] = table2.Rows[0][15].ToString();
                table1.Rows[i]["شعار المنشأة Logo"] = logoPath;
                table1.Rows[i]["المستخدم الحالي Current user"] = Settings.Default.User;
                table1.Rows[i]["التاريخ Date"] = this.dtpDate.Text;
                table1.Rows[i]["المستند Document"] = this.txtDoc.Text;
                table1.Rows[i]["الدفتر Book"] = this.txtBook.Text;
                table1.Rows[i]["الرقم الخاص Sno"] = this.txtSnum.Text;
                table1.Rows[i]["ملاحظات Remarks"] = this.txtRemarks.Text;
                table1.Rows[i]["تلفون الحساب Acc Tel"] = tel;
                table1.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = taxNo;
                table1.Rows[i]["عنوان الحساب Acc Adress"] = address;
                table1.Rows[i]["ملاحظات الحساب Acc Remarks"] = remark1;
                table1.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = remark2;
                table1.Rows[i]["رصيد الشيكات Check balance"] = checkBalance;
                table1.Rows[i]["رصيد بعد الشيكات After Check balance"] = afterCheckBalance;
                table1.Rows[i]["باركود السند Document Barcode"] = barcode;
                table1.Rows[i]["التفقيط Spotting"] = spotting;
                table1.Rows[i]["رمز الحساب AccID"] = this.txtAccID.Text;
                table1.Rows[i]["اسم الحساب AccName"] = this.txtAccName.Text;
                table1.Rows[i]["المنشأ Origin"] = this.btnOrgin.Text;
                table1.Rows[i]["الرقم No"] = this.txtEntNo.Text;
                table1.Rows[i]["مجموع كمي Qty Total"] = this.lblQtyCount.Text;
                table1.Rows[i]["اجمالي السند Sub Total"] = this.txtSubTotal.Text;
                table1.Rows[i]["مجموع الضريبة Tax Amount"] = this.lblTax.Text;
                table1.Rows[i]["الصافي Gen Total"] = this.txtGenTotal.Text;
                // Grid cells 1 to 10 are read by position as product id, name, unit, three
                // quantities, price, total, rack and remarks, so reordering grid columns changes
                // what prints under each heading.
                table1.Rows[i]["رمز المادة PrdID"] = this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                table1.Rows[i]["اسم المادة PrdName"] = this.DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                englishName = "";
                // The English product name is looked up by the raw cell value rather than the
                // formatted text, and stays empty when no row is returned.
                table3 = this.str.getPrdEnamePrint(this.DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (table3.Rows.Count > 0)
                {
                    englishName = table3.Rows[0][0].ToString();
                }
                table1.Rows[i]["اسم المادة انجليزي PrdName English"] = englishName;
                table1.Rows[i]["الوحدة Unit"] = this.DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                table1.Rows[i]["كمية1 Qty1"] = this.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                table1.Rows[i]["كمية2 Qty2"] = this.DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                table1.Rows[i]["كمية3 Qty3"] = this.DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                table1.Rows[i]["السعر Price"] = this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                table1.Rows[i]["القيمة Total"] = this.DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                table1.Rows[i]["الرف Rack"] = this.DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                table1.Rows[i]["ملاحظات1 Remarks1"] = this.DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
            }
            // The template file name comes from the first row returned for "PurchaseOrder" and the
            // book number. The template must refer to the data source "ALTENIX" and these exact
            // column names.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + this.gen.getFastReportVoucher("PurchaseOrder", this.txtBookNo.Text).Rows[0][0].ToString());
            // The alias "ALTENIX" is the data source name the template must use.
            report1.RegisterData(table1, "ALTENIX");
            // Direct printing skips the print dialog; only the preview path turns it back on.
            report1.PrintSettings.ShowDialog = false;
            // Copies come from the batch print dialog when printGroup is set, and from the printer
            // selection dialog otherwise. A non-numeric copies value makes Convert.ToInt32 throw.
            if (this.PrintMode == "print")
            {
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
            // A PrintMode other than "print" or "prevew" builds the data and loads the template
            // but neither prints nor shows anything.
            if (this.PrintMode == "prevew")
            {
                frmFastReportPrintPrevew preview1 = new frmFastReportPrintPrevew();
                report1.PrintSettings.ShowDialog = true;
                report1.Preview = preview1.preview1;
                // The report is prepared into the preview control of a modeless window, which is
                // shown after ShowPrepared has filled it.
                report1.Prepare();
                report1.ShowPrepared();
                preview1.Show();
            }
        }

        /// <summary>
        /// IsFallScreen decides the direction of each click, and the saved size and location are
        /// only valid after a first click has stored them.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!this.IsFallScreen)
            {
                this.dgvW = this.DGV_voucher.Width;
                this.dgvH = this.DGV_voucher.Height;
                this.dgvLocX = this.DGV_voucher.Location.X;
                this.dgvLocY = this.DGV_voucher.Location.Y;
                this.DGV_voucher.Dock = DockStyle.Fill;
                this.DGV_voucher.BringToFront();
                this.IsFallScreen = true;
                this.toolTip1.SetToolTip(this.btnFullSecreen, "الغاء ملئ الشاشة");
                this.btnFullSecreen.Image = Resources.window_no_full_screen_icon;
            }
            else
            {
                // Docking is cleared before the saved size and location are applied; while Dock is
                // Fill, the layout would override these bounds.
                this.DGV_voucher.Dock = DockStyle.None;
                this.IsFallScreen = false;
                this.DGV_voucher.Size = new Size(this.dgvW, this.dgvH);
                this.DGV_voucher.Location = new Point(this.dgvLocX, this.dgvLocY);
                this.toolTip1.SetToolTip(this.btnFullSecreen, "ملئ الشاشة");
                this.btnFullSecreen.Image = Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Disposes the components container when called from Dispose rather than a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
