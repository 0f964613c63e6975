/*
 * Builds a flat table from the sales order on screen and hands it to a FastReport template, which
 * either prints it or shows a preview. It also switches the order grid between its normal layout
 * and filling the form. PrintFastReport gathers company details, the logo, customer details, the
 * balance summary, a barcode and the total in words. It then writes one row per grid line and
 * repeats those header values on every row. The full-screen handler stores the grid's bounds in
 * form fields so that a second click can put the grid back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.DAL;
using ZedGraph;
using System.Drawing.Printing;
using System.IO;
using Ionic.Zip;
using System.Media;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesOrder : Form
    {
        /// <summary>
        /// Depends on form state that must be set before the call: PrintMode and printGroup decide
        /// what happens to the report, and summry, DGV_voucher and the text boxes supply the data.
        /// </summary>
        void PrintFastReport()
        {            
            Cursor.Current = Cursors.WaitCursor;
            DataTable tbl = new DataTable();
            // The owner table is read without a row check in the loop below, so it must have at
            // least one row with at least 16 columns. Otherwise the indexer throws and nothing is
            // printed.
            tbl = gen.get_owner();
                      

            FastReport.Report report1 = new FastReport.Report();
            DataTable dt1 = new DataTable();

            DataTable tblLogoPic = new DataTable();
            tblLogoPic = gen.get_logo();
            string logoPath = "";
            // Removes any logo.png left in the working directory so that an older image cannot
            // stand in for this company's logo. A failed delete is ignored.
            try
            {
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch
            {

            }
            #region logo

            try
            {
                // Throws if get_logo returns no rows, but the catch below absorbs that. The report
                // then runs without a freshly written logo file.
                if (tblLogoPic.Rows[0][0] != DBNull.Value)
                {
                    // The logo is stored as raw bytes in the first cell and is copied unchanged
                    // into logo.png.
                    byte[] data = (byte[])tblLogoPic.Rows[0][0];
                    MemoryStream MS = new System.IO.MemoryStream(data);
                    FileStream FS = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    MS.WriteTo(FS);
                    FS.Close();
                    MS.Close();
                }
            }
            catch
            {

            }
            try
            {
                // The report receives only the path as text in the Logo column, built from the
                // application's base directory.
                logoPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            {

            }
            #endregion
            DataTable tblCastInfo = new DataTable();
            DataTable tblPname = new DataTable();             
            string accTel = " ", accTaxNo = " ", accAdress=" ";
            string checkBalance = "", after_checkBalance = "";
            string AccRemarks = "";
            string AccRemarks1 = "";
            string spotting = "", prdENname = "";

            // If the account has no print info, the customer fields keep their single-space
            // defaults.
            tblCastInfo = gen.get_cast_info_to_print(txtAccID.Text);
            if (tblCastInfo.Rows.Count > 0)
            {
                accTel = tblCastInfo.Rows[0][0].ToString();
                accTaxNo = tblCastInfo.Rows[0][1].ToString();
                accAdress = tblCastInfo.Rows[0][2].ToString();
                AccRemarks = tblCastInfo.Rows[0][3].ToString();
                AccRemarks1 = tblCastInfo.Rows[0][4].ToString();

            }

            // Column 1 of the summary row is the cheque balance and column 2 is the balance after
            // cheques. Both stay empty when the summary has no rows.
            if (summry.Rows.Count > 0)
            {
                checkBalance = summry.Rows[0][1].ToString();
                after_checkBalance = summry.Rows[0][2].ToString();
            }
                        
            // Asks for a barcode for the document number and takes its first cell. An empty result
            // throws here, before any report work starts.
            string BarcodeStr = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();             
            ALTENIX.DAL.DataAccessLayer1 DAL = new ALTENIX.DAL.DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> currencyList = new List<ALTENIX.BL.CurrencyInfo>();
            currencyList.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
                     
            try
            {
                // Converts the general total to words in the default currency. If the text is not
                // a valid decimal, Convert.ToDecimal throws, the catch swallows it, and Spotting
                // prints empty.
                ALTENIX.BL.ToWord toWord = new ALTENIX.BL.ToWord(Convert.ToDecimal(this.txtGenTotal.Text), currencyList[0]);
                // Both tests run in order, so English wins whenever either English condition
                // holds. For example, with language "ar" and chkEnglish ticked, the first test
                // sets Arabic and the second overwrites it with English.
                if (Settings.Default.language == "ar" || !chkEnglish.Checked)
                    spotting = toWord.ConvertToArabic();
                if (Settings.Default.language == "en" || chkEnglish.Checked)
                    spotting = toWord.ConvertToEnglish();

            }
            catch
            {

            }
                        
            // Each column name is bilingual and is the field name the template binds to. Renaming
            // a column breaks the matching field in every template.
            dt1.Rows.Clear();
            dt1.Columns.Clear();
            dt1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt1.Columns.Add("التلفون Tel", typeof(string));
            dt1.Columns.Add("الفاكس Fax", typeof(string));
            dt1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt1.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt1.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt1.Columns.Add("رمز الحساب AccID", typeof(string));
            dt1.Columns.Add("اسم الحساب AccName", typeof(string));
            dt1.Columns.Add("المنشأ Origin", typeof(string));
            dt1.Columns.Add("التاريخ Date", typeof(string));
            dt1.Columns.Add("المستند Document", typeof(string));
            dt1.Columns.Add("الرقم الخاص Sno", typeof(string));
            dt1.Columns.Add("ملاحظات Remarks", typeof(string));
            dt1.Columns.Add("الدفتر Book", typeof(string));
            dt1.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            dt1.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            dt1.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            dt1.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            dt1.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            dt1.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            dt1.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            dt1.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt1.Columns.Add("التفقيط Spotting", typeof(string));
            dt1.Columns.Add("الرقم No", typeof(string));
            dt1.Columns.Add("مجموع كمي Qty Total", typeof(string));
            dt1.Columns.Add("اجمالي السند Gen Total", typeof(string));
            dt1.Columns.Add("رمز المادة PrdID", typeof(string));
            dt1.Columns.Add("اسم المادة PrdName", typeof(string));
            dt1.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dt1.Columns.Add("الوحدة Unit", typeof(string));
            dt1.Columns.Add("كمية1 Qty1", typeof(string));
            dt1.Columns.Add("كمية2 Qty2", typeof(string));
            dt1.Columns.Add("كمية3 Qty3", typeof(string));
            dt1.Columns.Add("السعر Price", typeof(string));
            dt1.Columns.Add("القيمة Total", typeof(string));
            dt1.Columns.Add("الرف Rack", typeof(string));
            dt1.Columns.Add("ملاحظات1 Remarks1", typeof(string));
                                    

            // Stops one short of Rows.Count, so the grid's last row is left out. Table row i
            // matches grid row i, which lets dt1.Rows[i] address the row just added.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                dt1.Rows.Add();
                // Company, document and customer values are the same on every row, so the template
                // can read them from any row.
                dt1.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = tbl.Rows[0][0].ToString();
                dt1.Rows[i]["اسم المنشأة انجليزي Company Name English"] = tbl.Rows[0][1].ToString();
                dt1.Rows[i]["التلفون Tel"] = tbl.Rows[0][2].ToString();
                dt1.Rows[i]["الفاكس Fax"] = tbl.Rows[0][3].ToString();
                dt1.Rows[i]["العنوان عربي Adress Arabic"] = tbl.Rows[0][4].ToString();
                dt1.Rows[i]["العنوان انجليزي Adress Engilish"] = tbl.Rows[0][5].ToString();
                dt1.Rows[i]["صندوق البريد PoBox"] = tbl.Rows[0][6].ToString();
                // The company tax number is read from column index 15 of the owner row.
                dt1.Rows[i]["الرقم الضريبي Tax No"] = tbl.Rows[0][15].ToString();
                dt1.Rows[i]["شعار المنشأة Logo"] = logoPath;
                dt1.Rows[i]["المستخدم الحالي Current user"] = Settings.Default.User;
                dt1.Rows[i]["التاريخ Date"] = this.dtpDate.Text;
                dt1.Rows[i]["المستند Document"] = this.txtDoc.Text;
                dt1.Rows[i]["الدفتر Book"] = this.txtBook.Text;
                dt1.Rows[i]["الرقم الخاص Sno"] = this.txtSnum.Text;
                dt1.Rows[i]["ملاحظات Remarks"] = this.txtRemarks.Text;
                dt1.Rows[i]["تلفون الحساب Acc Tel"] = accTel;
                dt1.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = accTaxNo;
                dt1.Rows[i]["عنوان الحساب Acc Adress"] = accAdress;
                dt1.Rows[i]["ملاحظات الحساب Acc Remarks"] = AccRemarks;
                dt1.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = AccRemarks1;
                dt1.Rows[i]["رصيد الشيكات Check balance"] = checkBalance;
                dt1.Rows[i]["رصيد بعد الشيكات After Check balance"] = after_checkBalance;
                dt1.Rows[i]["باركود السند Document Barcode"] = BarcodeStr;
                dt1.Rows[i]["التفقيط Spotting"] = spotting;
                dt1.Rows[i]["رمز الحساب AccID"] = this.txtAccID.Text;
                dt1.Rows[i]["اسم الحساب AccName"] = this.txtAccName.Text;
                dt1.Rows[i]["المنشأ Origin"] = btnOrgin.Text;
                dt1.Rows[i]["الرقم No"] = txtEntNo.Text;
                dt1.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                dt1.Rows[i]["اجمالي السند Gen Total"] = txtGenTotal.Text;
                dt1.Rows[i]["رمز المادة PrdID"] = this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                dt1.Rows[i]["اسم المادة PrdName"] = this.DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                // Makes one lookup per line item, using the raw product ID value from cell 1
                // rather than its formatted text.
                tblPname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (tblPname.Rows.Count > 0)
                    prdENname = tblPname.Rows[0][0].ToString();
                dt1.Rows[i]["اسم المادة انجليزي PrdName English"] = prdENname;
                dt1.Rows[i]["الوحدة Unit"] = this.DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                dt1.Rows[i]["كمية1 Qty1"] = this.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                dt1.Rows[i]["كمية2 Qty2"] = this.DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dt1.Rows[i]["كمية3 Qty3"] = this.DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                dt1.Rows[i]["السعر Price"] = this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dt1.Rows[i]["القيمة Total"] = this.DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                dt1.Rows[i]["الرف Rack"] = this.DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                dt1.Rows[i]["ملاحظات1 Remarks1"] = this.DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                                              
                
            }


                       



            
            // The template file name comes from the first cell of a lookup keyed by "SalesOrder"
            // and the book number. This lets each book have its own layout in the FastReport
            // folder under the base directory.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("SalesOrder",txtBookNo.Text).Rows[0][0].ToString());
            // The name "ALTENIX" must match the data source name used inside the template.
            report1.RegisterData(dt1, "ALTENIX");


            // Direct printing goes to the printer without the print dialog. Only preview mode
            // turns the dialog back on.
            report1.PrintSettings.ShowDialog = false;
            // Any PrintMode other than "print" or "prevew" builds the data but neither prints nor
            // previews.
            if (PrintMode == "print")
            {
                // A single voucher takes its copy count from the printer selector form. A group
                // print takes it from the print-all form. Non-numeric text in either box makes
                // Convert.ToInt32 throw.
                if (!printGroup)
                    report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report1.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                report1.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew FrmFastReportShow = new frmFastReportPrintPrevew();
                report1.PrintSettings.ShowDialog = true;
                // The preview control must be attached before ShowPrepared so the prepared pages
                // render inside the preview form, not a default viewer.
                report1.Preview = FrmFastReportShow.preview1;
                // Prepare builds the pages from the registered data, and ShowPrepared then
                // displays them.
                report1.Prepare();
                report1.ShowPrepared();
                FrmFastReportShow.Show();
              
            }


        }
                
        

        /// <summary>
        /// The same button both enters and leaves full screen, and IsFallScreen records which state
        /// the grid is in.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // The size and location are saved before docking because Dock Fill replaces them.
                // These fields are the only record used to restore the grid.
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                // Brings the grid in front of the other controls so it is not hidden while it
                // covers the form.
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Dock is cleared first because a control docked Fill keeps its bounds set by the
                // layout. Size and Location only take effect once it is undocked.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                // The tooltip and icon are switched back so the button again offers to enter full
                // screen.
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. It is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
