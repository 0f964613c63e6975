/*
 * Builds a one-row data table for a debit note and prints or previews it through a FastReport
 * template, with a few event handlers of the same form. PrintFastReport reads company, logo,
 * currency and account data through gen and crn, plus the form's text boxes and the summry table.
 * It derives the total including tax, the amount in words and a Base64 QR string. It then loads
 * the template chosen by the voucher key "DebitNot" and the book number. PrintMode and printGroup
 * decide whether it prints, with which copy count, or opens a preview window.
 */
using System;
using ALTENIX.BL;
using System.Data;
using System.Windows.Forms;
using Greensoft.TlvLib;
using ALTENIX.DAL;
using System.IO;

namespace ALTENIX.PL.Voucher {
    public partial class frmDebitNote : Form {
        /// <summary>
        /// Runs top to bottom with no early exit, so every lookup below runs before anything is
        /// printed. Several steps index Rows[0] directly, so an empty result from the owner,
        /// barcode, currency or template lookups throws instead of printing.
        /// </summary>
        private void PrintFastReport() {
            Cursor.Current = Cursors.WaitCursor;
            DataTable cm = new DataTable();
            // cm holds the get_owner row. Columns 0 to 6, 15 and 18 of it are used below for the
            // company fields, the tax number and the number of decimal places.
            cm = gen.get_owner();
            FastReport.Report rep = new FastReport.Report();
            DataTable dt = new DataTable();

            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string ImagePath = "";
            try {
                // Any earlier logo.png is removed before a new one is written, and a failure here
                // is ignored. If the stored logo is DBNull, nothing new is written, so the file is
                // gone when the template reads ImagePath.
                if (File.Exists("logo.png")) File.Delete("logo.png");
            }
            catch {
            }
            try {
                // Writes the logo bytes from the first row and column to logo.png. Any exception,
                // including an empty logo table, is swallowed and printing continues.
                if (logo.Rows[0][0] != DBNull.Value) {
                    byte[] MyData = (byte[])logo.Rows[0][0];
                    MemoryStream stream = new MemoryStream(MyData);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(fs);
                    fs.Close();
                    stream.Close();
                }
            }
            catch {
            }
            try {
                // The template receives this full path as a string and loads the image from it,
                // not the bytes.
                ImagePath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch {
            }
            DataTable ss = new DataTable();
            DataTable aa = new DataTable();
            DataTable curr = new DataTable();

            ///////////حساب العملة 
            curr = crn.getDeffultCrn();
            ///////////حساب البيانات الاساسية للحساب
            string tel = " ";
            string tax = " ";
            string address = " ";
            string chec = "";

            string ochec = "";
            string accRemarks = "";
            string accRemarks1 = "";
            string spotting = "";
            // Account phone, tax number, address and two remark fields are read by position from
            // columns 0 to 4. If no row comes back, they stay as a single space.
            aa = gen.get_cast_info_to_print(txtAccID.Text);
            if (aa.Rows.Count > 0) {
                tel = aa.Rows[0][0].ToString();
                tax = aa.Rows[0][1].ToString();
                address = aa.Rows[0][2].ToString();
                accRemarks = aa.Rows[0][3].ToString();
                accRemarks1 = aa.Rows[0][4].ToString();
            }
            ///////////حساب الشيكات 
            if (summry.Rows.Count > 0) {
                // Columns 1 and 2 of the first summry row fill the check balance and the balance
                // after checks. Both stay empty when summry has no rows.
                chec = summry.Rows[0][1].ToString();
                ochec = summry.Rows[0][2].ToString();
            }
            ///////////////////////////
            string jornoperation = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) jornoperation = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();



            string tot = txtTaxAmunt.Text;
            string amount = txtAmount.Text;
            // Empty tax or amount text is treated as zero so Convert.ToDecimal does not throw.
            // Text that is not a number still throws.
            if (tot == string.Empty) tot = "0";
            if (amount == string.Empty) amount = "0";
            string ss1 = (Convert.ToDecimal(tot) + Convert.ToDecimal(amount)).ToString();
            // The owner's column 18 is inserted into the format string as the digits after the
            // decimal point. For example, amount "100" and tax "15" give 115. With column 18 equal
            // to "00", the format is "{0:#,0.00}" and the result is "115.00". A total of 1234.5
            // formats as "1,234.50".
            ss1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(ss1)));
            DataAccessLayer1 DL = new DataAccessLayer1();


