/*
 * Builds and prints the project-extract voucher, shows its attachments beside the grid, opens the
 * linked owner contract, and reacts to edits of the discount and payment fields. The two print
 * buttons check the posting rule, set PrintMode and call PrintFastReport. PrintFastReport reads
 * PrintMode to choose between sending the report to a printer and showing a preview.
 * PrintFastReport fills the Data table with one row per extract line, repeating the header values,
 * and fills Data1 with the journal entry lines; both go to a FastReport layout. EnqryptQR and
 * ReadToEnd share the QRResult field, which gathers five TLV records that end up Base64-encoded in
 * the QR column.
 */
#region Using Derectives
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.PL.Stock;
using System.IO;
#endregion

using FastReport;
using ALTENIX.PL;
using ALTENIX.DAL;
namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo : Form
    {
        /// <summary>
        /// Toggles the attachment panel. It shrinks tabControl1 and shows tabControl2 with the
        /// embedded DocNovigatAttach form, or it restores the saved layout. IsShow records which
        /// state is current.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            // The show branch saves the original position and size in tabxL, tabyL, tabH and tabW.
            // The hide branch restores from those fields, so a hide must follow a show that saved
            // them.
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // tabControl1 keeps 60% of its width and tabControl2 gets the other 40%; for a
                // width of 1000, tabControl1 becomes 600 and tabControl2 becomes 400.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - tabW * 0.4), tabH);
                // Subtracting a negative offset moves tabControl1 right by 40% of its old width,
                // e.g. from X=10 to X=410 for a width of 1000.
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);

                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // TopLevel must be false before the form can be added as a child control of
                // tabControl2 and docked to fill it.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                // Doc ties the attachment viewer to the voucher's document number; it is set again
                // just before get_attachNovigate loads the attachments.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                // Column widths are recalculated because the grid's visible width changed with the
                // tab control.
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Hide;

                // Scrolls the first tab page horizontally after the resize, then forces a layout
                // pass.
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // The hide branch hides tabControl2 but keeps DocNovigatAttach inside it, so the
                // next show adds the same form again.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);

                tabControl2.Visible = false;
                IsShow = false;

                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.image_link;
            }
        }
        /// <summary>
        /// Opens the attachment dialog for the current voucher. It does nothing until the voucher
        /// has a number in txtNo.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (txtNo.Text == string.Empty) return;
            // The dialog learns which voucher the attachment belongs to through the document
            // number, the fixed voucher type "OwnerExtract" and the record ID in txtID.
            frmAddAttachToVoucher AA = new frmAddAttachToVoucher();
            AA.Doc = txtDoc.Text;
            AA.Voucher = "OwnerExtract";
            AA.VoucherID = txtID.Text;
            AA.ShowDialog();
            // The attachment list is reloaded only when the panel is visible and the dialog
            // reports that an attachment was added.
            if (tabControl2.Visible && AA.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Opens the owner contract linked to this extract in an MDI child form, after checking a
        /// menu permission. It keeps at most one frmOwnerContract in
        /// frmMain.get_main.OwnerContract.
        /// </summary>
        private void btnViewCont_Click(object sender, EventArgs e)
        {
            // contID is empty when no contract is linked, and then there is nothing to open.
            if (contID == string.Empty) return;
            ALTENIX.BL.DocumentBrows DB = new BL.DocumentBrows();

            try
            {
                // The contract is searched by the fixed Arabic prefix joined to the contract
                // number. A search with no rows ends the method without any message.
                if (DB.search_OwnerContractor("عقد مشروع" + txtContNo.Text).Rows.Count > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    DataTable dt = new DataTable();
                    // Permissions are read for the logged-in user, and column 220 of the first row
                    // decides whether viewing contracts is allowed; a false value shows the
                    // bilingual refusal and stops.
                    dt = gen.get_menu_permmesions(Settings.Default.User);
                    if (!Convert.ToBoolean(dt.Rows[0][220].ToString()))//عرض عقود العملاء
                    {
                        frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                        return;
                    }

                    // A fresh contract form is opened in mode 1 and positioned on the found
                    // record.
                    if (frmMain.get_main.OwnerContract == null)
                    {
                        frmMain.get_main.OwnerContract = new frmOwnerContract();

                        frmMain.get_main.OwnerContract.mode = 1;
                        // The first column of the search result is the record position: it is
                        // shown as text and stored zero-based, so a value of 5 gives position 4.
                        frmMain.get_main.OwnerContract.txtPosition.Text = DB.search_OwnerContractor("عقد مشروع" + txtContNo.Text).Rows[0][0].ToString();
                        frmMain.get_main.OwnerContract.position = Convert.ToInt32(DB.search_OwnerContractor("عقد مشروع" + txtContNo.Text).Rows[0][0].ToString()) - 1;

                        frmMain.get_main.OwnerContract.MdiParent = frmMain.get_main;

                        frmMain.get_main.OwnerContract.Show();
                    }
                    else
                    {
                        // An already open contract form in edit mode (edit == 1) is left alone and
                        // the user is told to leave edit mode. This avoids closing it with unsaved
                        // changes.
                        if (frmMain.get_main.OwnerContract.edit == 1)
                        {
                            frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            return;
                        }

                        // Otherwise the open form is closed and replaced by a new one positioned
                        // on this contract.
                        frmMain.get_main.OwnerContract.Close();

                        frmMain.get_main.OwnerContract = new frmOwnerContract();

                        frmMain.get_main.OwnerContract.mode = 1;
                        frmMain.get_main.OwnerContract.txtPosition.Text = DB.search_OwnerContractor("عقد مشروع" + txtContNo.Text).Rows[0][0].ToString();
                        frmMain.get_main.OwnerContract.position = Convert.ToInt32(DB.search_OwnerContractor("عقد مشروع" + txtContNo.Text).Rows[0][0].ToString()) - 1;

                        frmMain.get_main.OwnerContract.MdiParent = frmMain.get_main;

                        frmMain.get_main.OwnerContract.Show();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the extract on a chosen printer. When column 2 of the admin options is false,
        /// vouchers whose lblPost shows the unposted text cannot be printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString())) // print security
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

            // PrintMode must be set before PrintFastReport, which reads it to choose the print
            // path rather than the preview path.
            PrintMode = "print";

            #region FastReport
            try
            {
                // The printer selection dialog sets select to 1 on confirmation; any other value
                // cancels without printing.
                frmSelectPrenter.get_SelectPrenter.ShowDialog();

                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    PrintFastReport();
            }
            catch
            {
                // Any exception from the dialog or from building, loading or printing the report
                // ends up here as the single "cannot open reports file" message.
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                return;
            }
            #endregion
        }

        /// <summary>
        /// Rewinds the stream to its start and decodes every byte as text with code page 28591.
        /// EnqryptQR passes each TLV record through it so the bytes can be held in the QRResult
        /// string.
        /// </summary>
        public string ReadToEnd(System.IO.MemoryStream BASE)
        {
            BASE.Position = 0;
            System.IO.StreamReader r = new System.IO.StreamReader(BASE, System.Text.Encoding.GetEncoding(28591), false);
            return r.ReadToEnd();

        }
        /// <summary>
        /// Writes one TLV record (tag, length, UTF-8 value) into a new stream and appends it to
        /// QRResult as text. Records accumulate in call order, so callers must clear QRResult
        /// first.
        /// </summary>
        private void EnqryptQR(uint TagNum, string TagValue)
        {
            System.IO.MemoryStream OpStream = new System.IO.MemoryStream();
            byte[] tagValueBytes = System.Text.Encoding.UTF8.GetBytes(TagValue);
            Greensoft.TlvLib.TlvEncoding.WriteTlv(OpStream, TagNum, tagValueBytes);
            QRResult = QRResult + ReadToEnd(OpStream);
        }
        /// <summary>
        /// Collects company, account, voucher and grid data into two tables, builds the QR text and
        /// the amount in words, loads the registered layout and either prints or previews it
        /// according to PrintMode.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            // ID stays empty when no journal voucher exists for the document number; otherwise it
            // is the first column of the first row.
            string ID = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                ID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            DataTable DT = new DataTable();
            double GetDebitTotal = 0;
            double GetCreditTotal = 0;
            // DT holds the company data. Its first row is used without a row check for the name,
            // tax number and other header columns and for two QR tags.
            DT = gen.get_owner();
            DataTable Dt2 = new DataTable();
            ALTENIX.BL.PrjPayment s = new ALTENIX.BL.PrjPayment();
            // Dt2 is the payment detail of the project in txtPrj; its column 2 becomes the project
            // owner's name when any row exists.
            Dt2 = s.getPrjDetalesPayment(txtPrj.Text);

            Report rpt = new Report();
            DataTable Data = new DataTable();
            DataTable Data1 = new DataTable();
            DataTable LOGO = new DataTable();

            LOGO = gen.get_logo();
            string Item = "";

            string OwenerName = "";

            // Any earlier logo.png is deleted before a new one is written; failures in deleting,
            // writing or building the path are ignored, and the report then gets whatever file is
            // there.
            try
            {
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch { }
            try
            {
                // The logo bytes from the database are written to logo.png only when the column is
                // not DBNull.
                if (LOGO.Rows[0][0] != DBNull.Value)
                {
                    byte[] imagebyte = (byte[])LOGO.Rows[0][0];
                    System.IO.MemoryStream mystream = new System.IO.MemoryStream(imagebyte);
                    System.IO.FileStream file = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    mystream.WriteTo(file); file.Close(); mystream.Close();
                }
            }
            catch { }
            try
            {
                // Item is the path placed in the report's logo column, built from the application
                // base directory.
                Item = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }


            if (Dt2.Rows.Count > 0)
            {
                 OwenerName = Dt2.Rows[0][2].ToString();
            }
            DataTable dt = new DataTable();
            // dt holds the journal lines of this extract. Columns 0 to 4 are debit, credit,
            // account, cost center and details, as copied into Data1 below.
            dt = Extract.getOwnerExtractEntryToPrint(txtID.Text);

            // The voucher barcode text is taken from the first row; an empty result throws, which
            // the calling button reports as the report error.
            string EntryBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();



            DataTable cast = new DataTable();
            string AccTel = " ";
            string AccTaxNo = " ";
            string AccAdress = " ";
            string AccRemarks = "";
            string AccRemarks1 = "";
            string Spotting = "";


            // Account contact details are read for ContractorID. When nothing is found, the
            // single-space defaults and empty remarks stay.
            cast = gen.get_cast_info_to_print(ContractorID);
            if (cast.Rows.Count > 0)
            {
                AccTel = cast.Rows[0][0].ToString();
                AccTaxNo = cast.Rows[0][1].ToString();
                AccAdress = cast.Rows[0][2].ToString();
                AccRemarks = cast.Rows[0][3].ToString();
                AccRemarks1 = cast.Rows[0][4].ToString();
                
            }

            DataAccessLayer1 DAL = new DataAccessLayer1();
            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            // One currency entry is built from CurrencyInfo.Currencies1.Gencurrency for converting
            // the net amount to words.
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));

            try
            {
                // The amount in words is made from lblContractorNet. If it does not parse or
                // conversion fails, Spotting stays empty.
                ToWord s1 = new ToWord(Convert.ToDecimal(lblContractorNet.Text), currencies[0]);

                // Both checks can pass. With language "ar" and chkEnglish checked, the Arabic text
                // is made first and then replaced by the English one, so the checkbox wins.
                if (Settings.Default.language == "ar" || !chkEnglish.Checked)
                    Spotting = s1.ConvertToArabic();

                if (Settings.Default.language == "en" || chkEnglish.Checked)
                    Spotting = s1.ConvertToEnglish();
            }
            catch { }

            // Empty totals are set to "0.00" on the form itself so that the decimal conversions
            // below do not throw.
            if (lblNet.Text == string.Empty) lblNet.Text = "0.00";
            if (lblTaxTotal.Text == string.Empty) lblTaxTotal.Text = "0.00";

            // The invoice amount is net plus tax minus DescTax; with net 1000, tax 150 and DescTax
            // 15 it is 1135.
            string GetInvAmt = (Convert.ToDecimal(lblNet.Text) + Convert.ToDecimal(lblTaxTotal.Text) - DescTax).ToString();
            GetInvAmt = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", GetInvAmt);
            // The VAT amount is the tax total minus DescTax; with tax 150 and DescTax 15 it is
            // 135.
            string GetVatAmt = (Convert.ToDecimal(lblTaxTotal.Text) - DescTax).ToString();
            GetVatAmt = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", GetVatAmt);


            #region QR
            // QRResult is cleared so that only this print's records are joined.
            QRResult = "";
            // Tags 1 and 2 carry columns 0 and 15 of the company row, the same values as the
            // Arabic company name and tax number columns of the report.
            EnqryptQR(1, DT.Rows[0][0].ToString());
            EnqryptQR(2, DT.Rows[0][15].ToString());
            // Tag 3 joins the voucher date text and the current short time with a "T".
            EnqryptQR(3, dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            EnqryptQR(4, GetInvAmt);
            EnqryptQR(5, GetVatAmt);

            // The five TLV records are joined as text, turned back into their original bytes and
            // Base64-encoded. That Base64 string is what every report row carries in its QR
            // column.
            byte[] toEncodeAsBytes
             = System.Text.Encoding.GetEncoding(28591).GetBytes(QRResult);
            QRResult = System.Convert.ToBase64String(toEncodeAsBytes);
#endregion

            // Both tables are local and new here, so clearing them has no effect on data from
            // earlier prints.
            Data.Rows.Clear();
            Data.Columns.Clear();
            Data1.Rows.Clear();
            Data1.Columns.Clear();
            // Data1 is the journal table; it is registered under the name "ALTENIX1".
            Data1.Columns.Add("مدين Debit", typeof(string));
            Data1.Columns.Add("دائن Credit", typeof(string));
            Data1.Columns.Add("الحساب Account", typeof(string));
            Data1.Columns.Add("مركز الكلفة Cost Center", typeof(string));
            Data1.Columns.Add("البيان Details", typeof(string));
            Data1.Columns.Add("محموع مدين Debit Total", typeof(string));
            Data1.Columns.Add("مجموع دائن Credit Total", typeof(string));

            // Data is the main table registered as "ALTENIX". Every column is a string, and the
            // layout binds these exact bilingual column names, so renaming one separates it from
            // the layout.
            Data.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            Data.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            Data.Columns.Add("التلفون Tel", typeof(string));
            Data.Columns.Add("الفاكس Fax", typeof(string));
            Data.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            Data.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            Data.Columns.Add("صندوق البريد PoBox", typeof(string));
            Data.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            Data.Columns.Add("شعار المنشأة Logo", typeof(string));
            Data.Columns.Add("المستخدم الحالي Current user", typeof(string));
            Data.Columns.Add("باركود السند Document Barcode", typeof(string));
            Data.Columns.Add("التفقيط Spotting", typeof(string));
            Data.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            Data.Columns.Add("رقم العقد Cont No", typeof(string));
            Data.Columns.Add("الرقم No", typeof(string));
            Data.Columns.Add("رقم المستخلص Extract No", typeof(string));
            Data.Columns.Add("التاريخ Date", typeof(string));
            Data.Columns.Add("تاريخ بداية الانجاز Completion start date", typeof(string));
            Data.Columns.Add("تاريخ نهاية الانجاز Completion End date", typeof(string));
            Data.Columns.Add("رمز حساب حـ الايرادات المستحقة/ذمة المالك Owner AccID", typeof(string));
            Data.Columns.Add("اسم حساب حـ الايرادات المستحقة/ذمة المالك Owner Acc Name", typeof(string));
            Data.Columns.Add("المشروع Project", typeof(string));
            Data.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            Data.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            Data.Columns.Add("البيان Details", typeof(string));
            Data.Columns.Add("ملاخظات Remarks", typeof(string));
            Data.Columns.Add("اسم مالك المشروع prj Owner Name", typeof(string));
            Data.Columns.Add("كيو ار كود QRCode", typeof(string));
            Data.Columns.Add("رصيد سابق Last Balance", typeof(string));
            Data.Columns.Add("رصيد جديد New Balance", typeof(string));
            Data.Columns.Add("الخصم Descount", typeof(string));
            Data.Columns.Add("الدفعات السابقة Previous Payments", typeof(string));
            Data.Columns.Add("بيان الخصم Desc Details", typeof(string));
            Data.Columns.Add("خصم الضريبة Tax Desc", typeof(string));
            Data.Columns.Add("المبلغ شامل الضريبة Val Inc Tax", typeof(string));
            Data.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            Data.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            Data.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            Data.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            Data.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            Data.Columns.Add("السابق تسمية previous Name", typeof(string));
            Data.Columns.Add("الحالي تسمية current Name", typeof(string));
            Data.Columns.Add("الصافي تسمية Net Name", typeof(string));


            // These columns take the per-line values from grid cells 1 to 11.
            Data.Columns.Add("نوع العمل WorkType", typeof(string));
            Data.Columns.Add("الوحدة Unit", typeof(string));
            Data.Columns.Add("السابق previous", typeof(string));
            Data.Columns.Add("الحالي current", typeof(string));
            Data.Columns.Add("الصافي Net", typeof(string));
            Data.Columns.Add("السعر Price", typeof(string));
            Data.Columns.Add("صافي القيمة Net Value", typeof(string));
            Data.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            Data.Columns.Add("قيمة الضريبة الضريبة Tax Value", typeof(string));
            Data.Columns.Add("القيمة Total", typeof(string));


            // These columns repeat the totals, print fields and retention ratio on every row.
            Data.Columns.Add("صافي أعمال المستخلص net work of the extract", typeof(string));
            Data.Columns.Add("اجمالي الأعمال Work Total", typeof(string));
            Data.Columns.Add("حجوزات حسن التنفيذ Well-executed reservations", typeof(string));
            Data.Columns.Add("الضريبة Tax", typeof(string));
            Data.Columns.Add("صافي المستحق net receivable", typeof(string));
            Data.Columns.Add("حقل1 Printfieled1", typeof(string));
            Data.Columns.Add("حقل2 Printfieled2", typeof(string));
            Data.Columns.Add("حقل3 Printfieled3", typeof(string));
            Data.Columns.Add("حقل4 Printfieled4", typeof(string));
            Data.Columns.Add("حقل5 Printfieled5", typeof(string));
            Data.Columns.Add("نسبة المحتجزات retention ratio", typeof(string));

            // Debit and credit totals skip empty cells; a non-numeric cell throws and the whole
            // print fails.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][0].ToString() != string.Empty)
                    GetDebitTotal = GetDebitTotal + Convert.ToDouble(dt.Rows[i][0].ToString());
                if (dt.Rows[i][1].ToString() != string.Empty)
                    GetCreditTotal = GetCreditTotal + Convert.ToDouble(dt.Rows[i][1].ToString());
            }

            // Data1 has one row per journal line, and each row carries the same formatted grand
            // totals.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Data1.Rows.Add();
                Data1.Rows[i]["مدين Debit"] = dt.Rows[i][0].ToString();
                Data1.Rows[i]["دائن Credit"] = dt.Rows[i][1].ToString();
                Data1.Rows[i]["الحساب Account"] = dt.Rows[i][2].ToString();
                Data1.Rows[i]["مركز الكلفة Cost Center"] = dt.Rows[i][3].ToString();
                Data1.Rows[i]["البيان Details"] = dt.Rows[i][4].ToString();
                // The text in column 18 of Point_DT is placed after the decimal point of the
                // format string, so it controls the decimal places shown.
                Data1.Rows[i]["محموع مدين Debit Total"] = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(GetDebitTotal)));
                Data1.Rows[i]["مجموع دائن Credit Total"] = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(GetCreditTotal)));

            }


            // The last grid row is left out, which matches the double-click handler that also
            // excludes it. With no real lines Data has no rows at all.
            for (int i = 0; i < (dataGridView1.Rows.Count - 1); i++)
            {
                Data.Rows.Add();

                // Header and summary values are the same on every row, so the layout can read them
                // from any row.
                Data.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = DT.Rows[0][0].ToString();
                Data.Rows[i]["اسم المنشأة انجليزي Company Name English"] = DT.Rows[0][1].ToString();
                Data.Rows[i]["التلفون Tel"] = DT.Rows[0][2].ToString();
                Data.Rows[i]["الفاكس Fax"] = DT.Rows[0][3].ToString();
                Data.Rows[i]["العنوان عربي Adress Arabic"] = DT.Rows[0][4].ToString();
                Data.Rows[i]["العنوان انجليزي Adress Engilish"] = DT.Rows[0][5].ToString();
                Data.Rows[i]["صندوق البريد PoBox"] = DT.Rows[0][6].ToString();
                Data.Rows[i]["الرقم الضريبي Tax No"] = DT.Rows[0][15].ToString();
                Data.Rows[i]["شعار المنشأة Logo"] = Item;
                Data.Rows[i]["المستخدم الحالي Current user"] = Settings.Default.User;
                Data.Rows[i]["باركود السند Document Barcode"] = EntryBarcode;
                Data.Rows[i]["تلفون الحساب Acc Tel"] = AccTel;
                Data.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = AccTaxNo;
                Data.Rows[i]["عنوان الحساب Acc Adress"] = AccAdress;
                Data.Rows[i]["ملاحظات الحساب Acc Remarks"] = AccRemarks;
                Data.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = AccRemarks1;
                Data.Rows[i]["التفقيط Spotting"] = Spotting;
                Data.Rows[i]["رقم قيد اليومية Journal entry number"] = ID;
                Data.Rows[i]["الخصم Descount"] = txtDescAmt.Text;
                Data.Rows[i]["رصيد سابق Last Balance"] = lblLastBalance.Text;
                Data.Rows[i]["رصيد جديد New Balance"] = lblNewBalance.Text;
                Data.Rows[i]["الدفعات السابقة Previous Payments"] = txtPayDown.Text;
                Data.Rows[i]["بيان الخصم Desc Details"] = txtDescDetales.Text;
                Data.Rows[i]["صافي المستحق net receivable"] = lblContractorNet.Text;
                Data.Rows[i]["خصم الضريبة Tax Desc"] = DescTax.ToString();
                Data.Rows[i]["كيو ار كود QRCode"] = QRResult;
                Data.Rows[i]["رقم العقد Cont No"] = txtContNo.Text;
                Data.Rows[i]["رقم المستخلص Extract No"] = txtExtraxtNo.Text;
                Data.Rows[i]["الرقم No"] = txtNo.Text;
                Data.Rows[i]["التاريخ Date"] = dtpDate.Text;
                Data.Rows[i]["تاريخ بداية الانجاز Completion start date"] = dtpStartDate.Text;
                Data.Rows[i]["تاريخ نهاية الانجاز Completion End date"] = dtpEndDate.Text;
                Data.Rows[i]["رمز حساب حـ الايرادات المستحقة/ذمة المالك Owner AccID"] = ContractorID;
                Data.Rows[i]["اسم حساب حـ الايرادات المستحقة/ذمة المالك Owner Acc Name"] = txtContractorName.Text;
                Data.Rows[i]["المشروع Project"] = txtPrj.Text;
                Data.Rows[i]["رمز مركز الكلفة Cost Center ID"] = txtCostID.Text;
                Data.Rows[i]["اسم مركز الكلفة Cost Center Name"] = txtCostName.Text;
                Data.Rows[i]["البيان Details"] = txtDetales.Text;
                Data.Rows[i]["ملاخظات Remarks"] = txtRemarks.Text;
                Data.Rows[i]["اسم مالك المشروع prj Owner Name"] = OwenerName;

                // rdbQty selects quantity wording for the previous, current and net column
                // captions; otherwise percentage wording is used.
                if (rdbQty)
                {
                    Data.Rows[i]["السابق تسمية previous Name"] = "كمية سابقة";
                    Data.Rows[i]["الحالي تسمية current Name"] = "كمية خلال المدة";
                    Data.Rows[i]["الصافي تسمية Net Name"] = "الاجمالي";
                }
                else
                {
                    Data.Rows[i]["السابق تسمية previous Name"] = "النسبة سابقة";
                    Data.Rows[i]["الحالي تسمية current Name"] = "النسبة الحالية";
                    Data.Rows[i]["الصافي تسمية Net Name"] = "صافي النسبة";
                }

                // Cells are read by index and by FormattedValue, so the report gets the text as
                // displayed; reordering grid columns changes which value lands in each report
                // column.
                Data.Rows[i]["نوع العمل WorkType"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                Data.Rows[i]["الوحدة Unit"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                Data.Rows[i]["السابق previous"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                Data.Rows[i]["الحالي current"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                Data.Rows[i]["الصافي Net"] = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                Data.Rows[i]["السعر Price"] = dataGridView1.Rows[i].Cells[6].FormattedValue.ToString();
                Data.Rows[i]["صافي القيمة Net Value"] = dataGridView1.Rows[i].Cells[7].FormattedValue.ToString();
                Data.Rows[i]["معامل الضريبة Tax Factor"] = dataGridView1.Rows[i].Cells[8].FormattedValue.ToString();
                Data.Rows[i]["قيمة الضريبة الضريبة Tax Value"] = dataGridView1.Rows[i].Cells[9].FormattedValue.ToString();
                Data.Rows[i]["المبلغ شامل الضريبة Val Inc Tax"] = dataGridView1.Rows[i].Cells[10].FormattedValue.ToString();
                Data.Rows[i]["القيمة Total"] = dataGridView1.Rows[i].Cells[11].FormattedValue.ToString();


                // Totals come from the form's labels as shown, not from a recalculation over the
                // rows.
                Data.Rows[i]["صافي أعمال المستخلص net work of the extract"] = lblNet.Text;
                Data.Rows[i]["اجمالي الأعمال Work Total"] = lblTotal.Text;
                Data.Rows[i]["حجوزات حسن التنفيذ Well-executed reservations"] = lblHajezTotal.Text;
                Data.Rows[i]["الضريبة Tax"] = lblTaxTotal.Text;

                Data.Rows[i]["حقل1 Printfieled1"] = txtPrintfieled1.Text;
                Data.Rows[i]["حقل2 Printfieled2"] = txtPrintfieled2.Text;
                Data.Rows[i]["حقل3 Printfieled3"] = txtPrintfieled3.Text;
                Data.Rows[i]["حقل4 Printfieled4"] = txtPrintfieled4.Text;
                Data.Rows[i]["حقل5 Printfieled5"] = txtPrintfieled5.Text;
                Data.Rows[i]["نسبة المحتجزات retention ratio"] = txtHajezPersent.Text;
            }
            // The layout file is the one registered for "PrjExtract" number "1", the same key
            // btnFastReprt_Click opens. The layout must refer to the tables by the names
            // "ALTENIX" and "ALTENIX1".
            rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("PrjExtract", "1").Rows[0][0].ToString());
                rpt.RegisterData(Data, "ALTENIX");
                rpt.RegisterData(Data1, "ALTENIX1");
                
                // The print path uses no printer dialog; the preview path below turns the dialog
                // back on for printing from the preview.
                rpt.PrintSettings.ShowDialog = false;
                if (PrintMode == "print")
                {
                    // The copy count comes from the printer selection dialog. Non-numeric text
                    // throws, and btnPrint_Click reports it as the report error.
                    rpt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                    rpt.Print();
                }
                // With "prevew" the report is prepared into the preview control of a new
                // frmFastReportPrintPrevew, which is then shown without blocking. Any other
                // PrintMode loads the layout and then does nothing.
                if (PrintMode == "prevew")
                {
                    frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                    rpt.PrintSettings.ShowDialog = true;
                    rpt.Preview = frm.preview1;
                    rpt.Prepare();
                    rpt.ShowPrepared();
                    frm.Show();
                }
        }

        /// <summary>
        /// Opens the FastReport layout manager for the "PrjExtract" voucher type with its first
        /// report slot enabled, the same key PrintFastReport loads.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher FS =new frmFastReportVoucher();
            FS.voucher = "PrjExtract";
            FS.RptNum1 = true;
            FS.lblRbtTitle1.Text = "مستخلص مشروع";
            FS.ShowDialog();
        }

        /// <summary>
        /// Previews the extract under the same posting rule as btnPrint_Click, but it skips the
        /// printer selection dialog.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString())) // print security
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

            // PrintFastReport reads this exact spelling to choose the preview branch.
            PrintMode = "prevew";

            #region FastReport
            try
            {
                PrintFastReport();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                return;
            }
            #endregion
        }

        /// <summary>
        /// Toggling the tax checkbox recalculates the balances through call_balance.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }


        /// <summary>
        /// Checks the discount amount when focus leaves it: text that is not a decimal is cleared,
        /// a valid value is reformatted with thousands separators and the owner's decimal format,
        /// and the balances are recalculated.
        /// </summary>
        private void txtDescAmt_Leave(object sender, EventArgs e)
        {
            decimal num1;
            bool test_number1 = decimal.TryParse(txtDescAmt.Text, out num1);
            if (!test_number1) txtDescAmt.Clear();

            // The decimal places come from column 18 of the company row, read again on each call.
            if (txtDescAmt.Text != string.Empty)
                txtDescAmt.Text = Convert.ToString(string.Format("{0:#,0."+gen.get_owner().Rows[0][18].ToString()+"}", Convert.ToDecimal(txtDescAmt.Text)));
            call_balance();
        }

        /// <summary>
        /// Applies the same check and formatting to the previous-payments field, then recalculates
        /// the balances.
        /// </summary>
        private void txtPayDown_Leave(object sender, EventArgs e)
        {
            decimal num1;
            bool test_number1 = decimal.TryParse(txtPayDown.Text, out num1);
            if (!test_number1) txtPayDown.Clear();

            if (txtPayDown.Text != string.Empty)
                txtPayDown.Text = Convert.ToString(string.Format("{0:#,0."+gen.get_owner().Rows[0][18].ToString()+"}", Convert.ToDecimal(txtPayDown.Text)));
            call_balance();
        }

        /// <summary>
        /// Takes the tax out of the discount amount at the rate in txtTax; for a discount of 115
        /// and a tax of 15 the result is 115 / 1.15 = 100. The balances are recalculated even when
        /// either field is empty.
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            if (txtDescAmt.Text != string.Empty && txtTax.Text != string.Empty)
                txtDescAmt.Text = Convert.ToString(string.Format("{0:#,0."+gen.get_owner().Rows[0][18].ToString()+"}",Convert.ToDouble(txtDescAmt.Text) / (1 + (Convert.ToDouble(txtTax.Text) / 100))));
            call_balance();
        }

        /// <summary>
        /// Starts a new extract built from the contract.
        /// </summary>
        private void MenuItemFromContract_Click(object sender, EventArgs e)
        {
            AddNew();
        }

        /// <summary>
        /// Starts a new free extract, which sets IsFree and so enables unit picking in the grid.
        /// </summary>
        private void MenuItemFromFree_Click(object sender, EventArgs e)
        {
            AddNewFree();
        }

        /// <summary>
        /// In edit mode, a double-click on the unit column of a real line in a free extract opens
        /// the unit picker and writes the chosen unit into the cell.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // edit == 0 means the form is read-only, so the grid does not react.
            if (edit == 0) return;

            // The last row is excluded, and only extracts flagged IsFree let the unit be changed
            // here.
            if (e.ColumnIndex == 2 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && IsFree)
            {
                // Unit is a shared picker form; its select value is 1 only when a unit was
                // confirmed.
                Unit.ShowDialog();
                if (Unit.select == 1)
                {
                    // The first cell of the picker's current row becomes the unit text, and
                    // EndEdit commits it to the grid.
                    dataGridView1.CurrentRow.Cells[2].Value = Unit.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView1.EndEdit();
                }
            }
        }
    }
}
