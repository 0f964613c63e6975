/*
 * Adds the FastReport printing and several screen handlers to the stock-out voucher form.
 * PrintFastReport flattens the voucher into one DataTable: the company, header and totals fields
 * are copied onto every item row, and the grid supplies the per-item columns. It then loads the
 * layout file chosen for this voucher type and book, and either prints straight away or opens a
 * preview, depending on the form's PrintMode and printGroup fields. The remaining handlers adjust
 * controls when the form loads, open the report and cost-setting dialogs for this book, toggle a
 * full-screen grid, and save the voucher's checked flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Printing;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.Properties;
using System.IO;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
        /// <summary>
        /// Opens the report chooser as a modal dialog for stock-out vouchers of the current book.
        /// Nothing opens while txtBook is empty.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty) return;
            frmFastReportVoucher f = new frmFastReportVoucher();
            f.voucher = "StorOut";
            f.book = txtBookNo.Text;
            f.RptNum1 = true;
            f.lblRbtTitle1.Text = "الأمر";
            f.ShowDialog();
        }

        /// <summary>
        /// Sets the wait cursor, then builds the report data in this order: owner details, logo
        /// file, journal number, barcode, amount in words, and then the rows.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable dtPO = new DataTable();
            // Only row 0 of the owner table is read. Its columns 0 to 6 and 15 fill the company
            // fields on every report row.
            dtPO = gen.get_owner();

            FastReport.Report report1 = new FastReport.Report();
        
            DataTable dt = new DataTable();



            DataTable dtlogo = new DataTable();
            dtlogo = gen.get_logo();


            string imageLocation = "";


            // Removes any logo.png left over from an earlier print. A failed delete is ignored and
            // the file is overwritten in the next step.
            try
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\logo.png"))
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\logo.png");
            }
            catch { }


            // Writes the first logo value from the database to logo.png beside the executable. If
            // that value is DBNull, or any step fails, no file is written and the report just gets
            // a path that may not exist.
            try
            {
                if (dtlogo.Rows[0][0] != DBNull.Value)
                {


                    Byte[] tmpByte;
                    tmpByte = (Byte[])dtlogo.Rows[0][0];
                    MemoryStream stmBLOBData = new MemoryStream(tmpByte);

                    System.IO.FileStream fs = new System.IO.FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\logo.png", FileMode.Create, FileAccess.Write);
                    stmBLOBData.WriteTo(fs);
                    fs.Close();
                    stmBLOBData.Close();

                }
            }
            catch { }

            try
            {
                // The path is set whether or not a file was written. The template is expected to
                // load the image from this column's text.
                imageLocation = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }



            DataTable jrndt = new DataTable();
            string jrnNo = "";
            string prdEName = "";
            string barcode = "";

            // The lookup runs twice: once to test for a row and once to read it. With no matching
            // entry, jrnNo stays empty.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                jrnNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            // Unlike the journal lookup, this reads row 0 with no row-count check.
            barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

            DataAccessLayer1 dbfd = new DataAccessLayer1();

            List<CurrencyInfo> cc2 = new List<CurrencyInfo>();


            cc2.Add(new CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));

            String Spotting = "";
            try
            {
                
                // Converts txtSubTotal into words using the first currency in cc2. If the text is
                // not a valid decimal, the catch leaves Spotting empty.
                BL.ToWord tw = new ToWord(Convert.ToDecimal(txtSubTotal.Text), cc2[0]);

                if (Settings.Default.language == "ar" || chkEnglish.Checked == false)
                    Spotting = tw.ConvertToArabic();

                // This test runs after the Arabic one, so English wins whenever it matches. For
                // example, language "ar" with chkEnglish checked first sets Arabic, then
                // overwrites it with English. Arabic remains only when the language is not "en"
                // and the box is unchecked.
                if (Settings.Default.language == "en" || chkEnglish.Checked == true)
                    Spotting = tw.ConvertToEnglish();
            }
            catch
            {

            }




            // The columns are rebuilt from scratch. Each name has an Arabic and an English part,
            // and the template binds to these exact strings.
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
            dt.Columns.Add("رمز الحساب المدين Debit AccID", typeof(string));
            dt.Columns.Add("اسم الحساب المدين Debit AccName", typeof(string));
            dt.Columns.Add("رمز الحساب الدائن Credit AccID", typeof(string));
            dt.Columns.Add("اسم الحساب الدائن Credit AccName", typeof(string));
            dt.Columns.Add("التاريخ Date", typeof(string));
            dt.Columns.Add("المستند Document", typeof(string));
            dt.Columns.Add("الرقم الخاص Sno", typeof(string));
            dt.Columns.Add("ملاحظات Remarks", typeof(string));
            dt.Columns.Add("بيان القيد المالي details", typeof(string));
            dt.Columns.Add("الدفتر Book", typeof(string));
            dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            dt.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt.Columns.Add("التفقيط Spotting", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("المجموع Gen Total", typeof(string));
            dt.Columns.Add("مجموع كمي Qty Total", typeof(string));

            dt.Columns.Add("مستودع الاخراج Warehouse Output", typeof(string));

            dt.Columns.Add("رمز المادة PrdID", typeof(string));
            dt.Columns.Add("اسم المادة PrdName", typeof(string));
            dt.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dt.Columns.Add("الوحدة Unit", typeof(string));
            dt.Columns.Add("كمية1 Qty1", typeof(string));
            dt.Columns.Add("كمية2 Qty2", typeof(string));
            dt.Columns.Add("كمية3 Qty3", typeof(string));
            dt.Columns.Add("السعر Price", typeof(string));
            dt.Columns.Add("القيمة Total", typeof(string));
            dt.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            dt.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            dt.Columns.Add("الرقم التسلسلي Serial No", typeof(string));






            // Stops one row short of the grid's row count, so the last grid row never reaches the
            // report. Row m of dt matches row m of the grid because rows are only ever added here.
            for (int m = 0; m < DGV_voucher.Rows.Count - 1; m++)
            {
                dt.Rows.Add();

                dt.Rows[m]["اسم المنشأة عربي Company Name Arabic"] = dtPO.Rows[0][0].ToString();
                dt.Rows[m]["اسم المنشأة انجليزي Company Name English"] = dtPO.Rows[0][1].ToString();
                dt.Rows[m]["التلفون Tel"] = dtPO.Rows[0][2].ToString();
                dt.Rows[m]["الفاكس Fax"] = dtPO.Rows[0][3].ToString();
                dt.Rows[m]["العنوان عربي Adress Arabic"] = dtPO.Rows[0][4].ToString();
                dt.Rows[m]["العنوان انجليزي Adress Engilish"] = dtPO.Rows[0][5].ToString();
                dt.Rows[m]["صندوق البريد PoBox"] = dtPO.Rows[0][6].ToString();
                dt.Rows[m]["الرقم الضريبي Tax No"] = dtPO.Rows[0][15].ToString();
                dt.Rows[m]["شعار المنشأة Logo"] = imageLocation;

                dt.Rows[m]["المستخدم الحالي Current user"] = Settings.Default.User;
                dt.Rows[m]["التاريخ Date"] = dtpDate.Text;
                dt.Rows[m]["المستند Document"] = txtDoc.Text;

                dt.Rows[m]["الدفتر Book"] = txtBook.Text;

                dt.Rows[m]["ملاحظات Remarks"] = txtRemarks.Text;
                dt.Rows[m]["بيان القيد المالي details"] = txtVoucherInfo.Text;

                dt.Rows[m]["رقم قيد اليومية Journal entry number"] = jrnNo;
                dt.Rows[m]["باركود السند Document Barcode"] = barcode;
                dt.Rows[m]["التفقيط Spotting"] = Spotting;



                dt.Rows[m]["مستودع الاخراج Warehouse Output"] = btnStorExport.Text;
                dt.Rows[m]["رمز الحساب المدين Debit AccID"] = txtAccID1.Text;
                dt.Rows[m]["اسم الحساب المدين Debit AccName"] = txtAccName1.Text;
                dt.Rows[m]["رمز الحساب الدائن Credit AccID"] = txtAccID.Text;
                dt.Rows[m]["اسم الحساب الدائن Credit AccName"] = txtAccName.Text;
                dt.Rows[m]["الرقم No"] = txtEntNo.Text;



                dt.Rows[m]["مجموع كمي Qty Total"] = lblQtyCount.Text;

                dt.Rows[m]["المجموع Gen Total"] = txtSubTotal.Text;

                // Cells are read by position: 1 is the product code, 2 the name, and 3 to 11 the
                // unit, the three quantities, price, total, remarks, expiry and serial. Reordering
                // the grid columns changes what prints. FormattedValue gives the text as shown on
                // screen.
                dt.Rows[m]["رمز المادة PrdID"] = DGV_voucher.Rows[m].Cells[1].FormattedValue.ToString();
                dt.Rows[m]["اسم المادة PrdName"] = DGV_voucher.Rows[m].Cells[2].FormattedValue.ToString();

                prdEName = "";
                // Looks up the English product name by the raw value in cell 1. If nothing is
                // found, the column stays empty for that row. prdEName is reset first so one row's
                // name cannot carry over to the next.
                jrndt = str.getPrdEnamePrint(DGV_voucher.Rows[m].Cells[1].Value.ToString());
                if (jrndt.Rows.Count > 0)
                    prdEName = jrndt.Rows[0][0].ToString();

                dt.Rows[m]["اسم المادة انجليزي PrdName English"] = prdEName;

                dt.Rows[m]["الوحدة Unit"] = DGV_voucher.Rows[m].Cells[3].FormattedValue.ToString();
                dt.Rows[m]["كمية1 Qty1"] = DGV_voucher.Rows[m].Cells[4].FormattedValue.ToString();
                dt.Rows[m]["كمية2 Qty2"] = DGV_voucher.Rows[m].Cells[5].FormattedValue.ToString();
                dt.Rows[m]["كمية3 Qty3"] = DGV_voucher.Rows[m].Cells[6].FormattedValue.ToString();
                dt.Rows[m]["السعر Price"] = DGV_voucher.Rows[m].Cells[7].FormattedValue.ToString();
                dt.Rows[m]["القيمة Total"] = DGV_voucher.Rows[m].Cells[8].FormattedValue.ToString();
                dt.Rows[m]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[m].Cells[9].FormattedValue.ToString();
                dt.Rows[m]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[m].Cells[10].FormattedValue.ToString();
                dt.Rows[m]["الرقم التسلسلي Serial No"] = DGV_voucher.Rows[m].Cells[11].FormattedValue.ToString();
            }



            // The file name comes from row 0 of the report setting for "StorOut" and txtBookNo. It
            // is resolved under the FastReport folder next to the executable.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("StorOut", txtBookNo.Text).Rows[0][0].ToString());


            // The template must reference its data source by the name "ALTENIX" and the column
            // names exactly as added above.
            report1.RegisterData(dt, "ALTENIX");

            // Direct printing skips the printer dialog. The printer is expected to come from the
            // report's print settings.
            report1.PrintSettings.ShowDialog = false;




            // For a single print, the copy count comes from the printer-selection form. For group
            // printing it comes from the print-all form. Convert.ToInt32 throws if that text is
            // not a whole number.
            if (PrintMode == "print")
            {
                if (!printGroup)
                    report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report1.PrintSettings.Copies = Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);

                report1.Print();
            }


            // The value must match the string "prevew" exactly. Any PrintMode other than "print"
            // or "prevew" builds the data and then does nothing with it.
            if (PrintMode == "prevew")
            {

                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();

                // Prepare renders the pages into the preview control before ShowPrepared displays
                // them. The preview form is shown modeless, so this method returns while it stays
                // open.
                report1.PrintSettings.ShowDialog = true;
                report1.Preview = frm.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                frm.Show();
            }



        }


        private void frmStorOut_Load(object sender, EventArgs e)
        {


            // When this check returns true, the delete, sort, check-sort, post and unpost-all
            // buttons are hidden for this form.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;

            }




            DataTable dtS = new DataTable();
            // Only row 0 of the stock settings is used, and columns 10, 11 and 26 are read as
            // booleans.
            dtS = str.get_storSetting();

            // If either flag 10 or 11 is set, the average-cost option takes the moving
            // weighted-average caption. The next test covers the case where both are false, so
            // exactly one caption applies.
            if (Convert.ToBoolean(dtS.Rows[0][11]) || Convert.ToBoolean(dtS.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";

            if (!Convert.ToBoolean(dtS.Rows[0][11]) && !Convert.ToBoolean(dtS.Rows[0][10]))
                rdbAvg.Text = "متوسط سعــر الشــراء";


            // When flag 26 is set, all four costing-method options are disabled, so the user
            // cannot change the method on this form.
            if (Convert.ToBoolean(dtS.Rows[0][26]))
            {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
                rdbLIFO.Enabled = false;
                rdbFIFO.Enabled = false;
            }


        }

        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            // Opens cost settings as a modal dialog for the same voucher type and book that the
            // report chooser uses.
            ALTENIX.PL.frmCostSettingInVoucher frm = new ALTENIX.PL.frmCostSettingInVoucher();

            frm.voucher = "StorOut";
            frm.book = txtBookNo.Text;

            frm.ShowDialog();
        }





        /// <summary>
        /// IsFallScreen switches the grid between filling the form and its designed bounds.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (IsFallScreen == false)
            {

                // The size and location are saved before docking because Fill replaces them. The
                // restore branch needs these fields to put the grid back.
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;              

                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = Resources.window_no_full_screen_icon;

            }
            else
            {
                // Docking is cleared before the saved size and location are reapplied. While the
                // grid is still docked to Fill, setting them would have no visible effect.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);               
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Resources.window_full_screen_icon;

            }
        }

        /// <summary>
        /// Shows or hides the checked label and colours the box to match. It then saves the new
        /// state through gen.UpdateVocherChecked, keyed by the last internal ID, the form name,
        /// document, entry number and book. The handler also runs when code sets Checked, so
        /// loading a voucher that changes the box also writes this update.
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

            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);

        }

        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, and then lets
        /// the base form dispose its controls.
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
