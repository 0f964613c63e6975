/*
 * Builds and prints or previews a receipt voucher with FastReport, and handles the form's
 * invoice-link, cost-setting and checked-flag buttons. PrintFastReport gathers company owner data,
 * the stored logo, account contact details, check balances from the summry table, the journal
 * number, a barcode and the amount in words. It flattens all of these into a single-row DataTable
 * and loads the template chosen for the current book. It then either prints straight to the
 * printer or shows a preview window, depending on PrintMode. The checked toggle saves its state
 * through gen.UpdateVocherChecked as soon as it changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.DAL;
using ALTENIX.BL;
using System.IO;
using System.Drawing.Printing;


namespace ALTENIX.PL.Voucher
{
    public partial class frmRecNote : Form
    {
        /// <summary>
        /// Gathers every value the template needs before loading it, because RegisterData binds a
        /// finished table. Nearly every lookup below reads row 0 with no guard, so a missing owner,
        /// barcode, currency or template row throws and nothing is printed.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;


            //Company Owner
            DataTable dtbOwner = new DataTable();
            // Must return a row with at least sixteen columns, since row 0 columns 0 to 6 and 15
            // are copied into the report further down.
            dtbOwner = gen.get_owner();

            //Company logo
            FastReport.Report r = new FastReport.Report();
            DataTable dt = new DataTable();
            DataTable dtlogo = new DataTable();

            // The logo is stored as bytes in the database, but the template receives a file path,
            // so the bytes are written to disk first.
            dtlogo = gen.get_logo();
            string logpath = "";
            //save logo image
            try
            {
                // Any earlier logo.png is removed first so that a null logo in the database cannot
                // leave an older image behind; delete errors are ignored.
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch
            {
            }
            try
            {
                // An empty logo table makes Rows[0] throw, and the empty catch below absorbs it,
                // so the report is then produced without writing a logo file.
                if (dtlogo.Rows[0][0] != System.DBNull.Value)
                {
                    Byte[] data = new Byte[0];
                    data = (Byte[])(dtlogo.Rows[0][0]);
                    MemoryStream mem = new MemoryStream(data);

                    // FileMode.Create overwrites the file if the delete above failed to remove it.
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    mem.WriteTo(fs);

                    fs.Close();
                    mem.Close();

                }
            }
            catch
            { }
            try
            {
                // The path is set whether or not a logo file was actually written above.
                logpath = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            {
            }

            //get top voucher inf
            DataTable dtCost = new DataTable();
            DataTable dtAcc = new DataTable();
            DataTable dtCheq = new DataTable();
            dtCheq = crn.getDeffultCrn();
            // These values are used as written when the account lookup returns no row.
            string AccTelphone = " "; string AccTaxNo = " "; string AccAdress = " ";
            string Remarks = "";
            string Remarks1 = "";
            string jouranl = "";
            string chkbal = "";
            string chkbaldesc = "";
            string barcode = "";


            // Columns 0 to 4 of the first row map in order to telephone, tax number, address and
            // the two remark fields.
            dtAcc = gen.get_cast_info_to_print(txtAccID.Text);
            if (dtAcc.Rows.Count > 0)
            {
                AccTelphone = dtAcc.Rows[0][0].ToString();
                AccTaxNo = dtAcc.Rows[0][1].ToString();
                AccAdress = dtAcc.Rows[0][2].ToString();
                Remarks = dtAcc.Rows[0][3].ToString();
                Remarks1 = dtAcc.Rows[0][4].ToString();
            }

            // Columns 1 and 2 of the summary feed the check balance and the balance after checks;
            // both stay empty when the summary has no rows.
            if (summry.Rows.Count > 0)
            {
                chkbal = summry.Rows[0][1].ToString();
                chkbaldesc = summry.Rows[0][2].ToString();
            }

            DataTable dtJournal = gen.getCurrentJournalVocherOP(txtDoc.Text);
            // The journal number stays empty when the document has no journal entry yet.
            if (dtJournal.Rows.Count > 0 )
                jouranl = dtJournal.Rows[0][0].ToString();
            // بناء الباركود
            

            DataTable dtBarcode = gen.generateVoucherBarcode(txtDoc.Text);
            // Unlike the lookups above, this row is read without a count check.
            barcode = dtBarcode.Rows[0][0].ToString();

            // تفقيط الرقم
            String SpottingNumber = "";

            List<ALTENIX.BL.CurrencyInfo> listC = new List<CurrencyInfo>();

            // Only one currency entry is built, and listC[0] below always refers to it.
            listC.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));

            try
            {

                // A non-numeric AmountToPrint makes Convert.ToDecimal throw; the empty catch then
                // leaves the amount in words as an empty string.
                ALTENIX.BL.ToWord to_word = new ALTENIX.BL.ToWord(Convert.ToDecimal(AmountToPrint), listC[0]);

                // The English branch runs second, so it wins whenever its test is true. With
                // language "ar" and chkEnglish ticked, both run and English remains; Arabic
                // remains only when language is not "en" and chkEnglish is unticked.
                if (ALTENIX.Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                    SpottingNumber = to_word.ConvertToArabic();
                if (ALTENIX.Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                    SpottingNumber = to_word.ConvertToEnglish();
            }
            catch
            { }
            //////////////////// start define Columns for Datatable ///////////////////////
            dt.Rows.Clear();
            // Clearing rows and columns first means the column list below fully defines the table
            // that the template sees.
            dt.Columns.Clear();
            // These column names are the field names the report template binds to under the
            // "ALTENIX" data source. Renaming one here breaks that field in the template.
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
            dt.Columns.Add("رمز الحساب AccID", typeof(string));
            dt.Columns.Add("اسم الحساب AccName", typeof(string));
            dt.Columns.Add("رمز الحساب المقابل OAccID", typeof(string));
            dt.Columns.Add("اسم الحساب المقابل OAccName", typeof(string));
            dt.Columns.Add("رمز الحسم Descount AccID", typeof(string));
            dt.Columns.Add("اسم الحسم Descount AccName", typeof(string));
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
            dt.Columns.Add("رصيد سابق Last Balance",typeof(string));
            dt.Columns.Add("رصيد جديد New Balance", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("المبلغ Amount", typeof(string));
            dt.Columns.Add("الحسم Descount", typeof(string));
            dt.Columns.Add("العملة عربي Arabic Currency", typeof(string));
            dt.Columns.Add("العملة انجليزي English Currency", typeof(string));
            dt.Columns.Add("جزء العملة عربي Arabic Currency part", typeof(string));
            dt.Columns.Add("جزء العملة انجليزي English Currency part", typeof(string));
            //////////////////// End define Columns for Datatable ///////////////////////

            //////////////////// Start Fill Data row to Datatable ///////////////////////
            dt.Rows.Add();
            // The table holds exactly one row, which was added just above, so every field is
            // written to row 0.
            dt.Rows[0]["اسم المنشأة عربي Company Name Arabic"] = dtbOwner.Rows[0][0].ToString();
            dt.Rows[0]["اسم المنشأة انجليزي Company Name English"] = dtbOwner.Rows[0][1].ToString();
            dt.Rows[0]["التلفون Tel"] = dtbOwner.Rows[0][2].ToString();
            dt.Rows[0]["الفاكس Fax"] = dtbOwner.Rows[0][3].ToString();
            dt.Rows[0]["العنوان عربي Adress Arabic"] = dtbOwner.Rows[0][4].ToString();
            dt.Rows[0]["العنوان انجليزي Adress Engilish"] = dtbOwner.Rows[0][5].ToString();
            dt.Rows[0]["صندوق البريد PoBox"] = dtbOwner.Rows[0][6].ToString();
            // The tax number comes from column 15 of the owner row, not from the next column in
            // sequence.
            dt.Rows[0]["الرقم الضريبي Tax No"] = dtbOwner.Rows[0][15].ToString();
            dt.Rows[0]["شعار المنشأة Logo"] = logpath;
            dt.Rows[0]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
            dt.Rows[0]["التاريخ Date"] = dtpDate.Text;
            dt.Rows[0]["المستند Document"] = txtDoc.Text;
            dt.Rows[0]["الدفتر Book"] = txtBook.Text;
            dt.Rows[0]["الرقم الخاص Sno"] = txtSno.Text;
            dt.Rows[0]["ملاحظات Remarks"] = txtRemarks.Text;
            dt.Rows[0]["بيان القيد المالي details"] = txtDeteles.Text;
            dt.Rows[0]["تلفون الحساب Acc Tel"] = AccTelphone;
            dt.Rows[0]["الرقم الضريبي للحساب Acc Tax No"] = AccTaxNo;
            dt.Rows[0]["عنوان الحساب Acc Adress"] = AccAdress;
            dt.Rows[0]["ملاحظات الحساب Acc Remarks"] = Remarks;
            dt.Rows[0]["1ملاحظات الحساب Acc Remarks1"] = Remarks1;
            dt.Rows[0]["رقم قيد اليومية Journal entry number"] = jouranl;
            dt.Rows[0]["رصيد الشيكات Check balance"] = chkbal;
            dt.Rows[0]["رصيد بعد الشيكات After Check balance"] = chkbaldesc;
            dt.Rows[0]["باركود السند Document Barcode"] = barcode;
            dt.Rows[0]["التفقيط Spotting"] = SpottingNumber;
            dt.Rows[0]["رمز الحساب AccID"] = txtAccID.Text;
            dt.Rows[0]["اسم الحساب AccName"] = txtAccName.Text;
            dt.Rows[0]["رمز الحساب المقابل OAccID"] = txtAccID1.Text;
            dt.Rows[0]["اسم الحساب المقابل OAccName"] = txtAccName1.Text;
            dt.Rows[0]["رمز الحسم Descount AccID"] = txtAccIDDesc.Text;
            dt.Rows[0]["اسم الحسم Descount AccName"] = txtAccNameDesc.Text;
            dt.Rows[0]["رمز مركز الكلفة Cost Center ID"] = txtCostID.Text;
            dt.Rows[0]["اسم مركز الكلفة Cost Center Name"] = txtCostName.Text;
            dt.Rows[0]["المشروع Project"] = txtPrj.Text;
            dt.Rows[0]["الرقم No"] = txtRecNotNo.Text;
            // The printed amount is AmountToPrint, the same value converted to words above, rather
            // than the text box contents.
            dt.Rows[0]["المبلغ Amount"] = AmountToPrint;
            dt.Rows[0]["الحسم Descount"] = txtDescAmt.Text;
            dt.Rows[0]["رصيد سابق Last Balance"] = lblLastBalance.Text;
            dt.Rows[0]["رصيد جديد New Balance"] = lblNewBalance.Text;

            // The currency names come from the default currency record, read through crn, and this
            // also requires at least one row.
            dt.Rows[0]["العملة عربي Arabic Currency"] = dtCheq.Rows[0][0].ToString();
            dt.Rows[0]["العملة انجليزي English Currency"] = dtCheq.Rows[0][1].ToString();
            dt.Rows[0]["جزء العملة عربي Arabic Currency part"] = dtCheq.Rows[0][2].ToString();
            dt.Rows[0]["جزء العملة انجليزي English Currency part"] = dtCheq.Rows[0][3].ToString();

            //////////////////// End Fill Data row to Datatable ///////////////////////


            //////////////////////// start select the group print set in the fastReport properties//////////////////////////
            r.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("RecCachReceipt", txtBookNo.Text).Rows[0][0].ToString());
           
            //////////////////////// end select the group print set in the fastReport properties//////////////////////////
            r.RegisterData(dt, "ALTENIX");

            // Direct printing skips the printer dialog; the preview branch turns the dialog back
            // on for printing from the preview.
            r.PrintSettings.ShowDialog = false;

            // The copy count comes from whichever selection form opened this print: frmPrintAll
            // for group printing, otherwise frmSelectPrenter. Non-numeric copy text makes
            // Convert.ToInt32 throw.
            if (PrintMode == "print")
            {
               
                    if (!printGroup)
                        r.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                    if (printGroup)
                        r.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                    // print
                    r.Print();
                    // The account statement is printed after the voucher, and only in print mode.
                    if (chkPrintStatement.Checked)
                        PrintStatement();
                

            }

            // The mode string must be exactly "prevew"; any mode other than this and "print" loads
            // the report and then does nothing with it.
            if (PrintMode == "prevew")
            {
               
                frmFastReportPrintPrevew frm_priview = new frmFastReportPrintPrevew();
                r.PrintSettings.ShowDialog = true;
                // preview
                r.Preview = frm_priview.preview1;
                // Prepare renders the report into the preview control attached on the line before.
                // Show opens the preview window without blocking, so this method returns while it
                // is still open.
                r.Prepare();
                r.ShowPrepared();
                frm_priview.Show();
            }
           
        }

        /// <summary>
        /// Lets the user pull an amount from one of the chosen customer's sales invoices. A
        /// customer account must be chosen first; otherwise a red message is shown and focus
        /// returns to the account field.
        /// </summary>
        private void btnLinkToInv_Click(object sender, EventArgs e)
        {
            if (txtAccID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد حساب العميل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtAccID.Focus();
            }
            else
            {
                // The search form is given the account, the current receipt ID and the IsfromRec
                // flag, and it is shown modally, so its grid can be read after it closes.
                frmSearchSalesInvToConnect frm = new frmSearchSalesInvToConnect();
                frm.AccID = txtAccID.Text;
                frm.lblTitle.Text = "فواتير المبيع الخاصة بالحساب " + txtAccName.Text;
                frm.RecID = txtLastRecNotID.Text;
                frm.IsfromRec = true;
                frm.ShowDialog();

                /////////////////////////// check if user select any invoice ///////////////
                if (frm.select)
                {
                    // The amount is copied only when the user confirmed a selection, cell 6 of the
                    // current row is not empty and cell 0 reads as true. Text in cell 0 that is
                    // not a boolean makes Convert.ToBoolean throw.
                    if (frm.dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString() != string.Empty)
                        if (Convert.ToBoolean(frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()))
                            txtAmount.Text = frm.dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString();
                }

                txtAmount.Focus();
            }

        }

        /// <summary>
        /// Opens the cost-center settings modally for this voucher type and book, using the same
        /// "RecCachReceipt" key that PrintFastReport passes to the template lookup.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            frmCostSettingInVoucher frmCost = new frmCostSettingInVoucher();
            frmCost.voucher = "RecCachReceipt";
            frmCost.book = txtBookNo.Text;
            frmCost.ShowDialog();
        }

        /// <summary>
        /// Updates the checked badge and colour, then saves the flag. CheckedChanged fires for
        /// changes made in code as well as by the user, so setting Checked while loading a voucher
        /// also writes it to the database.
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
           // The form name, document number, receipt number and book number are passed along with
           // the receipt ID to identify the voucher being flagged.
           gen.UpdateVocherChecked(txtLastRecNotID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtRecNotNo.Text,txtBookNo.Text);

           
        }

        /// <summary>
        /// Releases the designer components container and then the base form's resources; this
        /// happens only when disposing is true.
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
