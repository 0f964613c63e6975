/*
 * Builds the print data for this stock delivery-in voucher and sends it to a FastReport template,
 * which is either printed at once or shown in a preview window. Company details, account details,
 * header fields and the amount in words are copied into every report row next to that row's grid
 * line, so the template can read header fields from any row. PrintFastReport reads the PrintMode
 * and printGroup fields, so they must be set before it is called. The same partial class also
 * holds the form's Dispose override and a button handler that toggles the voucher grid between
 * filling the form and its saved size and position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    partial class frmDelyIn
    {
        /// <summary>
        /// Works in this order: writes the logo to disk, reads account details, balances, the
        /// barcode and the amount in words, builds one string row per grid line, then loads the
        /// template. The owner row dt1.Rows[0] is read for every line, so get_owner must return a
        /// row whenever the grid has lines. If PrintMode is neither "print" nor "prevew", the
        /// report is built and loaded but nothing is printed or shown.
        /// </summary>
        void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt1 = new DataTable();
            dt1 = gen.get_owner();
            FastReport.Report report1 = new FastReport.Report();
            DataTable rs = new DataTable();

            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string path = "";
            try
            {
                // Removes any earlier logo.png from the current directory first, so an old logo is
                // not reused when the database now has none. Errors here are ignored.
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch { }
            try
            {
                // The logo blob is the first cell of get_logo's first row. If the table has no
                // rows or the cell cannot be cast to a byte array, the exception is swallowed and
                // no file is written.
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    byte[] logoBytes;
                    logoBytes = (byte[])logo.Rows[0][0];
                    System.IO.MemoryStream str = new System.IO.MemoryStream(logoBytes);
                    System.IO.FileStream fstr = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    str.WriteTo(fstr);
                    fstr.Close();
                    str.Close();
                }
            }
            catch { }
            try
            {

                // The template gets this path even when no logo file was written. It points at the
                // same file written above only when the current directory is the application base
                // directory.
                path = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }

            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            // These defaults stay in place when the account lookup returns no rows: a single space
            // for phone, tax number and address, and empty text for the remarks.
            string Tel = " ";
            string TaxNo = " ";
            string Adress = " ";
            string Remark = "";
            string Remark1 = "";
            string Remark2 = "";
            string pBalance = "";
            string aBalance = "";
            string spotting = "";
            string PrdName = "";

            // Account fields are read by position, columns 0 to 4: phone, tax number, address and
            // two remarks.
            dt3 = gen.get_cast_info_to_print(txtAccID.Text);
            if (dt3.Rows.Count > 0)
            {
                Tel = dt3.Rows[0][0].ToString();
                TaxNo = dt3.Rows[0][1].ToString();
                Adress = dt3.Rows[0][2].ToString();
                Remark = dt3.Rows[0][3].ToString();
                Remark1 = dt3.Rows[0][4].ToString();
            }
            // summry is a form-level table. Columns 1 and 2 of its first row fill the check
            // balance and after-check balance fields. With no rows, both stay empty.
            if (summry.Rows.Count > 0)
            {
                pBalance = summry.Rows[0][1].ToString();
                aBalance = summry.Rows[0][2].ToString();
            }

            // The first cell of the barcode query's first row is used, so the query must return a
            // row or this line throws.
            string Bar = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            ALTENIX.DAL.DataAccessLayer1 dal = new ALTENIX.DAL.DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> CurrList = new List<ALTENIX.BL.CurrencyInfo>();
            // The amount in words always uses this one currency entry, the first in the list.
            CurrList.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // Convert.ToDecimal parses the net total text using the current culture.
                ALTENIX.BL.ToWord toWord = new ALTENIX.BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), CurrList[0]);
                // Both tests run, and the English one comes second and overwrites. So English is
                // used whenever the language setting is "en" or the box is checked, and Arabic
                // otherwise. If the total is not a valid decimal, the catch leaves spotting empty.
                if (Properties.Settings.Default.language == "ar" || chkEnglish.Checked == false)
                    spotting = toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked == true)
                    spotting = toWord.ConvertToEnglish();
            }
            catch { }
            rs.Rows.Clear();
            rs.Columns.Clear();
            // Every column is typed as string, so the report gets numbers as display text and not
            // as numeric values.
            rs.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(System.String));
            rs.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(System.String));
            rs.Columns.Add("التلفون Tel", typeof(System.String));
            rs.Columns.Add("الفاكس Fax", typeof(System.String));
            rs.Columns.Add("العنوان عربي Adress Arabic", typeof(System.String));
            rs.Columns.Add("العنوان انجليزي Adress Engilish", typeof(System.String));
            rs.Columns.Add("صندوق البريد PoBox", typeof(System.String));
            rs.Columns.Add("الرقم الضريبي Tax No", typeof(System.String));
            rs.Columns.Add("شعار المنشأة Logo", typeof(System.String));
            rs.Columns.Add("المستخدم الحالي Current user", typeof(System.String));
            rs.Columns.Add("رمز الحساب AccID", typeof(System.String));
            rs.Columns.Add("اسم الحساب AccName", typeof(System.String));
            rs.Columns.Add("المنشأ Origin", typeof(System.String));
            rs.Columns.Add("التاريخ Date", typeof(System.String));
            rs.Columns.Add("المستند Document", typeof(System.String));
            rs.Columns.Add("الرقم الخاص Sno", typeof(System.String));
            rs.Columns.Add("ملاحظات Remarks", typeof(System.String));
            rs.Columns.Add("الدفتر Book", typeof(System.String));
            rs.Columns.Add("تلفون الحساب Acc Tel", typeof(System.String));
            rs.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(System.String));
            rs.Columns.Add("عنوان الحساب Acc Adress", typeof(System.String));
            rs.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(System.String));
            rs.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(System.String));
            rs.Columns.Add("رصيد الشيكات Check balance", typeof(System.String));
            rs.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(System.String));
            rs.Columns.Add("باركود السند Document Barcode", typeof(System.String));
            rs.Columns.Add("التفقيط Spotting", typeof(System.String));
            rs.Columns.Add("رقم السند No", typeof(System.String));
            rs.Columns.Add("مجموع كمي Qty Total", typeof(System.String));
            rs.Columns.Add("مجموع الضريبة Tax Total", typeof(System.String));
            rs.Columns.Add("المجموع SubTotal", typeof(System.String));
            rs.Columns.Add("اجمالي الحسم Descount Total", typeof(System.String));
            rs.Columns.Add("صافي السند Gen Total", typeof(System.String));
            rs.Columns.Add("رمز المادة PrdID", typeof(System.String));
            rs.Columns.Add("اسم المادة PrdName", typeof(System.String));
            rs.Columns.Add("اسم المادة انجليزي PrdName English", typeof(System.String));
            rs.Columns.Add("الوحدة Unit", typeof(System.String));
            rs.Columns.Add("كمية1 Qty1", typeof(System.String));
            rs.Columns.Add("كمية2 Qty2", typeof(System.String));
            rs.Columns.Add("كمية3 Qty3", typeof(System.String));
            rs.Columns.Add("السعر Price", typeof(System.String));
            rs.Columns.Add("القيمة Total", typeof(System.String));
            rs.Columns.Add("رقم السطر Row Num", typeof(System.String));
            rs.Columns.Add("رمز حساب المشروع Project ID", typeof(System.String));
            rs.Columns.Add("اسم حساب المشروع Project Name", typeof(System.String));
            rs.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(System.String));
            rs.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(System.String));
            rs.Columns.Add("المشروع Project", typeof(System.String));
            rs.Columns.Add("ملاحظات1 Remarks1", typeof(System.String));
            rs.Columns.Add("الحسم Descount", typeof(System.String));
            rs.Columns.Add("معامل الضريبة Tax Factor", typeof(System.String));
            rs.Columns.Add("الضريبة Tax", typeof(System.String));
            rs.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(System.String));


            // Count - 1 skips the last grid row, which is the blank new-row line of an editable
            // grid. Example: three items plus the blank row gives Count 4, so i runs 0 to 2 and
            // three report rows are made. rs starts empty, so rs.Rows[i] is always the row just
            // added.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                rs.Rows.Add();
                rs.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dt1.Rows[0][0].ToString();
                rs.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dt1.Rows[0][1].ToString();
                rs.Rows[i]["التلفون Tel"] = dt1.Rows[0][2].ToString();
                rs.Rows[i]["الفاكس Fax"] = dt1.Rows[0][3].ToString();
                rs.Rows[i]["العنوان عربي Adress Arabic"] = dt1.Rows[0][4].ToString();
                rs.Rows[i]["العنوان انجليزي Adress Engilish"] = dt1.Rows[0][5].ToString();
                rs.Rows[i]["صندوق البريد PoBox"] = dt1.Rows[0][6].ToString();
                // The owner's tax number comes from column 15 of the owner row, not from the next
                // column in sequence.
                rs.Rows[i]["الرقم الضريبي Tax No"] = dt1.Rows[0][15].ToString();
                rs.Rows[i]["شعار المنشأة Logo"] = path;
                rs.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                rs.Rows[i]["التاريخ Date"] = dtpDate.Text;
                rs.Rows[i]["المستند Document"] = txtDoc.Text;
                rs.Rows[i]["الدفتر Book"] = txtBook.Text;
                rs.Rows[i]["الرقم الخاص Sno"] = txtSnum.Text;
                rs.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                rs.Rows[i]["تلفون الحساب Acc Tel"] = Tel;
                rs.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = TaxNo;
                rs.Rows[i]["عنوان الحساب Acc Adress"] =Adress;
                rs.Rows[i]["ملاحظات الحساب Acc Remarks"] = Remark;
                rs.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = Remark1;
                rs.Rows[i]["رصيد الشيكات Check balance"] =pBalance;
                rs.Rows[i]["رصيد بعد الشيكات After Check balance"] = aBalance;
                rs.Rows[i]["باركود السند Document Barcode"] = Bar;
                rs.Rows[i]["التفقيط Spotting"] = spotting;

                rs.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                rs.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
                rs.Rows[i]["المنشأ Origin"] = btnOrgin.Text;
                rs.Rows[i]["رقم السند No"] = txtEntNo.Text;
                rs.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                rs.Rows[i]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;
                rs.Rows[i]["المجموع SubTotal"] = txtSubTotal.Text;
                rs.Rows[i]["اجمالي الحسم Descount Total"] = lblDescountTotal.Text;
                rs.Rows[i]["صافي السند Gen Total"] = txtGenTotal.Text;

                // Grid cells are read by fixed index from 1 to 19. Reordering or inserting grid
                // columns shifts every field below. FormattedValue gives the text exactly as the
                // grid displays it.
                rs.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                rs.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                // Reset on each line so that a product with no English name does not inherit the
                // previous line's name.
                PrdName = "";
                // The lookup uses the raw cell Value, not the formatted text, so each line needs a
                // product ID in cell 1 or ToString throws.
                dt3 = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (dt3.Rows.Count > 0)
                    PrdName = dt3.Rows[0][0].ToString();
                rs.Rows[i]["اسم المادة انجليزي PrdName English"] = PrdName;
                rs.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                rs.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                rs.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                rs.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                rs.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                rs.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                rs.Rows[i]["رقم السطر Row Num"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                rs.Rows[i]["رمز حساب المشروع Project ID"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                rs.Rows[i]["اسم حساب المشروع Project Name"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                rs.Rows[i]["رمز مركز الكلفة Cost Center ID"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                rs.Rows[i]["اسم مركز الكلفة Cost Center Name"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                rs.Rows[i]["المشروع Project"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                rs.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                rs.Rows[i]["الحسم Descount"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
                rs.Rows[i]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString();
                rs.Rows[i]["الضريبة Tax"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                rs.Rows[i]["القيمة شامل الضريبة value includes tax"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
            }

            // The template file name is the first cell returned for the "ReceiptMaterials" voucher
            // type and this book number. The file is looked for in the FastReport folder under the
            // base directory.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\"
            + gen.getFastReportVoucher("ReceiptMaterials",txtBookNo.Text).Rows[0][0].ToString());
            // The template must use the data source name "ALTENIX" and the exact column names
            // added above. Renaming a column here blanks that field in the template without any
            // error.
            report1.RegisterData(rs, "ALTENIX");
            // The printer dialog is off for direct printing. The copy count comes from the
            // print-all form when printGroup is set, and from the printer-selection form
            // otherwise. Non-numeric text in either copies box throws in Convert.ToInt32.
            report1.PrintSettings.ShowDialog = false;
            if (PrintMode == "print"){
            if (!printGroup)report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
            if (printGroup)report1.PrintSettings.Copies = Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
            report1.Print();
            }
            // For preview, the report is prepared and rendered into the preview control of a new
            // window. ShowDialog is switched back on, so printing from the preview opens the
            // printer dialog.
            if(PrintMode=="prevew"){
            frmFastReportPrintPrevew FrmF=new frmFastReportPrintPrevew();
            report1.PrintSettings.ShowDialog = true;
            report1.Preview = FrmF.preview1;
            report1.Prepare();
            report1.ShowPrepared();
            FrmF.Show();
            }
        }
        /// <summary>
        /// Follows the designer pattern: the components container is disposed only on an explicit
        /// dispose, and the base class always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }
        /// <summary>
        /// Toggles the voucher grid between filling the form and its earlier bounds, tracked by
        /// IsFallScreen. The tooltip and icon switch each time to show the action the next click
        /// will take.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {

            if (IsFallScreen == false)
            {

                // Size and location are saved only when entering full screen. The restore branch
                // uses the values saved by the previous click.
                dgvW = DGV_voucher.Width; dgvH = DGV_voucher.Height; dgvLocX = DGV_voucher.Location.X; dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill; DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;

            }
            else
            {

                // Docking is cleared before size and location are set, because a control docked to
                // Fill ignores its own bounds.
                DGV_voucher.Dock = DockStyle.None; IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH); DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;

            }

        }


    }
}
