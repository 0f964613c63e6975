/*
 * Prints or previews a purchase-return voucher through FastReport, and handles a few other events
 * of the form. PrintFastReport gathers the company data, the logo written to disk, the account's
 * contact details, the summary balances, the journal number, the barcode and the total in words.
 * It then flattens them, together with each grid row, into one DataTable in which every row
 * repeats the header values next to one item's cells. That table is registered as "ALTENIX" in a
 * template chosen by voucher type and book number, and PrintMode decides whether it goes straight
 * to the printer or to a preview window. The remaining handlers pick and check a cost center,
 * toggle a full-screen grid, save the checked flag and hide buttons on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using FastReport;
using PopupControl;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Voucher;
namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        #region "البرمجة"
        /// <summary>
        /// Builds the report data from the open voucher and the lookup tables, then prints or
        /// previews it; nothing is saved to the database here.
        /// </summary>
        void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Owner columns are read by position below (0 to 6, then 15), so the first row of this
            // table must have at least 16 columns.
            DataTable ownerData = gen.get_owner();

            Report report1 = new Report();
            DataTable document = new DataTable();
            DataTable logoT = gen.get_logo();
            string rootlogo = "";
            try
            {
                // The previous logo file is removed first so that a voucher whose logo cell is
                // DBNull does not reuse an older image; a failed delete is ignored.
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch
            {
            }
            try
            {
                // Reading Rows[0] sits inside the try, so an empty logo table or a failed write
                // only leaves no new logo file and printing continues.
                if (logoT.Rows[0][0] != DBNull.Value)
                {
                    byte[] file = (byte[])logoT.Rows[0][0];
                    MemoryStream ms = new System.IO.MemoryStream(file);
                    System.IO.FileStream _FileStream = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, 
                        System.IO.FileAccess.Write);

                    ms.WriteTo(_FileStream);
                    _FileStream.Close();
                    ms.Close();
                }
                

            }
            catch { }

            try
            {
                // The report receives this path as a string in the logo column. It is built from
                // the application base directory, while the file above is written to a relative
                // path in the current working directory.
                rootlogo = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }


            DataTable t = new DataTable();
            DataTable prdEname = new DataTable();
            // Account fields start as a single space and stay that way when the account has no
            // print info, so the template receives a blank rather than an empty value.
            string Tel = " ";
            string TaxNo = " ";
            string address = " ";
            string remak1 = "";
            string remak2 = "";
            string check_balance = "";
            string Af_Check_balance = "";
            string CurrentJournalVocher = "";
            string barcode = "";
            string amountPOint = "";
            string english_name = "";
            // Columns 0 to 4 of the first returned row are tel, tax number, address and two remark
            // lines, in that order.
            t = gen.get_cast_info_to_print(txtAccID.Text);

            if (t.Rows.Count > 0)
            {
                Tel = t.Rows[0][0].ToString();
                TaxNo = t.Rows[0][1].ToString();
                address = t.Rows[0][2].ToString();
                remak1 = t.Rows[0][3].ToString();
                remak2 = t.Rows[0][4].ToString();
            }

            // summry is read by position: column 1 holds the check balance and column 2 the
            // balance after checks.
            if (summry.Rows.Count > 0)
            {
                check_balance = summry.Rows[0][1].ToString();
                Af_Check_balance = summry.Rows[0][2].ToString();
            }

            // The journal query runs once for the row count and a second time for the value; with
            // no rows the journal number stays empty.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                CurrentJournalVocher = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            // Unlike the lookups above, this one is not guarded, so an empty barcode result raises
            // an exception out of the method before any report is loaded.
            barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();


            DataAccessLayer1 DAL = new DataAccessLayer1();
            List<CurrencyInfo> currency = new List<CurrencyInfo>();
            // Only one currency is added, and the conversion below uses that entry at index 0.
            currency.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            #region "اكواد التفقيط"
            try
            {
                // If txtGenTotal cannot be converted to a decimal, the catch leaves the
                // amount-in-words field empty and printing goes on.
                ToWord tr = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currency[0]);
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                {
                    amountPOint = tr.ConvertToArabic();

                }
                // Both checks can be true, since the first one passes whenever the language is
                // "ar" or the English box is unchecked. With language "ar" and the box checked,
                // the Arabic text is built first and then replaced by the English one.
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                {
                    amountPOint = tr.ConvertToEnglish();

                }
            }
            catch
            {
            }




            #endregion

            // The table is new, so these clears only make sure it starts with no columns before
            // the fixed set is added.
            document.Rows.Clear();
            document.Columns.Clear();
            // The template binds fields by these exact column names under the "ALTENIX" source,
            // so renaming a column or changing its spelling breaks that field in the report.
            document.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            document.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            document.Columns.Add("التلفون Tel", typeof(string));
            document.Columns.Add("الفاكس Fax", typeof(string));
            document.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            document.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            document.Columns.Add("صندوق البريد PoBox", typeof(string));
            document.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            document.Columns.Add("شعار المنشأة Logo", typeof(string));

            document.Columns.Add("المستخدم الحالي Current user", typeof(string));
            document.Columns.Add("رمز الحساب AccID", typeof(string));
            document.Columns.Add("اسم الحساب AccName", typeof(string));
            document.Columns.Add("طريقة الدفع Pay Way", typeof(string));
            document.Columns.Add("المنشأ Origin", typeof(string));
            document.Columns.Add("التاريخ Date", typeof(string));
            document.Columns.Add("المستند Document", typeof(string));
            document.Columns.Add("الرقم الخاص Sno", typeof(string));
            document.Columns.Add("ملاحظات Remarks", typeof(string));
            document.Columns.Add("بيان القيد المالي details", typeof(string));
            document.Columns.Add("الدفتر Book", typeof(string));
            document.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            document.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));

            document.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            document.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));

            document.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            document.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            document.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            document.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            document.Columns.Add("باركود السند Document Barcode", typeof(string));
            document.Columns.Add("التفقيط Spotting", typeof(string));

            document.Columns.Add("رقم الفاتورة Invoice No", typeof(string));
            document.Columns.Add("حسم التقريب R Descount", typeof(string));
            document.Columns.Add("مجموع كمي Qty Total", typeof(string));
            document.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
            document.Columns.Add("المجموع SubTotal", typeof(string));
            document.Columns.Add("اجمالي الحسم Descount Total", typeof(string));
            document.Columns.Add("صافي الفاتورة Gen Total", typeof(string));
            document.Columns.Add("حسم قبل الضريبة Pre-tax Descount", typeof(string));

            document.Columns.Add("رمز المادة PrdID", typeof(string));
            document.Columns.Add("اسم المادة PrdName", typeof(string));

            document.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));

            document.Columns.Add("الوحدة Unit", typeof(string));
            document.Columns.Add("كمية1 Qty1", typeof(string));
            document.Columns.Add("كمية2 Qty2", typeof(string));
            document.Columns.Add("كمية3 Qty3", typeof(string));
            document.Columns.Add("السعر Price", typeof(string));
            document.Columns.Add("القيمة Total", typeof(string));

            document.Columns.Add("الحسم Descount", typeof(string));
            document.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            document.Columns.Add("الضريبة Tax", typeof(string));
            document.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(string));
            document.Columns.Add("رقم السند DelyNo", typeof(string));
            document.Columns.Add("تاريخ السند Dely Date", typeof(string));
            document.Columns.Add("مشروع العميل Customer project", typeof(string));
            document.Columns.Add("الرف Rack", typeof(string));
            document.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            document.Columns.Add("المستودع Warehouse", typeof(string));
            document.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            document.Columns.Add("الرقم التسلسلي Serial Number", typeof(string));
            document.Columns.Add("رقم القطعة Part Number", typeof(string));
            // One report row is made per grid row, except the last grid row, which is never
            // printed; with a grid of 4 rows, rows 0 to 2 are exported.
            for (int row = 0; row < DGV_voucher.Rows.Count - 1; row++)
            {
                // An empty row is added first and then filled by column name, so each column left
                // unset stays DBNull.
                document.Rows.Add(new Object[] { });
                // Header values repeat on every item row because the template reads one flat
                // table.
                document.Rows[row]["اسم المنشأة عربي Company Name Arabic"] = ownerData.Rows[0][0].ToString();
                document.Rows[row]["اسم المنشأة انجليزي Company Name English"] = ownerData.Rows[0][1].ToString();
                document.Rows[row]["التلفون Tel"] = ownerData.Rows[0][2].ToString();
                document.Rows[row]["الفاكس Fax"] = ownerData.Rows[0][3].ToString();
                document.Rows[row]["العنوان عربي Adress Arabic"] = ownerData.Rows[0][4].ToString();
                document.Rows[row]["العنوان انجليزي Adress Engilish"] = ownerData.Rows[0][5].ToString();
                document.Rows[row]["صندوق البريد PoBox"] = ownerData.Rows[0][6].ToString();
                document.Rows[row]["الرقم الضريبي Tax No"] = ownerData.Rows[0][15].ToString();
                document.Rows[row]["شعار المنشأة Logo"] = rootlogo;
                document.Rows[row]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                document.Rows[row]["التاريخ Date"] = dtpDate.Text;
                document.Rows[row]["المستند Document"] = txtDoc.Text;
                document.Rows[row]["الدفتر Book"] = txtBook.Text;
                document.Rows[row]["الرقم الخاص Sno"] = txtSno.Text;
                document.Rows[row]["ملاحظات Remarks"] = txtRemarks.Text;
                document.Rows[row]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                document.Rows[row]["تلفون الحساب Acc Tel"] = Tel;
                document.Rows[row]["الرقم الضريبي للحساب Acc Tax No"] = TaxNo;
                document.Rows[row]["عنوان الحساب Acc Adress"] = address;
                document.Rows[row]["ملاحظات الحساب Acc Remarks"] = remak1;
                document.Rows[row]["1ملاحظات الحساب Acc Remarks1"] = remak2;
                document.Rows[row]["رقم قيد اليومية Journal entry number"] = CurrentJournalVocher;
                document.Rows[row]["رصيد الشيكات Check balance"] = check_balance;
                document.Rows[row]["رصيد بعد الشيكات After Check balance"] = Af_Check_balance;
                document.Rows[row]["باركود السند Document Barcode"] = barcode;
                document.Rows[row]["التفقيط Spotting"] = amountPOint;

                document.Rows[row]["رمز الحساب AccID"] = txtAccID.Text;
                document.Rows[row]["اسم الحساب AccName"] = txtAccName.Text;
                // The pay-way text follows the application language setting, not the English
                // checkbox.
                if (Properties.Settings.Default.language == "ar")
                {
                    document.Rows[row]["طريقة الدفع Pay Way"] = cmbPayWay.Text;

                }
                if (Properties.Settings.Default.language == "en")
                {
                    // Under "en" only these two Arabic combo texts are mapped; any other pay-way
                    // text leaves the cell DBNull.
                    if (cmbPayWay.Text == "نقداً")
                    {
                        document.Rows[row]["طريقة الدفع Pay Way"] = "Cash";
                    }

                    if (cmbPayWay.Text == "على الحساب")
                    {
                        document.Rows[row]["طريقة الدفع Pay Way"] = "Credit";
                    }

                }
                document.Rows[row]["المنشأ Origin"] = btnOrgin.Text;

                document.Rows[row]["رقم الفاتورة Invoice No"] = txtEntNo.Text;
                document.Rows[row]["حسم التقريب R Descount"] = lblRDescount.Text;
                document.Rows[row]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                document.Rows[row]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;

                document.Rows[row]["المجموع SubTotal"] = txtSubTotal.Text;
                document.Rows[row]["اجمالي الحسم Descount Total"] = lblDescountTotal.Text;
                document.Rows[row]["صافي الفاتورة Gen Total"] = txtGenTotal.Text;
                // amt7 is copied as it is, like the label and textbox totals above.
                document.Rows[row]["حسم قبل الضريبة Pre-tax Descount"] = amt7;

                // Cells are read by index 1 to 21, so the grid's column order must match this
                // mapping; changing the grid columns shifts every field after the change.
                document.Rows[row]["رمز المادة PrdID"] = DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString();
                document.Rows[row]["اسم المادة PrdName"] = DGV_voucher.Rows[row].Cells[2].FormattedValue.ToString();
                // The English name lookup uses the cell's raw Value, while the printed code uses
                // FormattedValue; a null Value throws here.
                prdEname=str.getPrdEnamePrint(DGV_voucher.Rows[row].Cells[1].Value.ToString());
                if(prdEname.Rows.Count>0)
                english_name = prdEname.Rows[0][0].ToString();
                document.Rows[row]["اسم المادة انجليزي PrdName English"] = english_name;

                document.Rows[row]["الوحدة Unit"] = DGV_voucher.Rows[row].Cells[3].FormattedValue.ToString();
                document.Rows[row]["كمية1 Qty1"] = DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString();
                document.Rows[row]["كمية2 Qty2"] = DGV_voucher.Rows[row].Cells[5].FormattedValue.ToString();
                document.Rows[row]["كمية3 Qty3"] = DGV_voucher.Rows[row].Cells[6].FormattedValue.ToString();
                document.Rows[row]["السعر Price"] = DGV_voucher.Rows[row].Cells[7].FormattedValue.ToString();
                document.Rows[row]["القيمة Total"] = DGV_voucher.Rows[row].Cells[8].FormattedValue.ToString();

                document.Rows[row]["الحسم Descount"] = DGV_voucher.Rows[row].Cells[9].FormattedValue.ToString();
                document.Rows[row]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[row].Cells[10].FormattedValue.ToString();
                document.Rows[row]["الضريبة Tax"] = DGV_voucher.Rows[row].Cells[11].FormattedValue.ToString();
                document.Rows[row]["القيمة شامل الضريبة value includes tax"] = DGV_voucher.Rows[row].Cells[12].FormattedValue.ToString();
                document.Rows[row]["رقم السند DelyNo"] = DGV_voucher.Rows[row].Cells[13].FormattedValue.ToString();
                document.Rows[row]["تاريخ السند Dely Date"] = DGV_voucher.Rows[row].Cells[14].FormattedValue.ToString();
                document.Rows[row]["مشروع العميل Customer project"] = DGV_voucher.Rows[row].Cells[15].FormattedValue.ToString();
                document.Rows[row]["الرف Rack"] = DGV_voucher.Rows[row].Cells[16].FormattedValue.ToString();
                document.Rows[row]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[row].Cells[17].FormattedValue.ToString();
                document.Rows[row]["المستودع Warehouse"] = DGV_voucher.Rows[row].Cells[18].FormattedValue.ToString();
                document.Rows[row]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[row].Cells[19].FormattedValue.ToString();
                document.Rows[row]["الرقم التسلسلي Serial Number"] = DGV_voucher.Rows[row].Cells[20].FormattedValue.ToString();
                document.Rows[row]["رقم القطعة Part Number"] = DGV_voucher.Rows[row].Cells[21].FormattedValue.ToString();

            }



            // The template file name comes from the first row of the lookup for voucher type
            // "RPurchase" and the current book number; an empty result throws before anything is
            // printed.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + gen.getFastReportVoucher("RPurchase", txtBookNo.Text).Rows[0][0].ToString());

            // The name "ALTENIX" must match the data source the template's fields refer to.
            report1.RegisterData(document, "ALTENIX");


            // With ShowDialog off, printing goes straight to the printer without FastReport's
            // print dialog.
            report1.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // The copy count comes from the single-voucher printer dialog or from the
                // print-all dialog, depending on printGroup; text that is not a number throws
                // FormatException.
                if (!printGroup)
                    report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);

                if (printGroup)
                    report1.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                report1.Print();
            }

            // Any PrintMode other than "print" or "prevew" makes the method return without output
            // after all the data has been built.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew prevew = new frmFastReportPrintPrevew();
                // In preview the print dialog is turned back on, so printing from the preview
                // window asks for printer settings.
                report1.PrintSettings.ShowDialog = true;
                // The report is prepared into the preview control of a new form, which is then
                // shown without blocking.
                report1.Preview = prevew.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                prevew.Show();

            }
        }
        #endregion

        private void frmPrushReturn_Load(object sender, EventArgs e)
        {
            // When Einvoice.EnableDelete() returns true, the delete, sort, post and unpost-all
            // buttons are hidden. Nothing here shows them again.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }
        }



        #region "القسم العام الاغلقات"
        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            // The search form is reached through a shared get_Coast instance, so mode and the
            // selection flag carry over between calls and are set or read around each dialog.
            frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterID.Text != string.Empty)
                Properties.Settings.Default.costID = txtCostCenterID.Text;

            try
            {
                frmSearchCoast.get_Coast.ShowDialog();
                // select equal to 1 marks that a row was chosen. Cells 0 and 1 of the current row
                // give the ID and the name, and any exception, such as a missing current row, is
                // swallowed.
                if (frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();
                }
            }
            catch { }
        }

        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            // Any ID that the search lookup does not find, the empty one included if the lookup
            // returns no rows for it, clears both the ID and the name.
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear(); txtCostCenterName.Clear();
            }
        }

        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            // Opens the cost settings form for voucher type "RPurchase" and the current book
            // number as a modal dialog.
            frmCostSettingInVoucher frm = new frmCostSettingInVoucher();
            frm.voucher = "RPurchase";
            frm.book = txtBookNo.Text;
            frm.ShowDialog();
        }

        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            // The size and location are saved before docking so that the second click can restore
            // them; the saved values are only meaningful after a first switch to full screen.
            if (!IsFallScreen)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_no_full_screen_icon;
            }
            else
            {

                // Docking is removed before size and location are set back, since a docked control
                // would ignore them.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new System.Drawing.Size(dgvW, dgvH);
                DGV_voucher.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Updates the marker and colour, then always saves the flag. This also runs when Checked
        /// is changed from code, such as when a voucher is loaded, so each change triggers a
        /// database update.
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
            // The form's Name is passed together with the internal ID, document, entry number and
            // book number to identify which voucher record is updated.
            gen.UpdateVocherChecked(txtLastIntID.Text, Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }
        #endregion

        /// <summary>
        /// Releases the designer components when disposing is true, then lets the base form release
        /// its own resources.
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
