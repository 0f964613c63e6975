/*
 * Builds FastReport printouts for the sales voucher form. Each method copies owner details, header
 * fields and grid lines into a flat DataTable with one row per grid line, repeating the header
 * values on every row. It registers that table under "ALTENIX", loads a template from the
 * FastReport folder under the application base directory, and then prints or previews depending on
 * the shared PrintMode field. PrintFastReport also builds a Base64 TLV string for a QR code and
 * the amount in words. In print mode it can print an additional report on a second printer, and it
 * chains to printExtraFinance when the debit total is positive. The remaining handlers open the
 * extra-finance preview, the template chooser and the cost-center lookup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.DAL;
using ALTENIX.BL;
using System.IO;
using FastReport;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        #region FastReport Print Invoice
        /// <summary>
        /// Prints or previews the journal lines in dataGridView1, using the template in column 2 of
        /// the book's FastReport row. It is called from PrintFastReport in print mode and from
        /// btnPervEX_Click in preview mode, so PrintMode must already hold "print" or "prevew";
        /// with any other value the table is built but nothing is printed or shown.
        /// </summary>
        void printExtraFinance()
        {
            #region "*** Get Variables From Data Base ***"

            Cursor.Current = Cursors.WaitCursor;
            DataTable dtOwner = new DataTable();
            // Only row 0 of the owner table is read: columns 0–6 fill the company name, phone,
            // fax, address and PO box fields, and column 15 fills the tax number.
            dtOwner = gen.get_owner();

            Report fastReport = new Report();

            DataTable t = new DataTable();
            DataTable dtlogo = new DataTable();
            dtlogo = gen.get_logo();
            byte[] bytlogo;
            string logo = "";
            // Any logo.png left over from an earlier print is removed first, so a deleted logo in
            // the database is not reprinted from the old file; a failed delete is ignored.
            try { if (File.Exists("logo.png")) File.Delete("logo.png"); }
            catch { }

            try
            {
                // If the logo table has no rows, Rows[0] throws, the catch swallows it, and no
                // file is written.
                if (dtlogo.Rows[0][0] != DBNull.Value)
                {
                    bytlogo = ((byte[])dtlogo.Rows[0][0]);
                    MemoryStream BASE = new MemoryStream(bytlogo);
                    System.IO.FileStream BASE2 = new System.IO.FileStream(@"logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    BASE.WriteTo(BASE2);
                    BASE2.Close();
                    BASE.Close();
                }
            }
            catch { }
            // The path is set whether or not a file was written above. The report gets this path
            // as text in the Logo column, not the image bytes.
            try { logo = System.AppDomain.CurrentDomain.BaseDirectory + @"\logo.png"; }
            catch { }

            string entjNo = "";
            // entjNo stays empty when the document has no journal voucher row.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                entjNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string myBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            #endregion

            #region  "** تهيئة الجدول**"

            //************************************************************

            t.Rows.Clear();
            // The column names are the binding keys the templates use, so renaming or dropping a
            // column breaks any template field bound to it.
            t.Columns.Clear();
            t.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            t.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));

            t.Columns.Add("التلفون Tel", typeof(string));
            t.Columns.Add("الفاكس Fax", typeof(string));

            t.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            t.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));

            t.Columns.Add("صندوق البريد PoBox", typeof(string));
            t.Columns.Add("الرقم الضريبي Tax No", typeof(string));

            t.Columns.Add("شعار المنشأة Logo", typeof(string));
            t.Columns.Add("المستخدم الحالي Current user", typeof(string));

           

            t.Columns.Add("رقم الفاتورة Invoice No", typeof(string));

            t.Columns.Add("التاريخ Date", typeof(string));
            t.Columns.Add("المستند Document", typeof(string));
            t.Columns.Add("الدفتر Book", typeof(string));
            t.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            t.Columns.Add("مجموع مدين Debit Total", typeof(string));
            t.Columns.Add("مجموع دائن Credit Total", typeof(string));

            t.Columns.Add("مدين Debit", typeof(string));
            t.Columns.Add("دائن Credit", typeof(string));

            t.Columns.Add("رمز الحساب AccID", typeof(string));
            t.Columns.Add("اسم الحساب AccName", typeof(string));
            t.Columns.Add("بيان القيد المالي details", typeof(string));
            t.Columns.Add("نوع الضريبة Tax Type", typeof(string));
            t.Columns.Add("نوع المادة Prd Type", typeof(string));
            t.Columns.Add("المنشأ Origin", typeof(string));
            t.Columns.Add("1الرقم الضريبي Tax No1", typeof(string));
            t.Columns.Add("العملة Currency", typeof(string));
            t.Columns.Add("التعادل CurrencyEQ", typeof(string));
            t.Columns.Add("مدين عملة ثانية Debit Currency", typeof(string));
            t.Columns.Add("دائن عملة ثانية Credit Currency", typeof(string));

             //************************************************************

            #endregion

            for (int i = 0; i <dataGridView1.Rows.Count - 1; i++)
            {
                // The loop stops one short of Rows.Count, so the grid's last row is left out; with
                // 4 grid rows, rows 0–2 are copied. Each row is added just before it is filled,
                // which keeps t.Rows[i] aligned with grid row i.
                t.Rows.Add();

                // Header values are repeated on every detail row because the report reads a single
                // flat table.
                t.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtOwner.Rows[0][0].ToString();
                t.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtOwner.Rows[0][1].ToString();
                t.Rows[i]["التلفون Tel"] = dtOwner.Rows[0][2].ToString();
                t.Rows[i]["الفاكس Fax"] = dtOwner.Rows[0][3].ToString();
                t.Rows[i]["العنوان عربي Adress Arabic"] = dtOwner.Rows[0][4].ToString();
                t.Rows[i]["العنوان انجليزي Adress Engilish"] = dtOwner.Rows[0][5].ToString();
                t.Rows[i]["صندوق البريد PoBox"] = dtOwner.Rows[0][6].ToString();
                t.Rows[i]["الرقم الضريبي Tax No"] = dtOwner.Rows[0][15].ToString(); 
                t.Rows[i]["شعار المنشأة Logo"] = logo.ToString();
                t.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
      
                t.Rows[i]["التاريخ Date"] = dtpDate.Text.ToString();
                t.Rows[i]["المستند Document"] = txtDoc.Text;
                t.Rows[i]["الدفتر Book"] = txtBook.Text;
               
                t.Rows[i]["رقم الفاتورة Invoice No"] = txtEntNo.Text;
                t.Rows[i]["رقم قيد اليومية Journal entry number"] = entjNo.ToString();
                t.Rows[i]["مجموع مدين Debit Total"] = txtDebitTotal1.Text;
                t.Rows[i]["مجموع دائن Credit Total"] = txtCreditTotal1.Text;

                // Grid cells 1 to 13 map in order to Debit, Credit, AccID, AccName, details, Tax
                // Type, Prd Type, Origin, Tax No1, Currency, CurrencyEQ and the two
                // second-currency amounts; cell 0 is not read. Reordering grid columns changes
                // what lands in each field.
                t.Rows[i]["مدين Debit"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                t.Rows[i]["دائن Credit"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();

                t.Rows[i]["رمز الحساب AccID"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                t.Rows[i]["اسم الحساب AccName"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                t.Rows[i]["بيان القيد المالي details"] = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                t.Rows[i]["نوع الضريبة Tax Type"] = dataGridView1.Rows[i].Cells[6].FormattedValue.ToString();
                t.Rows[i]["نوع المادة Prd Type"] = dataGridView1.Rows[i].Cells[7].FormattedValue.ToString();
                t.Rows[i]["المنشأ Origin"] = dataGridView1.Rows[i].Cells[8].FormattedValue.ToString();
                t.Rows[i]["1الرقم الضريبي Tax No1"] = dataGridView1.Rows[i].Cells[9].FormattedValue.ToString();
                t.Rows[i]["العملة Currency"] = dataGridView1.Rows[i].Cells[10].FormattedValue.ToString();
                t.Rows[i]["التعادل CurrencyEQ"] = dataGridView1.Rows[i].Cells[11].FormattedValue.ToString();
                t.Rows[i]["مدين عملة ثانية Debit Currency"] = dataGridView1.Rows[i].Cells[12].FormattedValue.ToString();
                t.Rows[i]["دائن عملة ثانية Credit Currency"] = dataGridView1.Rows[i].Cells[13].FormattedValue.ToString();
            }

            // Column 2 of the book's FastReport row names the extra-finance template;
            // PrintFastReport reads column 0 for the invoice and column 1 for the additional
            // report.
            fastReport.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Sales", txtBookNo.Text).Rows[0][2].ToString());
            fastReport.RegisterData(t, "ALTENIX");
           

            // The copy count comes from the group-print form when printGroup is set, and from the
            // printer-selection form otherwise. Convert.ToInt32 throws if that text box is not a
            // number.
            if (PrintMode == "print")
            {
                if(!printGroup )fastReport.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup) fastReport.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                fastReport.Print();
            }
            // Preview attaches the report to the preview control of a new
            // frmFastReportPrintPrevew, prepares it, and then shows that form without blocking.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew fr = new frmFastReportPrintPrevew();
                fastReport.PrintSettings.ShowDialog = true;
                fastReport.Preview =fr.preview1;
                fastReport.Prepare();
                fastReport.ShowPrepared();
                fr.Show();
            }
        }
        /// <summary>
        /// Decodes a stream's whole contents as text with code page 28591, the same code page
        /// PrintFastReport later uses to turn QRResult back into bytes, so the raw tag and length
        /// bytes survive the trip through a string.
        /// </summary>
        public string ReadToEnd(MemoryStream BASE)
        {
            // WriteTlv leaves the position at the end of the stream; without rewinding, the reader
            // would return an empty string.
            BASE.Position = 0;
            StreamReader sr = new StreamReader(BASE, Encoding.GetEncoding(28591), false);
            return sr.ReadToEnd();
        }
        /// <summary>
        /// Appends one TLV record for TagNum to the shared QRResult field. The value is UTF-8
        /// encoded first, so an Arabic company name contributes more bytes than characters. Callers
        /// must reset QRResult before the first tag, or records from an earlier print remain in
        /// front.
        /// </summary>
        private void EnqryptQR(uint TagNum,String TagValue)
        {
            MemoryStream ms = new MemoryStream();
            byte[] buffer = Encoding.UTF8.GetBytes(TagValue);
            Greensoft.TlvLib.TlvEncoding.WriteTlv(ms, TagNum, buffer);
            QRResult = QRResult + ReadToEnd(ms);
        }
        /// <summary>
        /// Main invoice print. It gathers customer, balance, journal, barcode, amount-in-words and
        /// QR values, and fills one table row per DGV_voucher line. It loads the per-account
        /// template if the account has one and the book template otherwise, then prints or previews
        /// according to PrintMode.
        /// </summary>
        void PrintFastReport()
        {
            #region "*** Get Variables From Data Base ***"

            Cursor.Current = Cursors.WaitCursor;
            DataTable dtOwner = new DataTable();
            dtOwner = gen.get_owner();

            Report fastReport = new Report();
  
            DataTable t = new DataTable();
            DataTable dtlogo = new DataTable();
            dtlogo = gen.get_logo();
            byte[] bytlogo;
            string logo = "";
            // The logo handling matches printExtraFinance: delete the old file, write the database
            // bytes to logo.png, and pass the path as text.
            try { if (File.Exists("logo.png")) File.Delete("logo.png"); }
            catch { }

            try
            {
                if (dtlogo.Rows[0][0] != DBNull.Value)
                {
                    bytlogo = ((byte[])dtlogo.Rows[0][0]);
                    MemoryStream BASE = new MemoryStream(bytlogo);
                    System.IO.FileStream BASE2 = new System.IO.FileStream(@"logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    BASE.WriteTo(BASE2);
                    BASE2.Close();
                    BASE.Close();
                }
            }
            catch { }
            try { logo = System.AppDomain.CurrentDomain.BaseDirectory + @"\logo.png"; }
            catch { }

            #region   "*** QR CODE ***"
            DataTable p = new DataTable();
            DataTable PR = new DataTable();

            //****** تلفون الحساب *************************************
            string telAcc = " ";
            string TaxNoAcc =" ";
            string acc_adress = " ";
            string checkBalance = "";
            string afterCheckBalance = "";
            string remarvcAcc = "";
            string remarvc2_Acc = "";
            string spotting = "";
            string prdEName = "";
            string accEmail = "";

            // Columns 0–4 and 6 of the customer row give the phone, tax number, address, the two
            // remarks and the email; column 5 is not read. If no row is found, the first three
            // keep a single space and the rest stay empty.
            PR = gen.get_cast_info_to_print(txtAccID.Text);
            if (PR.Rows.Count > 0 )
            {
                telAcc = PR.Rows[0][0].ToString();
                TaxNoAcc = PR.Rows[0][1].ToString();
                acc_adress = PR.Rows[0][2].ToString();
                remarvcAcc = PR.Rows[0][3].ToString();
                remarvc2_Acc = PR.Rows[0][4].ToString();

                accEmail = PR.Rows[0][6].ToString();
            }

            // The check balances come from columns 1 and 2 of the summry table's first row, and
            // stay empty when it has no rows.
            if (summry.Rows.Count > 0)
            {
                checkBalance = summry.Rows[0][1].ToString();
                afterCheckBalance = summry.Rows[0][2].ToString();
            }

            string entjNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                entjNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            //****** باركود السند *************************************
            string myBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

            // Only the first currency in the list, the general currency, is used for the amount in
            // words.
            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                ToWord toWord = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currencies[0]);
                // The later assignment wins when both tests pass. With language "ar" and
                // chkEnglish checked, the Arabic text is written and then replaced by the English
                // one. If txtGenTotal is not a valid decimal, the catch leaves spotting empty.
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                    spotting = toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                    spotting = toWord.ConvertToEnglish();
            }
            catch { }

            // Empty payment or change values become "0", so the report shows a number rather than
            // a blank.
            if (cashPay == string.Empty)
                cashPay = "0";
            if (CashRet == string.Empty)
                CashRet = "0";
            // The decimal part of the format pattern is taken from column 18 of Point_DT's first
            // row.
            cashPay = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", cashPay);

            // QRResult is a field shared with EnqryptQR, so it is cleared before the five tags are
            // appended in order.
            QRResult = "";
            // Tags 1 and 2 carry the company's Arabic name and tax number, the same owner columns
            // 0 and 15 printed in the header.
            EnqryptQR(1, dtOwner.Rows[0][0].ToString());
            EnqryptQR(2, dtOwner.Rows[0][15].ToString());
            // Tag 3 joins the picker's date text and the current clock time with a "T", so the
            // time is the moment of printing, not a time stored with the voucher.
            EnqryptQR(3, dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            EnqryptQR(4, txtGenTotal.Text);
            EnqryptQR(5, lblTaxAmount.Text);
            // The concatenated record text is turned back into its original bytes and then Base64, and
            // that one string goes into the QRCode column of every row. For example, 3 bytes
            // become 4 Base64 characters.
            byte[] qrBytes = Encoding.GetEncoding(28591).GetBytes(QRResult);
            QRResult = Convert.ToBase64String(qrBytes);

            #endregion
            #endregion

            //******************************************************************
            #region "Get Accounts IN REPORT"
            p = gen.getAccIDRPT(txtAccID.Text);
            string repotNameACC = "";
            // A non-empty template name in column 4 of the account's report row overrides the book
            // template when the report is loaded below.
            if (p.Rows.Count > 0)
            {
                if (p.Rows[0][4].ToString() != string.Empty)
                    repotNameACC = p.Rows[0][4].ToString();
            }
            #endregion
            //*********************************************************************

            #region  "** تهيئة الجدول**"

            //************************************************************

            t.Rows.Clear();
            // Column names are the template binding keys; this schema is separate from the
            // extra-finance one and shares only some names with it.
            t.Columns.Clear();
            t.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            t.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));

            t.Columns.Add("التلفون Tel", typeof(string));
            t.Columns.Add("الفاكس Fax", typeof(string));

            t.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            t.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));

            t.Columns.Add("صندوق البريد PoBox", typeof(string));
            t.Columns.Add("الرقم الضريبي Tax No", typeof(string));

            t.Columns.Add("شعار المنشأة Logo", typeof(string));
            t.Columns.Add("المستخدم الحالي Current user", typeof(string));
            t.Columns.Add("كيو ار كود QRCode", typeof(string));

           
            t.Columns.Add("رمز الحساب AccID", typeof(string));
            t.Columns.Add("اسم الحساب AccName", typeof(string));
            t.Columns.Add("طريقة الدفع Pay Way", typeof(string));
            t.Columns.Add("المنشأ Origin", typeof(string));
            t.Columns.Add("التاريخ Date", typeof(string));
            t.Columns.Add("المستند Document", typeof(string));
            t.Columns.Add("الرقم الخاص Sno", typeof(string));
            t.Columns.Add("ملاحظات Remarks", typeof(string));
            t.Columns.Add("بيان القيد المالي details", typeof(string));
            t.Columns.Add("الدفتر Book", typeof(string));
            t.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            t.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));

            t.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            t.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            t.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));

            t.Columns.Add("البريد الالكتروني للحساب Acc Email", typeof(string));

            t.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            t.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            t.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            t.Columns.Add("باركود السند Document Barcode", typeof(string));
            t.Columns.Add("التفقيط Spotting", typeof(string));
            t.Columns.Add("رقم الفاتورة Invoice No", typeof(string));
            t.Columns.Add("رصيد سابق Last Balance", typeof(string));
            t.Columns.Add("رصيد جديد New Balance", typeof(string));
            t.Columns.Add("دفعة الفاتورة Bill payment", typeof(string));
            t.Columns.Add("اعادة الفعة Change", typeof(string));
            t.Columns.Add("حسم التقريب R Descount", typeof(string));
            t.Columns.Add("مجموع كمي Qty Total", typeof(string));
            t.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
            t.Columns.Add("المجموع SubTotal", typeof(string));
            t.Columns.Add("اجمالي الحسم Descount Total", typeof(string));
            t.Columns.Add("صافي الفاتورة Gen Total", typeof(string));
            t.Columns.Add("حسم قبل الضريبة Pre-tax Descount", typeof(string));
            t.Columns.Add("رمز المادة PrdID", typeof(string));
            t.Columns.Add("اسم المادة PrdName", typeof(string));
            t.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            t.Columns.Add("الوحدة Unit", typeof(string));
            t.Columns.Add("كمية1 Qty1", typeof(string));
            t.Columns.Add("كمية2 Qty2", typeof(string));
            t.Columns.Add("كمية3 Qty3", typeof(string));
            t.Columns.Add("السعر Price", typeof(string));
            t.Columns.Add("القيمة Total", typeof(string));
            t.Columns.Add("الحسم Descount", typeof(string));
            t.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            t.Columns.Add("الضريبة Tax", typeof(string));
            t.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(string));
            t.Columns.Add("رقم السند DelyNo", typeof(string));
            t.Columns.Add("تاريخ السند Dely Date", typeof(string));
            t.Columns.Add("مشروع العميل Customer project", typeof(string));
            t.Columns.Add("الرف Rack", typeof(string));
            t.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            t.Columns.Add("المستودع Warehouse", typeof(string));
            t.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            t.Columns.Add("الرقم التسلسلي Serial Number", typeof(string));
            t.Columns.Add("السعر عملة ثانية price second currency", typeof(string));
            t.Columns.Add("القيمة عملة ثانية Value second currency", typeof(string));
            t.Columns.Add("تذييلة الفاتورة Invoice Footer", typeof(string));
            t.Columns.Add("رقم القطعة Part Number", typeof(string));

          
            //************************************************************

            #endregion
            #region "** اضافة البيانات ***"
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                // As in printExtraFinance, the grid's last row is skipped and t.Rows[i] tracks
                // grid row i. An empty grid yields an empty table, and the report then has no data
                // rows.
                t.Rows.Add();

                t.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtOwner.Rows[0][0].ToString();
                t.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtOwner.Rows[0][1].ToString();
                t.Rows[i]["التلفون Tel"] = dtOwner.Rows[0][2].ToString();
                t.Rows[i]["الفاكس Fax"] = dtOwner.Rows[0][3].ToString();
                t.Rows[i]["العنوان عربي Adress Arabic"] = dtOwner.Rows[0][4].ToString();
                t.Rows[i]["العنوان انجليزي Adress Engilish"] = dtOwner.Rows[0][5].ToString();
                t.Rows[i]["صندوق البريد PoBox"] = dtOwner.Rows[0][6].ToString();
                t.Rows[i]["الرقم الضريبي Tax No"] = dtOwner.Rows[0][15].ToString(); 
                t.Rows[i]["شعار المنشأة Logo"] = logo.ToString();
                t.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                // The same Base64 QR string is stored on every line, since it describes the whole
                // invoice.
                t.Rows[i]["كيو ار كود QRCode"] = QRResult;
                t.Rows[i]["التاريخ Date"] = dtpDate.Text.ToString();
                t.Rows[i]["المستند Document"] = txtDoc.Text;

                t.Rows[i]["الدفتر Book"] = txtBook.Text;

                t.Rows[i]["الرقم الخاص Sno"] = txtSno.Text;

                t.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                t.Rows[i]["بيان القيد المالي details"] = txtVoucherInfo.Text;
           
                t.Rows[i]["تلفون الحساب Acc Tel"] = telAcc;
                t.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = TaxNoAcc;

                t.Rows[i]["عنوان الحساب Acc Adress"] = acc_adress;
                t.Rows[i]["ملاحظات الحساب Acc Remarks"] = remarvcAcc;
                t.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = remarvc2_Acc;
                t.Rows[i]["رقم قيد اليومية Journal entry number"] = entjNo;
                t.Rows[i]["رصيد الشيكات Check balance"] = checkBalance;
                t.Rows[i]["رصيد بعد الشيكات After Check balance"] = afterCheckBalance;
                t.Rows[i]["باركود السند Document Barcode"] = myBarcode;

                t.Rows[i]["التفقيط Spotting"] = spotting;
                t.Rows[i]["البريد الالكتروني للحساب Acc Email"] = accEmail;
                t.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                t.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
   
                // The pay way is written only for language "ar" or "en"; any other language
                // setting leaves the field unset.
                if (Properties.Settings.Default.language == "ar")
                    t.Rows[i]["طريقة الدفع Pay Way"] = cmbPayWay.Text;

                if (Properties.Settings.Default.language == "en")
                    t.Rows[i]["طريقة الدفع Pay Way"] = cmbPayWayEn.Text;
                
                t.Rows[i]["المنشأ Origin"] = btnOrgin.Text;
                t.Rows[i]["رقم الفاتورة Invoice No"] = txtEntNo.Text;
                t.Rows[i]["رصيد سابق Last Balance"] = lblLastBalance.Text;
                t.Rows[i]["رصيد جديد New Balance"] = lblNewBalance.Text;
                t.Rows[i]["دفعة الفاتورة Bill payment"] = cashPay;
                t.Rows[i]["اعادة الفعة Change"] = CashRet;
                t.Rows[i]["حسم التقريب R Descount"] = lblRDescount.Text;
                t.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                t.Rows[i]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;
                t.Rows[i]["المجموع SubTotal"] = txtSubTotal.Text;
                t.Rows[i]["اجمالي الحسم Descount Total"] = lblDescountTotal.Text;
                t.Rows[i]["صافي الفاتورة Gen Total"] = txtGenTotal.Text;
                // Grid cells 1 to 23 feed the product columns in order; cell 1, the product id, is
                // also used for the English-name lookup.
                t.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                t.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();

                // One lookup per line, keyed on the raw value of cell 1 rather than its formatted
                // text.
                p = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                // prdEName is cleared on each pass so a product with no English name does not
                // inherit the previous line's name.
                prdEName = "";
                if (p.Rows.Count > 0)
                    prdEName = p.Rows[0][0].ToString();

                t.Rows[i]["اسم المادة انجليزي PrdName English"] = prdEName;
                t.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                t.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                t.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                t.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                t.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                t.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                t.Rows[i]["الحسم Descount"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                t.Rows[i]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                t.Rows[i]["الضريبة Tax"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                t.Rows[i]["القيمة شامل الضريبة value includes tax"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                t.Rows[i]["رقم السند DelyNo"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                t.Rows[i]["تاريخ السند Dely Date"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                t.Rows[i]["مشروع العميل Customer project"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                t.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
                t.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString();
                t.Rows[i]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                t.Rows[i]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
                t.Rows[i]["الرقم التسلسلي Serial Number"] = DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString();
                t.Rows[i]["السعر عملة ثانية price second currency"] = DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString();
                t.Rows[i]["القيمة عملة ثانية Value second currency"] = DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString();
                
                t.Rows[i]["تذييلة الفاتورة Invoice Footer"] = txtrptFooter.Text;
                // The same amt7 value is written on every line.
                t.Rows[i]["حسم قبل الضريبة Pre-tax Descount"] = amt7;
                t.Rows[i]["رقم القطعة Part Number"] = DGV_voucher.Rows[i].Cells[23].FormattedValue.ToString();
            }

            #endregion
            // The per-account template takes priority; otherwise column 0 of the book's FastReport
            // row names the invoice template.
            if (repotNameACC != string.Empty)
                fastReport.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + repotNameACC);
            else
                fastReport.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Sales", txtBookNo.Text).Rows[0][0].ToString());
            // The table must be registered under "ALTENIX", the data source name the templates
            // bind to.
            fastReport.RegisterData(t, "ALTENIX");
            // Printing goes straight to the current printer without a dialog; the preview branch
            // below turns the dialog back on.
            fastReport.PrintSettings.ShowDialog = false ;

            if (PrintMode == "print")
            {
                if(!printGroup )fastReport.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup) fastReport.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                fastReport.Print();

                // The additional report reuses the same filled table t, with the template from
                // column 1 of the book row.
                if (chkPrintAddiRpt.Checked)
                {
                    // The default printer is switched only when a report printer is named;
                    // otherwise the additional report goes to the current default.
                    if (lblRptPrinter.Text != string.Empty)
                        SetDefaultPrinter(lblRptPrinter.Text);
                    fastReport.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Sales", txtBookNo.Text).Rows[0][1].ToString());
                    fastReport.RegisterData(t, "ALTENIX");
                    fastReport.PrintSettings.ShowDialog = false;
                    
                    if (!printGroup) fastReport.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                    if (printGroup) fastReport.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                    fastReport.Print(); 
                    
                    // The default is set back to DefulPrinter after the additional print. An
                    // exception in the lines above would skip this restore.
                    SetDefaultPrinter(DefulPrinter);
                }
 

                // printExtraFinance is reached only in print mode, and PrintMode is still "print"
                // there, so the journal lines print too. A debit total of 0 or less skips them.
                if (Convert.ToDouble(txtDebitTotal1.Text ) > 0)
                   printExtraFinance();
            }
          


            // Preview shows only the main invoice report; the additional and extra-finance reports
            // are not chained here.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew fr = new frmFastReportPrintPrevew();

                fastReport.PrintSettings.ShowDialog = true;

                fastReport.Preview = fr.preview1;
                fastReport.Prepare();
                fastReport.ShowPrepared();
                fr.Show();
            } 
        }
        #endregion
        /// <summary>
        /// Opens the template chooser for this book with all three report slots enabled, labelled
        /// as invoice, additional report and additional expenses. It does nothing when no book is
        /// selected.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty)
                return;
            frmFastReportVoucher fr = new frmFastReportVoucher();
            fr.voucher = "Sales";
            fr.book = txtBookNo.Text;
            fr.RptNum1 = true;
            fr.RptNum2 = true;
            fr.RptNum3 = true;
            fr.lblRbtTitle1.Text = "الفاتورة";
            fr.lblRbtTitle2.Text = "تقرير اضافي";
            fr.lblRbtTitle3.Text = "المصاريف الاضافية";
            fr.ShowDialog();
          
        }
        /// <summary>
        /// Previews the extra-finance report after a series of guards. Frozen vouchers are always
        /// refused. Unposted ones are refused unless the admin option allows them. Nothing happens
        /// when the journal grid is empty or the form is in edit mode.
        /// </summary>
        private void btnPervEX_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 2 of the admin options row must parse as a boolean; when it is false,
            // printing of unposted vouchers is blocked.
            if  (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString())    )
            {
                if (lblPost.Text == "غير مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
                
            if (dataGridView1.Rows.Count == 0)
                return;
            if (edit == 1)
                return;
            // PrintMode is set before the FastReport check and is left as "prevew" afterwards,
            // which is the mode later print calls will see unless they set it again.
            PrintMode = "prevew";
            // Column 0 of getFastReportRpt must be true for FastReport actions; otherwise only a
            // message is shown.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "هذا الاجراء خاص بالفاست ريبورت";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Any failure while building or loading the report, such as a missing template
                // file, is reported with a single generic message.
                try
                {
                    printExtraFinance(); 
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
        /// Opens the cost-center search form with the current id preselected through the costID
        /// setting, and copies back the id and name when the form reports select == 1.
        /// </summary>
        private void btnSearchCost_Click(object sender, EventArgs e)
        {

            // The search form is a shared instance, so its mode must be set on every call before
            // it is shown.
            Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterID.Text != string.Empty)
                Properties.Settings.Default.costID = txtCostCenterID.Text;
            try
            {
                Account.frmSearchCoast.get_Coast.ShowDialog();
                // If the search grid has no current row, the exception is swallowed and both text
                // boxes keep their old values.
                if (Account.frmSearchCoast.get_Coast.select == 1)
                {

                    txtCostCenterID.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the lookup finds no cost center for the typed id, both the id and the name are
        /// cleared, so an unknown id is never kept.
        /// </summary>
        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }
        }
    }
}
