/*
 * Builds a one-row table of company, account, voucher, balance and currency values, binds it to a
 * FastReport template picked by voucher type and book, and then either prints it directly or shows
 * it in a preview window. Data comes from the form's text boxes and labels, from lookups on gen
 * and this.crn, and from the summry table, so PrintFastReport expects those to be filled first.
 * The same "PayCachReceipt" key and book number pick the report template and are passed to the
 * cost-setting dialog. Toggling the checked box changes its look and saves the new state straight
 * away.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;

namespace ALTENIX.PL.Voucher
{
    public partial class frmPayNot : Form
    {
        #region print

        /// <summary>
        /// Reads PrintMode and printGroup to decide how output is produced; a PrintMode other than
        /// "print" or "prevew" loads the template but neither prints nor previews.
        /// </summary>
        void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The company row must exist with at least 16 columns, because column 15 is read later
            // as the tax number.
            DataTable owner = new DataTable();
            owner = gen.get_owner();
            FastReport.Report report = new FastReport.Report();
            DataTable myTable = new DataTable();
            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string img = "";
            try
            {
                // Any earlier logo file is removed first, so a report for a company with no logo
                // does not show a stale image; failures here are ignored.
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch
            {
            }
            byte[] MyData5;
            System.IO.MemoryStream ms;
            System.IO.FileStream stream;
            try
            {
                // When the stored logo is DBNull, or the logo table has no rows (the index error
                // is swallowed), no file is written and the template gets a path to a file that
                // does not exist.
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    MyData5 = (byte[])logo.Rows[0][0];
                    ms = new System.IO.MemoryStream(MyData5);
                    stream = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    ms.WriteTo(stream); stream.Close(); ms.Close();
                }

            }
            catch
            {
            }

            try
            {
                // img is built from the application base directory, while the file above is
                // written relative to the current working directory; the report only finds the
                // image when these two are the same folder.
                img = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";

            }
            catch
            {
            }

            DataTable DefaultCrn = new DataTable();
            DataTable castInfo = new DataTable();
            DataTable crn = new DataTable();
            // The default currency row supplies the four currency name columns, read as indexes 0
            // to 3, so it must hold at least one row.
            crn = this.crn.getDeffultCrn();
            // Account details default to a single space, or to an empty string for the remarks,
            // when the account lookup returns no rows.
            string AccTel = " ";
            string AccTaxNo = " ";
            string AccAdress = " ";
            string ChecksANDBalance = "";
            string AfterChecks = "";
            string AccRemarks = "";
            string AccRemarks1 = "";
            string spotting = "";
            castInfo = gen.get_cast_info_to_print(txtAccID.Text);
            if (castInfo.Rows.Count > 0)
            {
                AccTel = castInfo.Rows[0][0].ToString();
                AccTaxNo = castInfo.Rows[0][1].ToString();
                AccAdress = castInfo.Rows[0][2].ToString();
                AccRemarks = castInfo.Rows[0][3].ToString();
                AccRemarks1 = castInfo.Rows[0][4].ToString();
            }

            // summry supplies the check balance from column 1 and the balance after checks from
            // column 2 of its first row; both stay empty if it has no rows.
            if (summry.Rows.Count > 0)
            {
                ChecksANDBalance = summry.Rows[0][1].ToString();
                AfterChecks = summry.Rows[0][2].ToString();
            }

            string JournalNo = "";
            // The journal lookup runs once for the row check and again for the value; JournalNo
            // stays empty when the document has no journal entry.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                JournalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // The barcode query must return at least one row, or the method throws before anything
            // is printed.
            string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            DataAccessLayer1 dl = new DataAccessLayer1();
            List<CurrencyInfo> infos = new List<CurrencyInfo>();
            infos.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // Any conversion failure, such as AmountToPrint not parsing as a decimal, is
                // swallowed and leaves spotting empty.
                ToWord toWordConverter = new ToWord(Convert.ToDecimal(AmountToPrint), infos[0]);
                // The two checks are not exclusive, so English wins whenever both match. With
                // language "ar" and the English box checked, both conditions are true and spotting
                // ends up English. With "en" and the box unchecked, both are also true and it ends
                // up English. Only "ar" with the box unchecked gives Arabic alone.
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                    spotting = toWordConverter.ConvertToArabic();

                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                    spotting = toWordConverter.ConvertToEnglish();


            }
            catch
            {
            }
            // The template binds to these exact column names through the "ALTENIX" data source,
            // so renaming a column blanks every template field bound to it.
            myTable.Rows.Clear();
            myTable.Columns.Clear();
            myTable.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            myTable.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            myTable.Columns.Add("التلفون Tel", typeof(string));
            myTable.Columns.Add("الفاكس Fax", typeof(string));
            myTable.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            myTable.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            myTable.Columns.Add("صندوق البريد PoBox", typeof(string));
            myTable.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            myTable.Columns.Add("شعار المنشأة Logo", typeof(string));
            myTable.Columns.Add("المستخدم الحالي Current user", typeof(string));
            myTable.Columns.Add("رمز الحساب AccID", typeof(string));
            myTable.Columns.Add("اسم الحساب AccName", typeof(string));
            myTable.Columns.Add("رمز الحساب المقابل OAccID", typeof(string));
            myTable.Columns.Add("اسم الحساب المقابل OAccName", typeof(string));
            myTable.Columns.Add("رمز الحسم Descount AccID", typeof(string));
            myTable.Columns.Add("اسم الحسم Descount AccName", typeof(string));
            myTable.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            myTable.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            myTable.Columns.Add("المشروع Project", typeof(string));
            myTable.Columns.Add("التاريخ Date", typeof(string));
            myTable.Columns.Add("المستند Document", typeof(string));
            myTable.Columns.Add("الرقم الخاص Sno", typeof(string));
            myTable.Columns.Add("ملاحظات Remarks", typeof(string));
            myTable.Columns.Add("بيان القيد المالي details", typeof(string));
            myTable.Columns.Add("الدفتر Book", typeof(string));
            myTable.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            myTable.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            myTable.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            myTable.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            myTable.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            myTable.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            myTable.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            myTable.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            myTable.Columns.Add("باركود السند Document Barcode", typeof(string));
            myTable.Columns.Add("التفقيط Spotting", typeof(string));
            myTable.Columns.Add("رصيد سابق Last Balance", typeof(string));
            myTable.Columns.Add("رصيد جديد New Balance", typeof(string));
            myTable.Columns.Add("الرقم No", typeof(string));
            myTable.Columns.Add("المبلغ Amount", typeof(string));
            myTable.Columns.Add("الحسم Descount", typeof(string));
            myTable.Columns.Add("العملة عربي Arabic Currency", typeof(string));
            myTable.Columns.Add("العملة انجليزي English Currency", typeof(string));
            myTable.Columns.Add("جزء العملة عربي Arabic Currency part", typeof(string));
            myTable.Columns.Add("جزء العملة انجليزي English Currency part", typeof(string));
            // Exactly one row is added, and every field below is written to Rows[0], so the
            // template always receives a single record.
            myTable.Rows.Add();
            myTable.Rows[0]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
            myTable.Rows[0]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
            myTable.Rows[0]["التلفون Tel"] = owner.Rows[0][2].ToString();
            myTable.Rows[0]["الفاكس Fax"] = owner.Rows[0][3].ToString();
            myTable.Rows[0]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
            myTable.Rows[0]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
            myTable.Rows[0]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
            myTable.Rows[0]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
            myTable.Rows[0]["شعار المنشأة Logo"] = img;
            myTable.Rows[0]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
            myTable.Rows[0]["التاريخ Date"] = dtpDate.Text;
            myTable.Rows[0]["المستند Document"] = txtDoc.Text;
            myTable.Rows[0]["الدفتر Book"] = txtBook.Text;
            myTable.Rows[0]["الرقم الخاص Sno"] = txtSno.Text;
            myTable.Rows[0]["ملاحظات Remarks"] = txtRemarks.Text;
            myTable.Rows[0]["بيان القيد المالي details"] = txtDeteles.Text;
            myTable.Rows[0]["تلفون الحساب Acc Tel"] = AccTel;
            myTable.Rows[0]["الرقم الضريبي للحساب Acc Tax No"] = AccTaxNo;
            myTable.Rows[0]["عنوان الحساب Acc Adress"] = AccAdress;
            myTable.Rows[0]["ملاحظات الحساب Acc Remarks"] = AccRemarks;
            myTable.Rows[0]["1ملاحظات الحساب Acc Remarks1"] = AccRemarks1;
            myTable.Rows[0]["رقم قيد اليومية Journal entry number"] = JournalNo;
            myTable.Rows[0]["رصيد الشيكات Check balance"] = ChecksANDBalance;
            myTable.Rows[0]["رصيد بعد الشيكات After Check balance"] = AfterChecks;
            myTable.Rows[0]["باركود السند Document Barcode"] = barcode;
            myTable.Rows[0]["التفقيط Spotting"] = spotting;

            // Account, cost centre, project and amount fields are copied as displayed text, so the
            // report shows whatever formatting the controls currently hold.
            myTable.Rows[0]["رمز الحساب AccID"] = txtAccID.Text;
            myTable.Rows[0]["اسم الحساب AccName"] = txtAccName.Text;
            myTable.Rows[0]["رمز الحساب المقابل OAccID"] = txtAccID1.Text;
            myTable.Rows[0]["اسم الحساب المقابل OAccName"] = txtAccName1.Text;
            myTable.Rows[0]["رمز الحسم Descount AccID"] = txtAccIDDesc.Text;
            myTable.Rows[0]["اسم الحسم Descount AccName"] = txtAccNameDesc.Text;
            myTable.Rows[0]["رمز مركز الكلفة Cost Center ID"] = txtCostID.Text;
            myTable.Rows[0]["اسم مركز الكلفة Cost Center Name"] = txtCostName.Text;
            myTable.Rows[0]["المشروع Project"] = txtPrj.Text;
            myTable.Rows[0]["الرقم No"] = txtRecNotNo.Text;
            myTable.Rows[0]["المبلغ Amount"] = AmountToPrint;
            myTable.Rows[0]["الحسم Descount"] = txtDescAmt.Text;
            myTable.Rows[0]["رصيد سابق Last Balance"] = lblLastBalance.Text;
            myTable.Rows[0]["رصيد جديد New Balance"] = lblNewBalance.Text;
            myTable.Rows[0]["العملة عربي Arabic Currency"] = crn.Rows[0][0].ToString();
            myTable.Rows[0]["العملة انجليزي English Currency"] = crn.Rows[0][1].ToString();
            myTable.Rows[0]["جزء العملة عربي Arabic Currency part"] = crn.Rows[0][2].ToString();
            myTable.Rows[0]["جزء العملة انجليزي English Currency part"] = crn.Rows[0][3].ToString();
            // The template file name comes from the first cell of the lookup for this voucher type
            // and book number, and it is resolved under the FastReport folder of the base
            // directory; no row, or a missing file, makes this call fail.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("PayCachReceipt", txtBookNo.Text).Rows[0][0].ToString() + "");
            report.RegisterData(myTable, "ALTENIX");
            // The print dialog is turned off so direct printing goes straight to the printer
            // chosen elsewhere; the preview branch turns it back on.
            report.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // The copy count comes from the single-printer form or the print-all form,
                // depending on printGroup; non-numeric text there makes Convert.ToInt32 throw
                // before printing.
                if (!printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                report.Print();
            }
            if (PrintMode == "prevew")
            {
                // The report is prepared into the preview control of a new non-modal window, so
                // this method returns while the preview stays open.
                frmFastReportPrintPrevew p = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = p.preview1;
                report.Prepare();
                report.ShowPrepared();
                p.Show();
            }
        }

        #endregion

        /// <summary>
        /// Opens the cost-setting dialog modally with the same voucher key and book number that
        /// select the print template, so both work on the same voucher configuration.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            frmCostSettingInVoucher cs = new frmCostSettingInVoucher();
            cs.voucher = "PayCachReceipt";
            cs.book = txtBookNo.Text;
            cs.ShowDialog();

        }
       

        /// <summary>
        /// CheckedChanged fires whenever Checked changes, including when code sets it while loading
        /// a record, so each change is written back through UpdateVocherChecked.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            // A checked voucher shows the label and a green box; an unchecked one hides the label
            // and clears the colour.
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

            // The record is identified by its last record ID, this form's name, document, voucher
            // number and book number, together with the new checked state.
            gen.UpdateVocherChecked(txtLastRecNotID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtRecNotNo.Text, txtBookNo.Text);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization, and the base form is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
