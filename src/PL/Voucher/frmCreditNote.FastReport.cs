/*
 * Prints or previews a credit-note voucher through FastReport, using values gathered from the
 * form, the owner (company) record and several lookups. PrintFastReport writes the stored logo to
 * disk, reads the account details, balances, journal number and barcode, and computes the
 * tax-inclusive total and the amount in words. It then builds a QR string and Base64-encodes it,
 * fills a one-row table and hands that table to a template chosen by the book number. The form's
 * PrintMode, printGroup and summry values must be set before it runs. The rest of the file opens
 * the cost-setting dialog for this voucher type, saves the "checked" flag whenever its box
 * changes, and disposes the designer components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.DAL;
using ALTENIX.Properties;
using CompleteDateTimePicker;
using System.Text;
using BarcodeLib;
using System.Data.Odbc;
using System.IO;
using System.Data.SqlClient;
using FastReport;
using ALTENIX.BL;

using System.IO.Compression;
using Aladdin.HASP;

using System.Security.Cryptography;

using Greensoft.TlvLib;

namespace ALTENIX.PL.Voucher
{
    public partial class frmCreditNote : Form
    {
        #region طباعة التقارير بواسطة فست ريبورت
        /// <summary>
        /// Builds a single-row table registered as "ALTENIX" and fills the voucher template from
        /// it. The column names below are the field names the template binds to, so renaming one
        /// breaks that field on the printout.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtb = new DataTable();
            // The owner row is read by position. Columns 0 to 6 fill the company fields and 15 is
            // the tax number. Column 18 is pasted after "0." in the number formats below, so it
            // sets how many decimals appear. An empty owner table makes the Rows[0] reads below
            // throw.
            dtb = gen.get_owner();

            FastReport.Report rpt = new FastReport.Report();
            DataTable dt = new DataTable();
            #region طباعة شعار المنشأة
            DataTable dtImage = new DataTable();
            dtImage = gen.get_logo();
            string filePath = "";
            try
            {
                // The old file is removed first so that, when the stored logo is null, a logo from
                // an earlier print is not left on disk. A failed delete is ignored.
                if (File.Exists("logo.png")) File.Delete("logo.png");
            }
            catch { }
            Byte[] img;
            try
            {
                // If the logo query returns no rows, Rows[0] throws and the catch simply skips the
                // logo.
                if (dtImage.Rows[0][0] != DBNull.Value)
                {
                    img = (Byte[])dtImage.Rows[0][0];
                    MemoryStream stream1 = new MemoryStream(img);
                    FileStream file = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream1.WriteTo(file); file.Close(); stream1.Close();
                }
            }
            catch { }

            // filePath is set even when no logo was written, so the template always receives a
            // path.
            try { filePath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png"; }
            catch { }

            #endregion

            DataTable dtCrn = new DataTable();
            DataTable dtacc = new DataTable();
            DataTable dtAccClass = new DataTable();
            dtAccClass = crn.getDeffultCrn();
            string Tele = " ",
                   Tax = " ",
                   Adress = " ",
                   Remarks = "",
                   Remarks1 = "";
            string currentBalance = "";
            string BalnceInFirstPeriod = "";

            string JournableNum = "",
                   barcode = " ";
            string TaxAmunt = " ",
                  TotalAmunt = " ",
                  Amunt = " ";
            string spotting = "";
            // The account contact fields are read by position 0 to 4. With no row they keep their
            // " " or "" defaults, which the report then prints.
            dtacc = gen.get_cast_info_to_print(txtAccID.Text);
            if (dtacc.Rows.Count > 0)
            {
                Tele = dtacc.Rows[0][0].ToString();
                Tax = dtacc.Rows[0][1].ToString();
                Adress = dtacc.Rows[0][2].ToString();
                Remarks = dtacc.Rows[0][3].ToString();
                Remarks1 = dtacc.Rows[0][4].ToString();
            }
            // Column 1 of summry feeds "Check balance" and column 2 feeds "After Check balance".
            // Both stay empty when summry has no rows.
            if (summry.Rows.Count > 0)
            {
                currentBalance = summry.Rows[0][1].ToString();
                BalnceInFirstPeriod = summry.Rows[0][2].ToString();
            }

            // The same lookup runs twice: once to test for a row and once to read the journal
            // number from it.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                JournableNum = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            TaxAmunt = txtTaxAmunt.Text;
            Amunt = txtAmount.Text;
            // Empty boxes become "0" so that Convert.ToDecimal does not throw on them. Other
            // non-numeric text still throws. For example, amount "100" with an empty tax box gives
            // a total of 100.
            if (TaxAmunt == string.Empty) TaxAmunt = "0";
            if (Amunt == string.Empty) Amunt = "0";

            TotalAmunt = (Convert.ToDecimal(TaxAmunt) + Convert.ToDecimal(Amunt)).ToString();

            // With "00" in owner column 18 the format is "{0:#,0.00}", so 1234.5 becomes
            // "1,234.50". The owner table is fetched again here rather than reusing dtb.
            TotalAmunt = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(TotalAmunt)));
            DataAccessLayer1 DataAccess2 = new DataAccessLayer1();
            List<CurrencyInfo> aCI = new List<CurrencyInfo>();
            // Only one currency is added, and only element 0 is used for the words conversion.
            aCI.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency)); 
            ToWord toWord;
            try
            {
                toWord = new ToWord(Convert.ToDecimal(Amunt) + Convert.ToDecimal(TaxAmunt), aCI[0]);
                // Both tests can pass. In that case the English text, assigned second, wins.
                // Arabic is kept only when the language is not "en" and the English box is
                // unchecked. If the conversion throws, spotting stays empty.
                if (Settings.Default.language == "ar" || (!chkEnglish.Checked))
                    spotting = toWord.ConvertToArabic();
                if (Settings.Default.language == "en" || (chkEnglish.Checked))
                    spotting = toWord.ConvertToEnglish();
            }
            catch { }
            // The shared field is cleared before the five tagged calls, and the finished value is
            // read from it afterwards.
            QRResult = "";
            EnqryptQR(1, dtb.Rows[0][0].ToString());
            EnqryptQR(2, dtb.Rows[0][15].ToString());
            // The date box text is joined to the current short time with a "T".
            EnqryptQR(3, dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            // The total is passed as a plain number with the owner's decimal format, while the tax
            // is passed as raw text from the box.
            EnqryptQR(4, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0." + dtb.Rows[0][18].ToString() + "}", Convert.ToDecimal(TaxAmunt) + Convert.ToDecimal(Amunt)));
            EnqryptQR(5, txtTaxAmunt.Text);

            // The built string is turned back into its bytes and then Base64, and that text is what
            // the template's QR field receives.
            byte[] bytesEncoded = System.Text.Encoding.GetEncoding(28591).GetBytes(QRResult);
            QRResult = System.Convert.ToBase64String(bytesEncoded);

            dt.Rows.Clear();
            dt.Columns.Clear();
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
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("المبلغ Amount", typeof(string));
            dt.Columns.Add("الضريبة Tax", typeof(string));
            dt.Columns.Add("المبلغ شامل الضريبة Amount includes tax", typeof(string));
            dt.Columns.Add("العملة عربي Arabic Currency", typeof(string));
            dt.Columns.Add("العملة انجليزي English Currency", typeof(string));
            dt.Columns.Add("جزء العملة عربي Arabic Currency part", typeof(string));
            dt.Columns.Add("جزء العملة انجليزي English Currency part", typeof(string));


            // One row is added, and every column defined above is assigned below.
            dt.Rows.Add();
            // Every value is stored as text, because all columns are typed as string.
            dt.Rows[0]["اسم المنشأة عربي Company Name Arabic"] = dtb.Rows[0][0].ToString();
            dt.Rows[0]["اسم المنشأة انجليزي Company Name English"] = dtb.Rows[0][1].ToString();
            dt.Rows[0]["التلفون Tel"] = dtb.Rows[0][2].ToString();
            dt.Rows[0]["الفاكس Fax"] = dtb.Rows[0][3].ToString();
            dt.Rows[0]["العنوان عربي Adress Arabic"] = dtb.Rows[0][4].ToString();
            dt.Rows[0]["العنوان انجليزي Adress Engilish"] = dtb.Rows[0][5].ToString();
            dt.Rows[0]["صندوق البريد PoBox"] = dtb.Rows[0][6].ToString();
            dt.Rows[0]["الرقم الضريبي Tax No"] = dtb.Rows[0][15].ToString();
            dt.Rows[0]["شعار المنشأة Logo"] = filePath;
            dt.Rows[0]["المستخدم الحالي Current user"] = Settings.Default.User;

            // This is the Base64 text built above, not an image. The template is left to render
            // it.
            dt.Rows[0]["كيو ار كود QRCode"] = QRResult;
            
            dt.Rows[0]["التاريخ Date"] = dtpDate.Text;
            dt.Rows[0]["المستند Document"] = txtDoc.Text;
            dt.Rows[0]["الدفتر Book"] = txtBook.Text;
            dt.Rows[0]["الرقم الخاص Sno"] = txtSno.Text;
            dt.Rows[0]["ملاحظات Remarks"] = txtRemarks.Text;
            dt.Rows[0]["بيان القيد المالي details"] = txtDeteles.Text;
            dt.Rows[0]["تلفون الحساب Acc Tel"] = Tele;
            dt.Rows[0]["الرقم الضريبي للحساب Acc Tax No"] = Tax;
            dt.Rows[0]["عنوان الحساب Acc Adress"] = Adress;
            dt.Rows[0]["ملاحظات الحساب Acc Remarks"] = Remarks;
            dt.Rows[0]["1ملاحظات الحساب Acc Remarks1"] = Remarks1;
            dt.Rows[0]["رقم قيد اليومية Journal entry number"] = JournableNum;
            dt.Rows[0]["رصيد الشيكات Check balance"] = currentBalance;
            dt.Rows[0]["رصيد بعد الشيكات After Check balance"] = BalnceInFirstPeriod;
            dt.Rows[0]["باركود السند Document Barcode"] = barcode;
            dt.Rows[0]["التفقيط Spotting"] = spotting;

            dt.Rows[0]["رمز الحساب AccID"] = txtAccID.Text;
            dt.Rows[0]["اسم الحساب AccName"] = txtAccName.Text;

            dt.Rows[0]["رمز الحساب المقابل OAccID"] = txtAccID1.Text;
            dt.Rows[0]["اسم الحساب المقابل OAccName"] = txtAccName1.Text;

            dt.Rows[0]["رمز مركز الكلفة Cost Center ID"] = txtCostID.Text;
            dt.Rows[0]["اسم مركز الكلفة Cost Center Name"] = txtCostName.Text;
            dt.Rows[0]["المشروع Project"] = txtPrj.Text;
            dt.Rows[0]["الرقم No"] = txtRecNotNo.Text;
            // Amount and Tax are the raw box text, which may be empty, unlike the zero-filled
            // values used for the total and the QR string.
            dt.Rows[0]["المبلغ Amount"] = txtAmount.Text;
            dt.Rows[0]["الضريبة Tax"] = txtTaxAmunt.Text;
            dt.Rows[0]["المبلغ شامل الضريبة Amount includes tax"] = TotalAmunt;
            // Currency names and their sub-unit names come from columns 0 to 3 of the
            // default-currency lookup. An empty result throws here.
            dt.Rows[0]["العملة عربي Arabic Currency"] = dtAccClass.Rows[0][0].ToString(); ;
            dt.Rows[0]["العملة انجليزي English Currency"] = dtAccClass.Rows[0][1].ToString();
            dt.Rows[0]["جزء العملة عربي Arabic Currency part"] = dtAccClass.Rows[0][2].ToString();
            dt.Rows[0]["جزء العملة انجليزي English Currency part"] = dtAccClass.Rows[0][3].ToString();


            // The template file name comes from the lookup keyed by "CreditNot" and the book
            // number, and the file is read from the FastReport folder under the application
            // directory. This is the same key the cost-setting button passes.
            rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("CreditNot", txtBookNo.Text).Rows[0][0].ToString());
            // "ALTENIX" is the data-source name the template must reference to reach the columns.
            rpt.RegisterData(dt, "ALTENIX");
            rpt.PrintSettings.ShowDialog = false;
            // Only "print" and "prevew" act. Any other PrintMode builds the data and then does
            // nothing with it.
            if (PrintMode == "print")
            {
                // printGroup decides which open form supplies the copy count. Text in that box
                // that is not a number makes Convert.ToInt32 throw.
                if (!printGroup)
                    rpt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    rpt.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                rpt.Print();
            }
            // Prepare must run before ShowPrepared. The report is drawn into the preview control
            // of a new window, which is shown without blocking.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew ef = new frmFastReportPrintPrevew();
                rpt.PrintSettings.ShowDialog = true;
                rpt.Preview = ef.preview1;
                rpt.Prepare();
                rpt.ShowPrepared();
                ef.Show();
            }
        }
        #endregion

        /// <summary>
        /// Opens the cost-setting dialog modally for the credit-note voucher key and the current
        /// book number.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            frmCostSettingInVoucher f = new frmCostSettingInVoucher();
            f.voucher = "CreditNot";
            f.book = txtBookNo.Text;
            f.ShowDialog();
        }
        /// <summary>
        /// Checked shows the label and turns the box green, and unchecked reverses both. The state
        /// is then saved at once, along with the record, document, number and book identifiers.
        /// CheckedChanged also fires when code sets Checked, so loading a record through the box
        /// triggers this save too.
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

            gen.UpdateVocherChecked(txtLastRecNotID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtRecNotNo.Text, txtBookNo.Text);

        }

        /// <summary>
        /// The standard designer pattern: the container of components is released only on an
        /// explicit dispose, and then the base form is disposed.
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