            System.Collections.Generic.List<CurrencyInfo> cuurs = new System.Collections.Generic.List<CurrencyInfo>();
            cuurs.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));


            ToWord toWord;
            try {
                toWord = new ToWord(Convert.ToDecimal(amount) + Convert.ToDecimal(tot), cuurs[0]);
                // The two checks are not exclusive. The English line runs second, so English wins
                // whenever the language setting is "en" or chkEnglish is checked. For example,
                // setting "ar" with the box checked gives English. If ToWord throws, spotting
                // stays empty.
                if (ALTENIX.Properties.Settings.Default.language == "ar" || !chkEnglish.Checked) spotting = toWord.ConvertToArabic();
                if (ALTENIX.Properties.Settings.Default.language == "en" || chkEnglish.Checked) spotting = toWord.ConvertToEnglish();
            }
            catch {
            }

            
            // QRResult is emptied before the five tagged calls so that only this voucher's values
            // are read back below. The calls run in tag order 1 to 5, with the company name, the
            // tax number, the date and time, the total and the tax.
            QRResult = "";
            EnqryptQR(1,cm.Rows[0][0].ToString());
            EnqryptQR(2,cm.Rows[0][15].ToString());
            // The date comes from the picker's text, but the time is the current clock time at
            // printing, not a stored time.
            EnqryptQR(3, dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            // The total goes in as a plain number with the owner's decimal format, while
            // tag 5 takes the raw tax text.
            EnqryptQR(4, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0." + cm.Rows[0][18].ToString() + "}", Convert.ToDecimal(tot) + Convert.ToDecimal(amount)));
            EnqryptQR(5, txtTaxAmunt.Text);
            
            // The accumulated QRResult string is turned into bytes with code page 28591 and then
            // Base64-encoded. The encoded text is what goes into the QRCode column.
            byte[] b = System.Text.Encoding.GetEncoding(28591).GetBytes(QRResult);
            QRResult = System.Convert.ToBase64String(b);

            dt.Rows.Clear();
            dt.Columns.Clear();

            // Column captions are the field names the template reads, so renaming or removing one
            // changes what the template can find.
            dt.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt.Columns.Add("التلفون Tel", typeof(string));
            dt.Columns.Add("الفاكس Fax", typeof(string));
            dt.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt.Columns.Add("كيو ار كود QRCode", typeof(string));
            /////////////////
            dt.Columns.Add("رمز الحساب AccID", typeof(string));
            dt.Columns.Add("اسم الحساب AccName", typeof(string));
            dt.Columns.Add("رمز الحساب المقابل OAccID", typeof(string));
            dt.Columns.Add("اسم الحساب المقابل OAccName", typeof(string));
            dt.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            dt.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            dt.Columns.Add("المشروع Project", typeof(string));
            dt.Columns.Add("التاريخ Date", typeof(string));

            dt.Columns.Add("المستند Document", typeof(string));
            dt.Columns.Add("الرقم الخاص Sno", typeof(string));
            dt.Columns.Add("ملاحظات Remarks", typeof(string));
            dt.Columns.Add("بيان القيد المالي details", typeof(string));
            dt.Columns.Add("الدفتر Book", typeof(string));
            dt.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            dt.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            dt.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            dt.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            dt.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            dt.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            dt.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            dt.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt.Columns.Add("التفقيط Spotting", typeof(string));
            /////////////التفاصيل    
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("المبلغ Amount", typeof(string));
            dt.Columns.Add("الضريبة Tax", typeof(string));
            dt.Columns.Add("المبلغ شامل الضريبة Amount includes tax", typeof(string));
            dt.Columns.Add("العملة عربي Arabic Currency", typeof(string));
            dt.Columns.Add("العملة انجليزي English Currency", typeof(string));
            dt.Columns.Add("جزء العملة عربي Arabic Currency part", typeof(string));
            dt.Columns.Add("جزء العملة انجليزي English Currency part", typeof(string));



            // Only one row is added, and every field, header and detail alike, goes into it.
            dt.Rows.Add();
            dt.Rows[0]["اسم المنشأة عربي Company Name Arabic"] = cm.Rows[0][0].ToString(); ;
            dt.Rows[0]["اسم المنشأة انجليزي Company Name English"] = cm.Rows[0][1].ToString(); ;
            dt.Rows[0]["التلفون Tel"] = cm.Rows[0][2].ToString(); ;
            dt.Rows[0]["الفاكس Fax"] = cm.Rows[0][3].ToString(); ;
            dt.Rows[0]["العنوان عربي Adress Arabic"] = cm.Rows[0][4].ToString(); ;
            dt.Rows[0]["العنوان انجليزي Adress Engilish"] = cm.Rows[0][5].ToString(); ;
            dt.Rows[0]["صندوق البريد PoBox"] = cm.Rows[0][6].ToString(); ;
            dt.Rows[0]["الرقم الضريبي Tax No"] = cm.Rows[0][15].ToString(); ;
            dt.Rows[0]["شعار المنشأة Logo"] = ImagePath;
            dt.Rows[0]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
            dt.Rows[0]["كيو ار كود QRCode"] = QRResult;


            dt.Rows[0]["التاريخ Date"] = dtpDate.Text; ;


            dt.Rows[0]["المستند Document"] = txtDoc.Text;
            dt.Rows[0]["الدفتر Book"] = txtBook.Text;
            dt.Rows[0]["الرقم الخاص Sno"] = txtSno.Text;
            dt.Rows[0]["ملاحظات Remarks"] = txtRemarks.Text;
            dt.Rows[0]["بيان القيد المالي details"] = txtDeteles.Text;
            dt.Rows[0]["تلفون الحساب Acc Tel"] = tel; ;
            dt.Rows[0]["الرقم الضريبي للحساب Acc Tax No"] = tax; ;
            dt.Rows[0]["عنوان الحساب Acc Adress"] = address; ;
            dt.Rows[0]["ملاحظات الحساب Acc Remarks"] = accRemarks; ;
            dt.Rows[0]["1ملاحظات الحساب Acc Remarks1"] = accRemarks1; ;
            dt.Rows[0]["رقم قيد اليومية Journal entry number"] = jornoperation; ;
            dt.Rows[0]["رصيد الشيكات Check balance"] = chec; ;
            dt.Rows[0]["رصيد بعد الشيكات After Check balance"] = ochec; ;
            dt.Rows[0]["باركود السند Document Barcode"] = barcode; ;
            dt.Rows[0]["التفقيط Spotting"] = spotting;

            dt.Rows[0]["رمز الحساب AccID"] = txtAccID.Text; ;
            dt.Rows[0]["اسم الحساب AccName"] = txtAccName.Text; ;
            dt.Rows[0]["رمز الحساب المقابل OAccID"] = txtAccID1.Text; ;
            dt.Rows[0]["اسم الحساب المقابل OAccName"] = txtAccName1.Text; ;
            dt.Rows[0]["رمز مركز الكلفة Cost Center ID"] = txtCostID.Text; ;
            dt.Rows[0]["اسم مركز الكلفة Cost Center Name"] = txtCostName.Text; ;
            dt.Rows[0]["المشروع Project"] = txtPrj.Text; ;


            //////////////////
            dt.Rows[0]["الرقم No"] = txtRecNotNo.Text; ;
            // Amount and tax are passed as typed, while the total including tax uses the formatted
            // ss1 from above.
            dt.Rows[0]["المبلغ Amount"] = txtAmount.Text; ;
            dt.Rows[0]["الضريبة Tax"] = txtTaxAmunt.Text; ;
            dt.Rows[0]["المبلغ شامل الضريبة Amount includes tax"] = ss1; ;

            // Currency names and sub-unit names come from columns 0 to 3 of the first row
            // crn.getDeffultCrn returns.
            dt.Rows[0]["العملة عربي Arabic Currency"] = curr.Rows[0][0].ToString();
            dt.Rows[0]["العملة انجليزي English Currency"] = curr.Rows[0][1].ToString();
            dt.Rows[0]["جزء العملة عربي Arabic Currency part"] = curr.Rows[0][2].ToString();
            dt.Rows[0]["جزء العملة انجليزي English Currency part"] = curr.Rows[0][3].ToString();
            // The template file name is the first column of getFastReportVoucher for "DebitNot"
            // and the current book number, looked up under the FastReport folder beside the
            // executable.
            rep.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("DebitNot", txtBookNo.Text).Rows[0][0].ToString());

            // The template must refer to this data under the name "ALTENIX".
            rep.RegisterData(dt, "ALTENIX");
            rep.PrintSettings.ShowDialog = false;
            // PrintMode values other than "print" and "prevew" build the table and load the
            // template but show nothing.
            if (PrintMode == "print") {
                // The copy count comes from another form's txtCopies, chosen by printGroup. Text
                // that is not a whole number makes Convert.ToInt32 throw before printing.
                if (!printGroup) rep.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup) rep.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                rep.Print();
            }
            if (PrintMode == "prevew") {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                // The preview turns the print dialog back on. Prepare must run before
                // ShowPrepared, which renders into the preview control of the new window.
                rep.PrintSettings.ShowDialog = true;
                rep.Preview = frm.preview1;
                rep.Prepare();
                rep.ShowPrepared();
                frm.Show();
            }
        }
        /// <summary>
        /// Opens the cost settings dialog modally, keyed by the same "DebitNot" voucher name and
        /// book number used to pick the print template.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            new frmCostSettingInVoucher()
            {
                voucher = "DebitNot",
                book = txtBookNo.Text
            }.ShowDialog();
        }

        /// <summary>
        /// CheckedChanged fires on every change of Checked, including changes made in code. Each
        /// change updates the label and colour and is passed to gen.UpdateVocherChecked.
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
                // The form's Name, the last record id, the document, the record number and the
                // book number are passed along with the new checked state.
                gen.UpdateVocherChecked(txtLastRecNotID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtRecNotNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is null when the form has no designer-managed components, so it is
            // disposed only when it exists and disposing is true.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
