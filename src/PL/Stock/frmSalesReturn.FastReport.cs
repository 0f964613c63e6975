/*
 * Builds a sales-return voucher report with FastReport and either prints it or shows a preview,
 * and handles several of the form's load and toolbar events. PrintFastReport collects company
 * data, a logo file, the account's contact details, totals from on-form controls and a Base64 QR
 * payload. It then flattens these, together with each grid line, into one table whose column names
 * the report template binds to. The report file is chosen by voucher type "RSales" and the book
 * number, and the PrintMode field decides between printing and previewing. The other handlers
 * adjust buttons and costing options on load, pick a cost center, toggle a full-screen grid and
 * save the checked flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using FastReport;
using System.Data;
using System.Drawing;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        #region "BL"
        /// <summary>
        /// Reads the voucher's header, totals and lines from the form's controls and the gen/str
        /// lookups, loads the matching template, and then prints it or shows a preview according to
        /// PrintMode. Copies come from frmSelectPrenter or frmPrintAll depending on printGroup.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // The first row of the owner table is read without a row check. Its column 0 and
            // column 15 feed both the header fields and QR records 1 and 2.
            dt = gen.get_owner();
            Report report = new Report();
            DataTable dt2 = new DataTable();

            DataTable dd = new DataTable();
            dd = gen.get_logo();
            string p1 = "";
            // Deleting the old logo.png first means a company with no stored logo does not reuse
            // the file left by an earlier print.
            try
            {
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch { }
            try
            {
                // The logo is the first cell of get_logo. A DBNull cell writes nothing. An empty
                // table makes Rows[0] throw, which the empty catch swallows, so printing goes on
                // without a logo file.
                if (dd.Rows[0][0] != DBNull.Value)
                {
                    byte[] b4 = (byte[])(dd.Rows[0][0]);
                    System.IO.MemoryStream memstr4 = new System.IO.MemoryStream(b4);
                    // FileMode.Create truncates any existing file, so the written bytes fully
                    // replace the old content.
                    System.IO.FileStream fostr4 = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    memstr4.WriteTo(fostr4);
                    fostr4.Close();
                    memstr4.Close();
                }

            }
            catch { }
            try
            {
                // p1 is the path string the template receives in its Logo field. Building the path
                // does not check whether the file exists.
                p1 = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            DataTable dtPrdEname = new DataTable();
            DataTable AccInfo = new DataTable();
            string accPhone = " ";
            string accTaxNo = " ";
            string accAdress = " ";
            string accRemarks = "";
            string accRemarks1 = "";
            string prdNameen = "";
            // Columns 0 to 4 of the account row map in order to phone, tax number, address,
            // remarks and remarks 1. With no row, the first three stay a single space and the two
            // remarks stay empty.
            AccInfo = gen.get_cast_info_to_print(txtAccID.Text);
            if (AccInfo.Rows.Count > 0)
            {
                accPhone = AccInfo.Rows[0][0].ToString();
                accTaxNo = AccInfo.Rows[0][1].ToString();
                accAdress = AccInfo.Rows[0][2].ToString();
                accRemarks = AccInfo.Rows[0][3].ToString();
                accRemarks1 = AccInfo.Rows[0][4].ToString();
            }
            string accBlanse = "";
            string accBlanseC = "";
            // The check balance and the balance after checks come from columns 1 and 2 of the
            // first row of the summry table. Both stay empty when it has no rows.
            if (summry.Rows.Count > 0)
            {
                accBlanse = summry.Rows[0][1].ToString();
                accBlanseC = summry.Rows[0][2].ToString();
            }
            string voucher1 = "";
            // The journal entry number stays empty when no journal voucher row exists for this
            // document.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                voucher1 = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // The barcode text is the first cell of generateVoucherBarcode for the document
            // number. It is read without a row check.
            string SplitBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            ALTENIX.DAL.DataAccessLayer1 DAL = new ALTENIX.DAL.DataAccessLayer1();
            List<BL.CurrencyInfo> Currencies = new List<BL.CurrencyInfo>();
            // Only one currency is added, and ToWord receives Currencies[0].
            Currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));

            string spotting = "";


            try
            {
                // Convert.ToDecimal throws on a non-numeric total. The catch then leaves spotting
                // empty, so the amount-in-words field prints blank.
                ALTENIX.BL.ToWord toword = new BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), Currencies[0]);
                // The English check runs second, so it wins whenever both conditions hold. For
                // example, with language "ar" and chkEnglish ticked, the Arabic text is set first
                // and then replaced by the English text.
                if (ALTENIX.Properties.Settings.Default.language == "ar" || !chkEnglish.Checked) spotting = toword.ConvertToArabic();
                if (ALTENIX.Properties.Settings.Default.language == "en" || chkEnglish.Checked) spotting = toword.ConvertToEnglish();
            }
            catch { }
            // QRResult is cleared and then built up in record order 1 to 5: company name, tax
            // number, date plus current short time joined by "T", invoice total and tax amount.
            // The result is turned into bytes with code page 28591, which maps each char 0–255 to
            // one byte, and is then Base64-encoded for the QR field.
            QRResult = "";
            EnqryptQR(1, dt.Rows[0][0].ToString());
            EnqryptQR(2, dt.Rows[0][15].ToString());
            EnqryptQR(3, dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            EnqryptQR(4, txtGenTotal.Text);
            EnqryptQR(5, lblTaxAmount.Text);
            // The records' own bytes, the values' UTF-8 among them, go to the Base64 step.
            byte[] byte64 = Encoding.GetEncoding(28591).GetBytes(QRResult);
            // base64 encoded text
            QRResult = Convert.ToBase64String(byte64);

            dt2.Rows.Clear();
            dt2.Columns.Clear();
            // These column names are the field names the template sees under the data source
            // "ALTENIX". Changing any of them, including the spelling, breaks the template fields
            // that use it.
            dt2.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt2.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt2.Columns.Add("التلفون Tel", typeof(string));
            dt2.Columns.Add("الفاكس Fax", typeof(string));
            dt2.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt2.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt2.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt2.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt2.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt2.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt2.Columns.Add("كيو ار كود QRCode", typeof(string));


            // The account, payment, origin and date fields follow. They are filled per row in the
            // loop below from the account lookup and form controls.
            dt2.Columns.Add("رمز الحساب AccID", typeof(string));
            dt2.Columns.Add("اسم الحساب AccName", typeof(string));
            dt2.Columns.Add("طريقة الدفع Pay Way", typeof(string));
            dt2.Columns.Add("المنشأ Origin", typeof(string));
            dt2.Columns.Add("التاريخ Date", typeof(string));

            dt2.Columns.Add("المستند Document", typeof(string));
            dt2.Columns.Add("الرقم الخاص Sno", typeof(string));
            dt2.Columns.Add("ملاحظات Remarks", typeof(string));
            dt2.Columns.Add("بيان القيد المالي details", typeof(string));
            dt2.Columns.Add("الدفتر Book", typeof(string));

            dt2.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            dt2.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            dt2.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            dt2.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            dt2.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            dt2.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));

            dt2.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            dt2.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            dt2.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt2.Columns.Add("التفقيط Spotting", typeof(string));
            dt2.Columns.Add("رقم الفاتورة Invoice No", typeof(string));

            // The total fields copy on-form label and text box values as displayed, not recomputed
            // sums.
            dt2.Columns.Add("حسم التقريب R Descount", typeof(string));
            dt2.Columns.Add("مجموع كمي Qty Total", typeof(string));
            dt2.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
            dt2.Columns.Add("المجموع SubTotal", typeof(string));
            dt2.Columns.Add("اجمالي الحسم Descount Total", typeof(string));
            dt2.Columns.Add("صافي الفاتورة Gen Total", typeof(string));
            dt2.Columns.Add("حسم قبل الضريبة Pre-tax Descount", typeof(string));

            // The line-item columns match grid cells 1 through 21 in order. Inserting a grid
            // column shifts every mapping below.
            dt2.Columns.Add("رمز المادة PrdID", typeof(string));
            dt2.Columns.Add("اسم المادة PrdName", typeof(string));
            dt2.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dt2.Columns.Add("الوحدة Unit", typeof(string));
            dt2.Columns.Add("كمية1 Qty1", typeof(string));
            dt2.Columns.Add("كمية2 Qty2", typeof(string));
            dt2.Columns.Add("كمية3 Qty3", typeof(string));
            dt2.Columns.Add("السعر Price", typeof(string));
            dt2.Columns.Add("القيمة Total", typeof(string));
            dt2.Columns.Add("الحسم Descount", typeof(string));
            dt2.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            dt2.Columns.Add("الضريبة Tax", typeof(string));
            dt2.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(string));
            dt2.Columns.Add("رقم السند DelyNo", typeof(string));
            dt2.Columns.Add("تاريخ السند Dely Date", typeof(string));
            dt2.Columns.Add("مشروع العميل Customer project", typeof(string));
            dt2.Columns.Add("الرف Rack", typeof(string));
            dt2.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            dt2.Columns.Add("المستودع Warehouse", typeof(string));
            dt2.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            dt2.Columns.Add("الرقم التسلسلي Serial Number", typeof(string));
            dt2.Columns.Add("رقم القطعة Part Number", typeof(string));

            // dt2 starts empty, so Rows.Add() makes row i on each pass. The loop stops at
            // Rows.Count - 1, so the grid's final row is not copied.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                dt2.Rows.Add();
                // Header and total values repeat on every row because the template reads one flat
                // table. Each row carries the same company, account and voucher data next to its
                // own line item.
                dt2.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dt.Rows[0][0].ToString();
                dt2.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dt.Rows[0][1].ToString();
                dt2.Rows[i]["التلفون Tel"] = dt.Rows[0][2].ToString();
                dt2.Rows[i]["الفاكس Fax"] = dt.Rows[0][3].ToString();
                dt2.Rows[i]["العنوان عربي Adress Arabic"] = dt.Rows[0][4].ToString();
                dt2.Rows[i]["العنوان انجليزي Adress Engilish"] = dt.Rows[0][5].ToString();
                dt2.Rows[i]["صندوق البريد PoBox"] = dt.Rows[0][6].ToString();
                dt2.Rows[i]["الرقم الضريبي Tax No"] = dt.Rows[0][15].ToString();
                dt2.Rows[i]["شعار المنشأة Logo"] = p1;
                dt2.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User; ;
                dt2.Rows[i]["كيو ار كود QRCode"] = QRResult;
                dt2.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dt2.Rows[i]["المستند Document"] = txtDoc.Text;
                dt2.Rows[i]["الدفتر Book"] = txtBook.Text;
                dt2.Rows[i]["الرقم الخاص Sno"] = txtSno.Text;
                dt2.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                dt2.Rows[i]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                dt2.Rows[i]["تلفون الحساب Acc Tel"] = accPhone;
                dt2.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = accTaxNo;
                dt2.Rows[i]["عنوان الحساب Acc Adress"] = accAdress;
                dt2.Rows[i]["ملاحظات الحساب Acc Remarks"] = accRemarks;
                dt2.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = accRemarks1;
                dt2.Rows[i]["رقم قيد اليومية Journal entry number"] = voucher1;
                dt2.Rows[i]["رصيد الشيكات Check balance"] = accBlanse;
                dt2.Rows[i]["رصيد بعد الشيكات After Check balance"] = accBlanseC;
                dt2.Rows[i]["باركود السند Document Barcode"] = SplitBarcode;
                dt2.Rows[i]["التفقيط Spotting"] = spotting;

                dt2.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                dt2.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
                // The pay-way field is set only for language "ar" or "en". Any other setting
                // leaves it unassigned.
                if (ALTENIX.Properties.Settings.Default.language == "ar") dt2.Rows[i]["طريقة الدفع Pay Way"] = cmbPayWay.Text;
                if (ALTENIX.Properties.Settings.Default.language == "en") dt2.Rows[i]["طريقة الدفع Pay Way"] = cmbPayWayEn.Text;
                dt2.Rows[i]["المنشأ Origin"] = btnOrgin.Text;
                dt2.Rows[i]["رقم الفاتورة Invoice No"] = txtEntNo.Text;

                dt2.Rows[i]["حسم التقريب R Descount"] = lblRDescount.Text;
                dt2.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                dt2.Rows[i]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;
                dt2.Rows[i]["المجموع SubTotal"] = txtSubTotal.Text;
                dt2.Rows[i]["اجمالي الحسم Descount Total"] = lblDescountTotal.Text;
                dt2.Rows[i]["صافي الفاتورة Gen Total"] = txtGenTotal.Text;
                // amt7 is a form field read as it stands when printing.
                dt2.Rows[i]["حسم قبل الضريبة Pre-tax Descount"] = amt7;

                // Displayed fields use FormattedValue. The English-name lookup below uses the raw
                // Value of the product code cell.
                dt2.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                dt2.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                dtPrdEname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                prdNameen = "";
                // Products without an English name get an empty string. Resetting prdNameen each
                // pass keeps the previous row's name from carrying over.
                if (dtPrdEname.Rows.Count > 0)
                    prdNameen = dtPrdEname.Rows[0][0].ToString();
                dt2.Rows[i]["اسم المادة انجليزي PrdName English"] = prdNameen;
                dt2.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                dt2.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                dt2.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dt2.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                dt2.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dt2.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                dt2.Rows[i]["الحسم Descount"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                dt2.Rows[i]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                dt2.Rows[i]["الضريبة Tax"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                dt2.Rows[i]["القيمة شامل الضريبة value includes tax"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                dt2.Rows[i]["رقم السند DelyNo"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                dt2.Rows[i]["تاريخ السند Dely Date"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                dt2.Rows[i]["مشروع العميل Customer project"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                dt2.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
                dt2.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString();
                dt2.Rows[i]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                dt2.Rows[i]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
                dt2.Rows[i]["الرقم التسلسلي Serial Number"] = DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString();
                dt2.Rows[i]["رقم القطعة Part Number"] = DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString();    
            }



            // The template file name is the first cell of getFastReportVoucher for voucher type
            // "RSales" and the current book number. It is loaded from the FastReport folder under
            // the application base directory.
            report.Load(AppDomain.CurrentDomain.BaseDirectory +"\\FastReport\\" + gen.getFastReportVoucher("RSales",txtBookNo.Text).Rows[0][0].ToString());
            // The name "ALTENIX" must match the data source name the template uses, or its fields
            // find no data.
            report.RegisterData(dt2, "ALTENIX");


            // Direct printing goes to the printer without a print dialog. Only the preview branch
            // turns the dialog back on.
            report.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // The copies text is converted with Convert.ToInt32, so a non-numeric value throws
                // here before Print is called.
                if (!printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                report.Print();
            }
            // PrintMode is compared to the exact string "prevew". Any other value, including
            // "preview", neither prints nor previews.
            if (PrintMode == "prevew")
            {
                ALTENIX.PL.frmFastReportPrintPrevew frmprint = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                // The preview control must be assigned before Prepare and ShowPrepared so the
                // prepared pages render inside frmprint rather than a separate window.
                report.Preview = frmprint.preview1;
                report.Prepare();
                report.ShowPrepared();
                frmprint.Show();
            }
        }
        #endregion

        /// <summary>
        /// When EnableDelete returns true, hides the delete, sort, post and unpost buttons. It then
        /// sets the costing-method options from the store settings row.
        /// </summary>
        private void frmSalesReturn_Load(object sender, EventArgs e)
        {
            
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;

               
            }
            DataTable dt = new DataTable();
            dt = str.get_storSetting();
            // The two conditions are exact opposites, so each load sets exactly one of the two
            // label texts, depending on whether column 10 or 11 is true.
            if (Convert.ToBoolean(dt.Rows[0][11]) || Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";

            if (!Convert.ToBoolean(dt.Rows[0][11]) && !Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "متوسط سعــر الشــراء";

            // When column 26 is true, all four costing-method radio buttons are disabled, so
            // whatever option is already selected stays in place.
            if (Convert.ToBoolean(dt.Rows[0][26]))
            {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
                rdbLIFO.Enabled = false;
                rdbFIFO.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the shared cost-center search in mode 1, seeded with the current code when one is
        /// entered. A row is copied back only when the search sets select to 1.
        /// </summary>
        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.costID = txtCostCenterID.Text;
            try
            {
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    // Any failure, such as no current row in the search grid, is swallowed by the
                    // catch and leaves both text boxes unchanged.
                    txtCostCenterID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears both code and name when the entered code matches no cost center, so the name can
        /// never show for a code that does not exist.
        /// </summary>
        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear(); txtCostCenterName.Clear();
            }
        }



        /// <summary>
        /// Opens the modal cost-setting form keyed by the same voucher type "RSales" and book
        /// number used to pick the report template.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmCostSettingInVoucher frmVocherCosting = new ALTENIX.PL.frmCostSettingInVoucher();
            frmVocherCosting.voucher = "RSales";
            frmVocherCosting.book = txtBookNo.Text;
            frmVocherCosting.ShowDialog();
        }

        /// <summary>
        /// Toggles the voucher grid between filling the form and its saved bounds, tracked by
        /// IsFallScreen.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // Size and location must be saved before Dock is set to Fill, because docking
                // overwrites the grid's bounds.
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
                // Dock is reset to None before the saved size and location are applied. While
                // docked to Fill, those values would be overridden.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new System.Drawing.Size(dgvW, dgvH);
                DGV_voucher.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// CheckedChanged fires on every change of Checked, including changes made in code. The
        /// checked state is therefore saved for this voucher each time, not only on a user click.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;

            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;
            }

            // The voucher is identified to the store by its internal ID, this form's Name,
            // document, entry number and book number.
            gen.UpdateVocherChecked(txtLastIntID.Text, Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Disposes the designer's component container, when it exists, only on an explicit
        /// dispose, and then lets the base Form release its own resources.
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
