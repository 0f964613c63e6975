/*
 * Prints or previews a subcontractor extract through FastReport, and handles related form events:
 * the discount, down-payment and retention inputs, tax removal, creating a free extract, unit
 * picking in the grid, full-screen toggling and the checked flag. PrintFastReport gathers company
 * data, the logo, the barcode, the contractor's details, the amount in words, the journal lines
 * and the grid rows into two DataTables. It registers them under fixed names in a report template
 * chosen by the database, then prints or previews depending on the PrintMode field. AddNewFree
 * saves a new extract header and its detail rows to the database as soon as the entry dialog is
 * confirmed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using System.IO;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Drawing.Printing;
using ZedGraph;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtractNo : Form
    {
        /// <summary>
        /// Builds two tables and hands them to FastReport. dt has one row per grid line, each
        /// repeating the header, company and contractor values. tblDetails holds the journal lines.
        /// PrintMode must be set before the call; btnPrintPreviw_Click sets it to "prevew".
        /// Exceptions that are not caught inside reach the caller.
        /// </summary>
        private void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            string Jv = "";
            // The journal number is the first cell of the first row; with no rows Jv stays empty.
            // The query runs twice when rows exist.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                Jv = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            DataTable dt_company = new DataTable();
            double debit = 0, credit = 0;
            dt_company = gen.get_owner();
            FastReport.Report fReport = new FastReport.Report();
            DataTable dt = new DataTable();
            DataTable tblDetails = new DataTable();
            DataTable dt_logo = new DataTable();
            dt_logo = gen.get_logo();
            string logopath = "";
            try
            {
                // Deletes the old logo.png in the working directory so a logo cleared in the
                // database does not leave a stale image behind; delete errors are ignored.
                if (File.Exists(@"logo.png"))
                    File.Delete(@"logo.png");
            }
            catch { }
          
            

            try
            {
                // Writes the stored logo bytes to logo.png. A missing first row or a DBNull value
                // leaves no file, and any error is swallowed so printing continues without a logo.
                if (dt_logo.Rows[0][0] != DBNull.Value)
                {
                    Byte[] b = (byte[])dt_logo.Rows[0][0];
                    MemoryStream ms = new MemoryStream(b);
                    FileStream fs = new FileStream(@"logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch { }

             try
                {                   
                    // Only the path is passed to the report through the Logo column; the report
                    // reads the image from this path.
                    logopath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
                }
                catch { }
            DataTable tblDetails2 = new DataTable();

            // Journal rows for this extract, read by column position: 0 debit, 1 credit, 2
            // account, 3 cost center, 4 details.
            tblDetails2 = Extract.getExtractEntryToPrint(txtID.Text);


            
            // Reads the first cell of the first row directly, so an empty result throws to the
            // caller.
            string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();


            DataTable tb_Contractor = new DataTable();
            string contractoraccid = " ";
            string contractortax = " ";
            string contractoraddress = " ";
            string contractorremarks = "";
            string contractorremarks1 = "";
            string contractorspotting = "";

            // Contractor fields are taken by position from the first row. With no row, the first
            // three keep a single space and the remarks stay empty.
            tb_Contractor = gen.get_cast_info_to_print(ContractorID);
            if (tb_Contractor.Rows.Count > 0)
            {
                contractoraccid = tb_Contractor.Rows[0][0].ToString();
                contractortax = tb_Contractor.Rows[0][1].ToString();
                contractoraddress = tb_Contractor.Rows[0][2].ToString();
                contractorremarks = tb_Contractor.Rows[0][3].ToString();
                contractorremarks1 = tb_Contractor.Rows[0][4].ToString();

            }
            //Attach spotting
            DataAccessLayer1 objdata = new DataAccessLayer1();
            List<CurrencyInfo> ListCurrency = new List<CurrencyInfo>();
            ListCurrency.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            // Create a new ToWord object.
            ToWord toWord;
            
            // Amount in words for the contractor net. If both conditions hold, the English call
            // runs second and wins. For example, language "ar" with chkEnglish checked gives
            // English text, and language "en" with the box unchecked also gives English. Arabic
            // results when the language is not "en" and the box is unchecked. A non-numeric net
            // throws, is caught, and leaves the text empty.
            try
            {
                toWord = new ToWord(Convert.ToDecimal(lblContractorNet.Text), ListCurrency[0]);
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                    contractorspotting = toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                    contractorspotting = toWord.ConvertToEnglish();
            }
            catch { }
            //end Attach spotting
            
            dt.Rows.Clear();
            dt.Columns.Clear();
            tblDetails.Rows.Clear(); tblDetails.Columns.Clear();
          
            // These column names, Arabic and English together, are the field names the report
            // template binds to, so renaming one breaks the template.
            tblDetails.Columns.Add("مدين Debit", typeof(string));
            tblDetails.Columns.Add("دائن Credit", typeof(string));
            tblDetails.Columns.Add("الحساب Account", typeof(string));
            tblDetails.Columns.Add("مركز الكلفة Cost Center", typeof(string));
            tblDetails.Columns.Add("البيان Details", typeof(string));
            tblDetails.Columns.Add("محموع مدين Debit Total", typeof(string));
            tblDetails.Columns.Add("مجموع دائن Credit Total", typeof(string));
            

            // Header and line columns of the main report table. Every row carries the header
            // values so the template can read them from any line.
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
            dt.Columns.Add("باركود السند Document Barcode", typeof(string));

            dt.Columns.Add("التفقيط Spotting", typeof(string));

            dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            dt.Columns.Add("رقم العقد Cont No", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("رقم المستخلص Extract No", typeof(string));
            dt.Columns.Add("التاريخ Date", typeof(string));
            dt.Columns.Add("تاريخ بداية الانجاز Completion start date", typeof(string));
            dt.Columns.Add("تاريخ نهاية الانجاز Completion End date", typeof(string));
            dt.Columns.Add("رمز حساب مقاول الباطن contractor AccID", typeof(string));
            dt.Columns.Add("اسم حساب مقاول الباطن contractor Acc Name", typeof(string));            
            dt.Columns.Add("المشروع Project", typeof(string));
            dt.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            dt.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));            
            dt.Columns.Add("البيان Details", typeof(string));
            dt.Columns.Add("ملاخظات Remarks", typeof(string));
            dt.Columns.Add("رصيد سابق Last Balance", typeof(string));
            dt.Columns.Add("رصيد جديد New Balance", typeof(string));
            dt.Columns.Add("الخصم Descount", typeof(string));        
            dt.Columns.Add("الدفعات السابقة Previous Payments", typeof(string));
            dt.Columns.Add("بيان الخصم Desc Details", typeof(string));

            
            dt.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            dt.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            dt.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            dt.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            dt.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));


            dt.Columns.Add("السابق تسمية previous Name", typeof(string));
            dt.Columns.Add("الحالي تسمية current Name", typeof(string));
            dt.Columns.Add("الصافي تسمية Net Name", typeof(string));

            
            dt.Columns.Add("نوع العمل WorkType", typeof(string));
            dt.Columns.Add("الوحدة Unit", typeof(string));
            dt.Columns.Add("السابق previous", typeof(string));
            dt.Columns.Add("الحالي current", typeof(string));

            dt.Columns.Add("الصافي Net", typeof(string));
            dt.Columns.Add("السعر Price", typeof(string));
            dt.Columns.Add("القيمة Total", typeof(string));

            dt.Columns.Add("صافي أعمال المستخلص net work of the extract", typeof(string));
            dt.Columns.Add("اجمالي الأعمال Work Total", typeof(string));
            dt.Columns.Add("حجوزات حسن التنفيذ Well-executed reservations", typeof(string));
            dt.Columns.Add("الضريبة Tax", typeof(string));
            dt.Columns.Add("صافي المستحق net receivable", typeof(string));

            dt.Columns.Add("حقل1 Printfieled1", typeof(string));
            dt.Columns.Add("حقل2 Printfieled2", typeof(string));
            dt.Columns.Add("حقل3 Printfieled3", typeof(string));
            dt.Columns.Add("حقل4 Printfieled4", typeof(string));
            dt.Columns.Add("حقل5 Printfieled5", typeof(string));            
            dt.Columns.Add("نسبة المحتجزات retention ratio", typeof(string));

          
            for (int idr = 0; idr < tblDetails2.Rows.Count; idr++)
            {
                if (tblDetails2.Rows[idr][0].ToString() != string.Empty)
                    debit += Convert.ToDouble((tblDetails2.Rows[idr][0].ToString()));
                if (tblDetails2.Rows[idr][1].ToString() != string.Empty)
                    credit += Convert.ToDouble((tblDetails2.Rows[idr][1].ToString()));
            }
            for (int idr = 0; idr < tblDetails2.Rows.Count; idr++)
            {
                tblDetails.Rows.Add();
                tblDetails.Rows[idr]["مدين Debit"] = tblDetails2.Rows[idr][0].ToString();
                tblDetails.Rows[idr]["دائن Credit"] = tblDetails2.Rows[idr][1].ToString();
                tblDetails.Rows[idr]["الحساب Account"] = tblDetails2.Rows[idr][2].ToString();
                tblDetails.Rows[idr]["مركز الكلفة Cost Center"] = tblDetails2.Rows[idr][3].ToString();
                tblDetails.Rows[idr]["البيان Details"] = tblDetails2.Rows[idr][4].ToString();




                // The text in column 18 of Point_DT's first row goes after "0." in the custom
                // format. If that text were "00", the pattern becomes {0:#,0.00}, and a debit
                // total of 1234.5 prints as 1,234.50.
                tblDetails.Rows[idr]["محموع مدين Debit Total"] = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(debit)));
                tblDetails.Rows[idr]["مجموع دائن Credit Total"] = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(credit)));

            }


            // Takes one report row per grid row except the last grid row. The index i1 matches
            // between the grid and dt because rows are added in order.
            for (int i1 = 0; i1 < dataGridView1.Rows.Count - 1; i1++)
            {
                dt.Rows.Add();




                dt.Rows[i1]["اسم المنشأة عربي Company Name Arabic"] = dt_company.Rows[0][0].ToString();
                dt.Rows[i1]["اسم المنشأة انجليزي Company Name English"] = dt_company.Rows[0][1].ToString();
                dt.Rows[i1]["التلفون Tel"] = dt_company.Rows[0][2].ToString();
                dt.Rows[i1]["الفاكس Fax"] = dt_company.Rows[0][3].ToString();
                dt.Rows[i1]["العنوان عربي Adress Arabic"] = dt_company.Rows[0][4].ToString();
                dt.Rows[i1]["العنوان انجليزي Adress Engilish"] = dt_company.Rows[0][5].ToString();
                dt.Rows[i1]["صندوق البريد PoBox"] = dt_company.Rows[0][6].ToString();
                dt.Rows[i1]["الرقم الضريبي Tax No"] = dt_company.Rows[0][15].ToString();
                dt.Rows[i1]["شعار المنشأة Logo"] = logopath;
                dt.Rows[i1]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dt.Rows[i1]["باركود السند Document Barcode"] = barcode;

                // The Acc Tel column receives the first contractor field, the value read from
                // column 0 of the contractor row.
                dt.Rows[i1]["تلفون الحساب Acc Tel"] = contractoraccid;
                dt.Rows[i1]["الرقم الضريبي للحساب Acc Tax No"] = contractortax;
                dt.Rows[i1]["عنوان الحساب Acc Adress"] = contractoraddress;
                dt.Rows[i1]["ملاحظات الحساب Acc Remarks"] = contractorremarks;
                dt.Rows[i1]["1ملاحظات الحساب Acc Remarks1"] = contractorremarks1;

                dt.Rows[i1]["التفقيط Spotting"] = contractorspotting;

                dt.Rows[i1]["رقم قيد اليومية Journal entry number"] = Jv;
            
                dt.Rows[i1]["الخصم Descount"] = txtDescAmt.Text;
                dt.Rows[i1]["رصيد سابق Last Balance"] = lblLastBalance.Text;
                dt.Rows[i1]["رصيد جديد New Balance"] = lblNewBalance.Text;
                dt.Rows[i1]["الدفعات السابقة Previous Payments"] = txtPayDown.Text;
                dt.Rows[i1]["بيان الخصم Desc Details"] = txtDescDetales.Text;

                // Amounts are copied as the label and text box strings already shown on the form,
                // so the report shows the form's own formatting.
                dt.Rows[i1]["صافي المستحق net receivable"] = lblContractorNet.Text;


                dt.Rows[i1]["رقم العقد Cont No"] = txtContNo.Text;
                dt.Rows[i1]["رقم المستخلص Extract No"] = txtExtraxtNo.Text;
               
                dt.Rows[i1]["الرقم No"] = txtNo.Text;
                dt.Rows[i1]["التاريخ Date"] = dtpDate.Text;
      
                
                dt.Rows[i1]["تاريخ بداية الانجاز Completion start date"] = dtpStartDate.Text;
                dt.Rows[i1]["تاريخ نهاية الانجاز Completion End date"] = dtpEndDate.Text;
                dt.Rows[i1]["رمز حساب مقاول الباطن contractor AccID"] = ContractorID;
                dt.Rows[i1]["اسم حساب مقاول الباطن contractor Acc Name"] = txtContractorName.Text;

                dt.Rows[i1]["المشروع Project"] = txtPrj.Text;
                dt.Rows[i1]["رمز مركز الكلفة Cost Center ID"] = txtCostID.Text;
                dt.Rows[i1]["اسم مركز الكلفة Cost Center Name"] = txtCostName.Text;

                
                dt.Rows[i1]["البيان Details"] = txtDetales.Text;
                dt.Rows[i1]["ملاخظات Remarks"] = txtRemarks.Text;


                // rdbQty selects one of two sets of caption strings for the previous, current and
                // net columns.
                if (rdbQty)
                {
                    dt.Rows[i1]["السابق تسمية previous Name"] ="كمية سابقة";
                    dt.Rows[i1]["الحالي تسمية current Name"] = "كمية خلال المدة";
                    dt.Rows[i1]["الصافي تسمية Net Name"] = "الاجمالي";
                }
                else
                {
                    dt.Rows[i1]["السابق تسمية previous Name"] = "النسبة سابقة";
                    dt.Rows[i1]["الحالي تسمية current Name"] = "النسبة الحالية";
                    dt.Rows[i1]["الصافي تسمية Net Name"] = "صافي النسبة";
                }

                // Grid cells 1 through 7 map by position to work type, unit, previous, current,
                // net, price and total; FormattedValue keeps the grid's display text.
                dt.Rows[i1]["نوع العمل WorkType"] = dataGridView1.Rows[i1].Cells[1].FormattedValue.ToString();
                dt.Rows[i1]["الوحدة Unit"] = dataGridView1.Rows[i1].Cells[2].FormattedValue.ToString();
                dt.Rows[i1]["السابق previous"] = dataGridView1.Rows[i1].Cells[3].FormattedValue.ToString();

                dt.Rows[i1]["الحالي current"] = dataGridView1.Rows[i1].Cells[4].FormattedValue.ToString();

                dt.Rows[i1]["الصافي Net"] = dataGridView1.Rows[i1].Cells[5].FormattedValue.ToString();

                dt.Rows[i1]["السعر Price"] = dataGridView1.Rows[i1].Cells[6].FormattedValue.ToString();
                dt.Rows[i1]["القيمة Total"] = dataGridView1.Rows[i1].Cells[7].FormattedValue.ToString();

                dt.Rows[i1]["صافي أعمال المستخلص net work of the extract"] = lblNet.Text;
                dt.Rows[i1]["اجمالي الأعمال Work Total"] = lblTotal.Text;
                dt.Rows[i1]["حجوزات حسن التنفيذ Well-executed reservations"] = lblHajezTotal.Text;
                dt.Rows[i1]["الضريبة Tax"] = lblTaxTotal.Text;
                
                dt.Rows[i1]["حقل1 Printfieled1"] = txtPrintfieled1.Text;
                dt.Rows[i1]["حقل2 Printfieled2"] = txtPrintfieled2.Text;
                dt.Rows[i1]["حقل3 Printfieled3"] = txtPrintfieled3.Text;
                dt.Rows[i1]["حقل4 Printfieled4"] = txtPrintfieled4.Text;
                dt.Rows[i1]["حقل5 Printfieled5"] = txtPrintfieled5.Text;
                dt.Rows[i1]["نسبة المحتجزات retention ratio"] = txtHajezPersent.Text;
            }

     

            // The template file name comes from the first row returned for voucher "Extract" and
            // number "1", and is looked up in the FastReport folder under the application base
            // directory.
            fReport.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Extract", "1").Rows[0][0].ToString());

            // The template refers to the data sources by these two names, so they must match the
            // names used inside the .frx file.
            fReport.RegisterData(dt, "ALTENIX");
            fReport.RegisterData(tblDetails, "ALTENIX1");

            //Fast Report
            fReport.PrintSettings.ShowDialog = false;
            // In "print" mode the report goes straight to the printer. The copy count is parsed
            // from the shared printer-selection form, and non-numeric text throws. Any PrintMode
            // other than the two checked values produces no output.
            if (PrintMode == "print")
            {
                fReport.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                fReport.Print();
            }
            if (PrintMode == "prevew")
            {
                // In preview mode the report renders into the preview control of a new
                // frmFastReportPrintPrevew. Prepare must run before ShowPrepared, and the form is
                // shown without blocking.
                frmFastReportPrintPrevew fPrint = new frmFastReportPrintPrevew();
                fReport.PrintSettings.ShowDialog = true;
                fReport.Preview = fPrint.preview1;
                fReport.Prepare();
                fReport.ShowPrepared();


                fPrint.Show();
            }
        
    

        }

        /// <summary>
        /// Opens the template chooser for the "Extract" voucher so the user can pick which .frx
        /// file PrintFastReport loads.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher fFastReportVoucher = new frmFastReportVoucher();
            fFastReportVoucher.voucher = "Extract";

            fFastReportVoucher.RptNum1 = true;

            fFastReportVoucher.lblRbtTitle1.Text = "مستخلص مقاول الباطن";


            fFastReportVoucher.ShowDialog();
        }
        #region btn events

        #region btn events totool Buttoms
        //======================================================== tool Buttoms  ======================

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // Column 2 of the first admin-option row is parsed as a boolean. When it is false,
            // printing is refused while lblPost holds the specific status string compared here.
            // When it is true, the posting check is skipped.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()))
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
            // Set before the call because PrintFastReport branches on this field.
            PrintMode = "prevew";

            try
            {         

                // Any exception from PrintFastReport, whether a missing template, a bad barcode
                // row or a parse error, produces the same message dialog.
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
        }
        #endregion 
        #region btns events of containt
        //======================================================== Textboxs events of containt ======================


        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the tax checkbox only triggers a recomputation of the balance figures.
            call_balance();
        }

        /// <summary>
        /// Clears non-numeric input, reformats valid input with the owner's pattern from column 18,
        /// then recomputes. decimal.TryParse accepts group separators, so a value already formatted
        /// as "1,234.50" passes and is reformatted.
        /// </summary>
        private void txtDescAmt_Leave(object sender, EventArgs e)
        {
            decimal style;
            bool IsNumeric = decimal.TryParse(txtDescAmt.Text, out style);
            if (!IsNumeric)
                txtDescAmt.Clear();
            if (txtDescAmt.Text != string.Empty)
                txtDescAmt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtDescAmt.Text)));
            call_balance();
        }
        /// <summary>
        /// Same rule as the discount field: invalid text is cleared, valid text is reformatted,
        /// then balances are recomputed.
        /// </summary>
        private void txtPayDown_Leave(object sender, EventArgs e)
        {
            decimal style;
            bool IsNumeric = decimal.TryParse(txtPayDown.Text, out style);
            if (!IsNumeric)
                txtPayDown.Clear();
            if (txtPayDown.Text != string.Empty)
                txtPayDown.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPayDown.Text)));
            call_balance();

        }
        /// <summary>
        /// Removes tax from the discount amount. With a discount of 115 and txtTax at 15, the
        /// result is 115 / (1 + 15/100) = 100. Nothing changes unless both boxes have text, and the
        /// balances are recomputed either way.
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            if (txtDescAmt.Text != string.Empty && txtTax.Text != string.Empty)
                txtDescAmt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDouble(txtDescAmt.Text) / (1 + Convert.ToDouble(txtTax.Text) / 100)));
            call_balance();
        }


        #endregion
        //======================================================== End btns events of containt ======================

        #endregion

        #region Context menu where contract no
        private void MenuItemFromContract_Click(object sender, EventArgs e)
        {
            // Starts a new extract through AddNew.
            AddNew();

        }
        #endregion

        #region Context menu where free extract no
        /// <summary>
        /// Starts a new extract through AddNewFree, which asks for contractor and project details
        /// in a dialog.
        /// </summary>
        private void MenuItemFromFree_Click(object sender, EventArgs e)
        {
            AddNewFree();
        }
        #endregion
        /// <summary>
        /// Lets the user pick a unit for column 2 by double-clicking. This works only in edit mode,
        /// only for free extracts and not on the last grid row. The chosen unit is the first cell
        /// of the picker's current row, and EndEdit commits it to the bound table.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;
            if (e.ColumnIndex == 2)
            {
                if (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    if (IsFree)
                    {
                        Unit.ShowDialog();
                        if (Unit.select == 1)
                        {
                            dataGridView1.CurrentRow.Cells[2].Value = Unit.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();

                            dataGridView1.EndEdit();

                        }
                    }



                }

            }



        }

        /// <summary>
        /// Creates a free extract and saves it straight away. In order: it checks permission, shows
        /// the dialog, loads the dialog values into the form, takes the next number and ID, seeds
        /// the grid, and inserts the header and then the detail rows. Finally it locks navigation
        /// and refreshes attachments. Cancelling the dialog or lacking permission returns before
        /// anything is written.
        /// </summary>
        private void AddNewFree()
        {
            // Column 4 of the user's permission row, parsed as a boolean, blocks creation when it
            // is true.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmAddFreeExtract fAddFreeExtract = new frmAddFreeExtract();
            fAddFreeExtract.ShowDialog();
            if (!fAddFreeExtract.IsOk)
                return;

            //Reset
            clearText();
            contID = "";
            ContractorID = fAddFreeExtract.txtContractorID.Text;
            txtContractorName.Text = fAddFreeExtract.txtContractorName.Text;
            HajezID = fAddFreeExtract.txtHajezAccID.Text;
            txtPrj.Text = fAddFreeExtract.txtPrj.Text;
            rdbQty = fAddFreeExtract.rdbQty.Checked;
            chkAmtIncTax = fAddFreeExtract.chkAmtIncTax.Checked;
            // The percent is taken from the dialog only when a retention account was chosen.
            // Otherwise HajezPercent keeps whatever value it already holds.
            if (HajezID != string.Empty)
                HajezPercent = fAddFreeExtract.txtHajezPercent.Text;
            txtHajezPersent.Text = HajezPercent;

            txtExtraxtNo.Text = fAddFreeExtract.txtExtractNo.Text;
            edit = 1;
            call_balance();
            // Column 12 of Point_DT's first row, parsed as a boolean, decides whether the date is
            // reset to now.
            if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;
            mode = 0;
            edit = 1;
            // The number and ID come from the database before the insert, so they label the record
            // that AddExtractNo creates below.
            txtNo.Text = Extract.get_last_Extract_No().Rows[0][0].ToString();
            txtID.Text = Extract.get_last_Extract_ID().Rows[0][0].ToString();

            //grd1
            dt1 = Extract.getExtractDetales(txtID.Text);
            // A new extract has no detail rows, so three empty rows are added to give the grid
            // something to edit.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            dataGridView1.DataSource = dt1;

                      
            IsFree = true;
            //end grd1
         

            chkChecked.Checked = false;
            // The document key joins a fixed prefix, the number and the extract number with
            // slashes; number 15 and extract 3 give prefix/15/3. The same key is used for
            // printing, the journal lookup and attachments.
            txtDoc.Text = "المستخلص/" + txtNo.Text + "/" + txtExtraxtNo.Text;

            // Saves the header immediately, before the user edits the lines, using the current
            // form values and IsFree, which is set to true above.
            Extract.AddExtractNo(txtID.Text, txtNo.Text, contID,
                               dtpDate.Value, dtpStartDate.Value, dtpEndDate.Value,txtDoc.Text, txtExtraxtNo.Text, ContractorID, HajezID,
                               txtPrj.Text, txtRemarks.Text, txtDetales.Text, txtPrintfieled1.Text
                               , txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text, txtCostID.Text, rdbQty, chkAmtIncTax, HajezPercent
                               , lblNet.Text, lblTotal.Text, lblHajezTotal.Text, lblTaxTotal.Text, IsFree);

            Cursor.Current = Cursors.WaitCursor;

            dt = Extract.getLastExtractNo();

            //Grd Detales
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // One detail record per grid row except the last, passing cells 1 through 8 as
                // their displayed text.
                Extract.addExtractDetales(txtID.Text,txtNo.Text, dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(),
                                                      dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(),
                                                      dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(),
                                                      dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(),
                                                      dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(),
                                                      dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());
            }
            //end grd Detales
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            write();

            try
            {
                // The position shown is the row count of the last-extract query; any failure falls
                // back to "1".
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {

                txtPosition.Text = "1";
            }
            // Navigation stays disabled while the new record is being edited.
            txtPosition.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            enable_btn();
            // Attachments are refreshed for the new document key only when the attachments tab is
            // visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.isCash = false;
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// The retention percent is cleared when it is not numeric or when there is no retention
        /// account, so no percent is applied without an account. The result is stored in
        /// HajezPercent before the balances are recomputed.
        /// </summary>
        private void txtHajezPersent_Leave(object sender, EventArgs e)
        {
            decimal style;
            bool IsNumeric = decimal.TryParse(txtHajezPersent.Text, out style);
            if (!IsNumeric || HajezID == string.Empty)
                txtHajezPersent.Clear();
            if (txtHajezPersent.Text != string.Empty)
                txtHajezPersent.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtHajezPersent.Text)));
            HajezPercent = txtHajezPersent.Text;
            call_balance();
        }

        /// <summary>
        /// Switches the grid between filling the form and its normal placement. The size and
        /// location are saved before docking because DockStyle.None alone does not restore them,
        /// and the restore branch reads these saved values.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                dgvW = dataGridView1.Width;
                dgvH = dataGridView1.Height;
                dgvLocX = dataGridView1.Location.X;
                dgvLocY = dataGridView1.Location.Y;

                dataGridView1.Dock = DockStyle.Fill;
                dataGridView1.BringToFront();
                IsFallScreen = true;

                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_no_full_screen_icon;

            }
            else
            {
                dataGridView1.Dock = DockStyle.None;
                IsFallScreen = false;
                dataGridView1.Size = new System.Drawing.Size(dgvW, dgvH);
                dataGridView1.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Shows or hides the checked marker and writes the flag to the database under this form's
        /// name and document key. Setting Checked in AddNewFree fires this handler only when the
        /// value changes.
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
            gen.UpdateVocherChecked(txtID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtNo.Text, "0");
        }

        /// <summary>
        /// Disposes the designer's components container when disposing, then lets the base Form
        /// release the rest.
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
