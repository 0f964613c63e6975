/*
 * Turns the stock-transfer form's current voucher into a FastReport print or preview, and handles
 * a few other form events. PrintFastReport writes the stored company logo to logo.png in the
 * application folder. It then gathers the journal number, the barcode text and the amount in
 * words, and flattens the header fields, company details and grid lines into one table. Every
 * header value is repeated on each line row. That table is registered with a template picked by
 * book number and sent to the printer or a preview window, depending on the PrintMode field. The
 * cost center button and Leave handlers share one search dialog and clear the ID and name pair
 * together, and the full-screen toggle keeps the grid's geometry in fields so it can be restored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.DAL;
using CompleteDateTimePicker;
using System.IO;
using ALTENIX.BL;
using ALTENIX.Properties;
using FastReport;
using ALTENIX.PL.Voucher;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer : Form
    {
        /// <summary>
        /// Needs PrintMode and printGroup to be set before the call. If PrintMode is neither
        /// "print" nor "prevew", the table and template are built but nothing is shown or printed.
        /// Database lookups that index Rows[0] outside a try block (owner, barcode, template name)
        /// throw when they return no rows.
        /// </summary>
        private void PrintFastReport()
        {
            // The busy cursor is set here and is not reset anywhere in this method.
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtCompany = new DataTable();
            // Only row 0 is read, by column position: 0 to 6 for names, phones, addresses and PO
            // box, and 15 for the tax number.
            dtCompany = gen.get_owner();
            Report report1 = new Report();

            DataTable ERPVOUCHERS = new DataTable();

            DataTable tblLogo = new DataTable();
            tblLogo = gen.get_logo();

            string store_img = "";
            try
            {
                // Deleting the file from the previous print first means a voucher with no stored
                // logo gets no image, rather than an old one. Failures such as a locked file are
                // ignored.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\logo.png"))
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\logo.png");
            }
            catch { }

            try
            {
                // A DBNull logo skips the write. An empty logo table throws on Rows[0], which the
                // catch swallows, so the print still goes ahead.
                if (tblLogo.Rows[0][0] != System.DBNull.Value)
                {
                    Byte[] img = (byte[])tblLogo.Rows[0][0];
                    MemoryStream ms = new MemoryStream(img);
                    // FileMode.Create overwrites any file left behind. The raw bytes from the
                    // database become the PNG file unchanged.
                    FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch { }
            try
            {
                // The path is passed to the report even when no file was written, so the template
                // gets a path that may not exist.
                store_img = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }

            DataTable dtEname = new DataTable();

            string strAmountSpell = "";
            string StrPrdEname = "";

            DataTable tblVoucherNumberOP = new DataTable();
            string strOPVoucherNumber = "";

            // The query runs twice when it finds a row. With no row the journal number stays
            // empty.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                strOPVoucherNumber = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            // Unlike the journal lookup, this assumes at least one row comes back.
            tblVoucherNumberOP = gen.generateVoucherBarcode(txtDoc.Text);
            string strVoucherBarcode = tblVoucherNumberOP.Rows[0][0].ToString();

            DataAccessLayer1 objSql = new DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> currency = new List<CurrencyInfo>();
            currency.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // The amount in words comes from the displayed subtotal text. Text that does not
                // parse as a decimal throws, the catch leaves strAmountSpell empty, and printing
                // continues.
                ALTENIX.BL.ToWord objToword = new ALTENIX.BL.ToWord(Convert.ToDecimal(txtSubTotal.Text), currency[0]);
                // Both checks can pass, and the English branch runs second, so it wins. Example:
                // language "ar" with chkEnglish ticked gives Arabic and then English, so English.
                // Arabic survives only when the language is not "en" and the box is unticked.
                if (Settings.Default.language == "ar" || chkEnglish.Checked == false)
                    strAmountSpell = objToword.ConvertToArabic();
                if (Settings.Default.language == "en" || chkEnglish.Checked == true)
                    strAmountSpell = objToword.ConvertToEnglish();
            }
            catch { }

            {
                // The table is rebuilt on every call. Its bilingual column names are the field
                // names the template binds to, so renaming one breaks the matching template field.
                ERPVOUCHERS.Rows.Clear();
                ERPVOUCHERS.Columns.Clear();
                ERPVOUCHERS.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
                ERPVOUCHERS.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
                ERPVOUCHERS.Columns.Add("التلفون Tel", typeof(string));
                ERPVOUCHERS.Columns.Add("الفاكس Fax", typeof(string));
                ERPVOUCHERS.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
                ERPVOUCHERS.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
                ERPVOUCHERS.Columns.Add("صندوق البريد PoBox", typeof(string));
                ERPVOUCHERS.Columns.Add("الرقم الضريبي Tax No", typeof(string));
                ERPVOUCHERS.Columns.Add("شعار المنشأة Logo", typeof(string));

                ERPVOUCHERS.Columns.Add("المستخدم الحالي Current user", typeof(string));
                ERPVOUCHERS.Columns.Add("رمز الحساب المدين Debit AccID", typeof(string));
                ERPVOUCHERS.Columns.Add("اسم الحساب المدين Debit AccName", typeof(string));
                ERPVOUCHERS.Columns.Add("رمز الحساب الدائن Credit AccID", typeof(string));
                ERPVOUCHERS.Columns.Add("اسم الحساب الدائن Credit AccName", typeof(string));
                ERPVOUCHERS.Columns.Add("التاريخ Date", typeof(string));
                ERPVOUCHERS.Columns.Add("المستند Document", typeof(string));
                ERPVOUCHERS.Columns.Add("الرقم الخاص Sno", typeof(string));
                ERPVOUCHERS.Columns.Add("ملاحظات Remarks", typeof(string));
                ERPVOUCHERS.Columns.Add("بيان القيد المالي details", typeof(string));
                ERPVOUCHERS.Columns.Add("الدفتر Book", typeof(string));
                ERPVOUCHERS.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
                ERPVOUCHERS.Columns.Add("باركود السند Document Barcode", typeof(string));
                ERPVOUCHERS.Columns.Add("التفقيط Spotting", typeof(string));
                ERPVOUCHERS.Columns.Add("الرقم No", typeof(string));
                ERPVOUCHERS.Columns.Add("المجموع Gen Total", typeof(string));
                ERPVOUCHERS.Columns.Add("مجموع كمي Qty Total", typeof(string));
                ERPVOUCHERS.Columns.Add("مستودع الاخراج Warehouse Output", typeof(string));
                ERPVOUCHERS.Columns.Add("مستودع الادخال Warehouse Input", typeof(string));
                ERPVOUCHERS.Columns.Add("رمز المادة PrdID", typeof(string));
                ERPVOUCHERS.Columns.Add("اسم المادة PrdName", typeof(string));
                ERPVOUCHERS.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
                ERPVOUCHERS.Columns.Add("الوحدة Unit", typeof(string));
                ERPVOUCHERS.Columns.Add("كمية1 Qty1", typeof(string));
                ERPVOUCHERS.Columns.Add("كمية2 Qty2", typeof(string));
                ERPVOUCHERS.Columns.Add("كمية3 Qty3", typeof(string));
                ERPVOUCHERS.Columns.Add("السعر Price", typeof(string));
                ERPVOUCHERS.Columns.Add("القيمة Total", typeof(string));
                ERPVOUCHERS.Columns.Add("ملاحظات1 Remarks1", typeof(string));
                ERPVOUCHERS.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
                ERPVOUCHERS.Columns.Add("الرقم التسلسلي Serial No", typeof(string));
                // The bound stops one short of the grid's last row. With 4 grid rows, i runs from
                // 0 to 2, giving 3 report rows, and the last grid row never prints.
                for (int i = 0; i <= DGV_voucher.Rows.Count - 1 - 1; i++)
                {


                    // Rows[i] can be used right after Add because the table was emptied above, so
                    // the new row's index always equals i.
                    ERPVOUCHERS.Rows.Add();
                    // Header and company values are copied into every line row because the report
                    // reads a single flat table. An empty grid produces no rows at all.
                    ERPVOUCHERS.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtCompany.Rows[0][0].ToString();
                    ERPVOUCHERS.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtCompany.Rows[0][1].ToString();
                    ERPVOUCHERS.Rows[i]["التلفون Tel"] = dtCompany.Rows[0][2].ToString();
                    ERPVOUCHERS.Rows[i]["الفاكس Fax"] = dtCompany.Rows[0][3].ToString();
                    ERPVOUCHERS.Rows[i]["العنوان عربي Adress Arabic"] = dtCompany.Rows[0][4].ToString();
                    ERPVOUCHERS.Rows[i]["العنوان انجليزي Adress Engilish"] = dtCompany.Rows[0][5].ToString();
                    ERPVOUCHERS.Rows[i]["صندوق البريد PoBox"] = dtCompany.Rows[0][6].ToString();
                    ERPVOUCHERS.Rows[i]["الرقم الضريبي Tax No"] = dtCompany.Rows[0][15].ToString();
                    ERPVOUCHERS.Rows[i]["شعار المنشأة Logo"] = store_img;

                    ERPVOUCHERS.Rows[i]["المستخدم الحالي Current user"] = Settings.Default.User;
                    ERPVOUCHERS.Rows[i]["التاريخ Date"] = dtpDate.Text;
                    ERPVOUCHERS.Rows[i]["المستند Document"] = txtDoc.Text;
                    ERPVOUCHERS.Rows[i]["الدفتر Book"] = txtBook.Text;
                    ERPVOUCHERS.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                    ERPVOUCHERS.Rows[i]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                    ERPVOUCHERS.Rows[i]["رقم قيد اليومية Journal entry number"] = strOPVoucherNumber;
                    ERPVOUCHERS.Rows[i]["باركود السند Document Barcode"] = strVoucherBarcode;
                    ERPVOUCHERS.Rows[i]["التفقيط Spotting"] = strAmountSpell;
                    ERPVOUCHERS.Rows[i]["مستودع الاخراج Warehouse Output"] = btnStorExport.Text;
                    ERPVOUCHERS.Rows[i]["مستودع الادخال Warehouse Input"] = btnStorImport.Text;
                    ERPVOUCHERS.Rows[i]["رمز الحساب المدين Debit AccID"] = txtAccID1.Text;
                    ERPVOUCHERS.Rows[i]["اسم الحساب المدين Debit AccName"] = txtAccName1.Text;
                    ERPVOUCHERS.Rows[i]["رمز الحساب الدائن Credit AccID"] = txtAccID.Text;
                    ERPVOUCHERS.Rows[i]["اسم الحساب الدائن Credit AccName"] = txtAccName.Text;
                    ERPVOUCHERS.Rows[i]["الرقم No"] = txtEntNo.Text;
                    ERPVOUCHERS.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                    ERPVOUCHERS.Rows[i]["المجموع Gen Total"] = txtSubTotal.Text;
                    // FormattedValue gives the text the grid displays. The English-name lookup
                    // below uses the raw Value of the same cell, which throws if that cell is
                    // null.
                    ERPVOUCHERS.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                    // One database query runs per line. A product with no English name prints an
                    // empty string, because StrPrdEname is reset on every pass.
                    dtEname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                    StrPrdEname = "";
                    if (dtEname.Rows.Count > 0)
                        StrPrdEname = dtEname.Rows[0][0].ToString();
                    ERPVOUCHERS.Rows[i]["اسم المادة انجليزي PrdName English"] = StrPrdEname;
                    ERPVOUCHERS.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                    ERPVOUCHERS.Rows[i]["الرقم التسلسلي Serial No"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();

                }
            }
            // The template file name is the first cell returned for the "STrans" voucher type and
            // the book number. It is loaded from the FastReport subfolder of the application
            // directory.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("STrans", txtBookNo.Text).Rows[0][0].ToString());

            // The name "ALTENIX" must match the data source name the template expects.
            report1.RegisterData(ERPVOUCHERS, "ALTENIX");
            // Direct printing skips the printer dialog. The copy count is read from whichever
            // dialog started the print.
            report1.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                


                    // printGroup picks the source of the copy count: the single-printer selection
                    // form when false, the print-all form when true. Non-numeric copy text throws
                    // a FormatException, which is not caught here.
                    if (printGroup == false)

                            report1.PrintSettings.Copies =
                            Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);


                    if (printGroup == true)

                        report1.PrintSettings.Copies =
                        Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);

                                // Print runs whichever branch set the copies.
                                report1.Print();

            }

            // In preview, the print dialog is switched back on so printing from the preview asks
            // the user. The report must be prepared before ShowPrepared can fill the hosted
            // preview control.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew fpre = new frmFastReportPrintPrevew();
                report1.PrintSettings.ShowDialog = true;
                report1.Preview = fpre.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                fpre.Show();
            }
        }



        private void frmStockTransfer_Load(object sender, EventArgs e)
        {
            // When Einvoice.EnableDelete() returns true, the delete, sort, check-sort, post and
            // unpost-all buttons are hidden for the life of this form.
            if (Einvoice.EnableDelete())
            {
                
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }

        }



        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            // The search form is a shared instance, so its mode is set before every show. The
            // current output ID is written to Settings.Default.costID only when the box is
            // non-empty, otherwise the previous value stays.
            PL.Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterIDOut.Text != string.Empty)
                Settings.Default.costID = txtCostCenterIDOut.Text;
            try
            {
                PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                // A select value of 1 means a row was chosen. Exceptions, such as a missing
                // current row, are swallowed and leave both boxes unchanged.
                if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterIDOut.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterNameOut.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterNameOut.Focus();

                }
            }
            catch { }

        }

        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            // An ID that the lookup does not find clears both the ID and the name, so the pair
            // never holds an unknown code.
            if (cst.get_coast_search1(txtCostCenterIDOut.Text).Rows.Count == 0)
            {
                txtCostCenterIDOut.Clear();
                txtCostCenterNameOut.Clear();

            }
        }


        /// <summary>
        /// Same flow as the output cost center, but it fills and writes from the input pair of
        /// boxes.
        /// </summary>
        private void btnSearchCostIn_Click(object sender, EventArgs e)
        {
            PL.Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterIDIn.Text != string.Empty)
                Settings.Default.costID = txtCostCenterIDIn.Text;
            try
            {
                PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterIDIn.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterNameIn.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterNameIn.Focus();

                }
            }
            catch { }

        }

        /// <summary>
        /// Validates the input ID the same way the output Leave handler does, clearing both boxes
        /// on a miss.
        /// </summary>
        private void txtCostCenterIDIn_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostCenterIDIn.Text).Rows.Count == 0)
            {
                txtCostCenterIDIn.Clear();
                txtCostCenterNameIn.Clear();

            }
        }

        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            // The size and location are saved only when entering full screen. The restore branch
            // relies on these fields, so it must not run first.
            if (IsFallScreen == false)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                // Dock Fill overrides the saved size, and BringToFront keeps other controls from
                // covering the grid.
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Undocking comes before Size and Location are set, because a docked control
                // ignores them.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                // The tooltip text and icon are swapped back so the button again offers full
                // screen.
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// CheckedChanged also fires when code sets Checked, for example while loading a voucher.
        /// The database update below then runs in that case too.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked == true)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;
            }
            // The flag is saved under the internal ID, the form's Name, document, entry number and
            // book number, so it is stored per voucher and per form.
            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked,txtDoc.Text,txtEntNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Frees the designer container's components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
