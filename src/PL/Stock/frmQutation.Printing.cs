/*
 * Prints the quotation shown in DGV_voucher in one of two ways and handles the form's smaller
 * buttons and menu items. print() refills the shared Print table one row per grid line through
 * DataAccessLayer1 and then opens a stored Access report over it through Office interop.
 * PrintFastReport() builds an in-memory table with named columns, loads a FastReport template
 * chosen per book and prints it or shows it in a preview form. Both paths skip the grid's last row
 * and read state set elsewhere on the form: PrintMode ("print" for direct printing, "prevew" for
 * preview), printGroup (which copy-count box to read), DateRevGood and the header text boxes. The
 * remaining handlers open tax, password, reservation and Excel-import dialogs and recalculate
 * totals, and the full-screen button swaps the grid between docked and saved bounds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.BL;
using ALTENIX.DAL;
using System.IO;
using System.Reflection;
namespace ALTENIX.PL.Stock
{
    public partial class frmQutation : Form
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal in the INSERT
        /// below, e.g. O'Hara becomes O''Hara; null comes back as null.
        /// </summary>
        private static string SqlText(string text)
        {
            return text == null ? text : text.Replace("'", "''");
        }

        /// <summary>
        /// Fills the Print table with one row per grid line, repeating header and customer values
        /// on each row, then opens the report named by btnSelectReport or the default, and prints
        /// it or previews it according to PrintMode.
        /// </summary>
        private void print()
        {
            DataTable DtbPrdEname = new DataTable();
            string Reports = "";
            string toWord = "";
            //معلومات حساب السند
            string CastTel = " ", CastTaxNum = " ", CastAdress = " "; /// tel Tax num Adress 
            // Customer phone, tax number and address are looked up only when an account id is
            // entered; otherwise each stays a single space. Each of the three values runs the
            // lookup again, and each reads row 0, so the lookup must return a row for the id.
            if (txtAccID.Text != string.Empty)
            {
                CastTel = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                CastTaxNum = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                CastAdress = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }
            // The maximum is the grid row count minus one because the insert loop stops before the
            // grid's last row; a grid with one row gives a maximum of 0.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Access is started before the connection is opened, so the failure branch further
            // down has to quit it again.
            Microsoft.Office.Interop.Access.Application applaccess;
            applaccess = new Microsoft.Office.Interop.Access.Application();
            Gen genReport = new Gen();
            // With no report chosen on the button, the name comes from row 38, column 1 of the
            // report list; otherwise the button text is used as the report name.
            if (btnSelectReport.Text == string.Empty)
                Reports = genReport.get_report().Rows[38][1].ToString();
            else
                Reports = btnSelectReport.Text;
            // --BarCode---------------------------------------------
            string image = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";

            // The barcode image is produced only when the voucher code has exactly 12 characters;
            // any exception in the lookup or encoding is swallowed and printing goes on, with the
            // image path still written to the Print table.
            try
            {
                string setCode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

                if (setCode.Length == 12)
                {
                    if (System.IO.File.Exists(@"BarCode.png"))
                        System.IO.File.Delete(@"BarCode.png");
                    //توليد الباركود
                    BarcodeLib.Barcode b = new BarcodeLib.Barcode();
                    // Encodes the code as CODE39, 50 pixels high, black on white, with the code
                    // repeated as a bold label centred under the bars.
                    b.EncodedType = BarcodeLib.TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Black;//المحتوى
                    b.IncludeLabel = true;//اظهار الرقم في الاسفل
                    b.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = setCode;
                    b.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    Image img = b.Encode(BarcodeLib.TYPE.CODE39, setCode);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }

            // --BarCode---------------------------------------------
            DataAccessLayer1 dalEx = new DataAccessLayer1();
            // The total is spelled out in words using the single currency added here; if
            // txtGenTotal does not parse as a decimal the exception is swallowed and toWord stays
            // empty.
            List<CurrencyInfo> Currencies = new List<CurrencyInfo>();
            Currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                ToWord toword = new ToWord(Convert.ToDecimal(txtGenTotal.Text), Currencies[0]);
                // chkEnglish chooses the English wording; unchecked gives the Arabic wording.
                if (!chkEnglish.Checked)
                    toWord = toword.ConvertToArabic();
                else
                    toWord = toword.ConvertToEnglish();
            }
            catch { }
            // Called before the Print table is cleared and refilled, so it runs on every print.
            genReport.add_owner_to_rep();
            try
            {
                // When the connection cannot be opened, the Access instance is closed and the
                // method returns without touching the Print table or printing.
                dalEx.open();
            }
            catch
            {
                applaccess.CloseCurrentDatabase();
                applaccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                applaccess = null;
                return;
            }
            
            // The Print table is emptied first, so the report only sees the current quotation's
            // lines.
            dalEx.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {

                // Row 0, columns 0 to 5 of this per-product lookup fill F28 to F33, so a row must
                // come back for every product id in the grid.
                DtbPrdEname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                // Mapping: F1 to F8 take grid cells 1 to 8, F9 and F10 cells 12 and 13, F11 to F22
                // the header and customer values, PIc2 the barcode path, F23 to F25 cells 9 to 11,
                // F26 the tax total, F27 the expiry date as dd/MM/yyyy and F28 to F33 the English
                // product data. Each value passes through SqlText because it is concatenated into
                // the statement.
                dalEx.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,PIc2,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33)VALUES('" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" + SqlText(txtSnum.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(CastTel) + "','" + SqlText(CastTaxNum) + "','" + SqlText(CastAdress) + "','" + SqlText(txtEntNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtGenTotal.Text) + "','" + SqlText(toWord) + "','" + SqlText(txtAccName.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(image) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" + SqlText(lblTaxAmount.Text) + "','" + SqlText(DateRevGood.ToString("dd/MM/yyyy")) + "','" + SqlText(DtbPrdEname.Rows[0][0].ToString()) + "','" + SqlText(DtbPrdEname.Rows[0][1].ToString()) + "','" + SqlText(DtbPrdEname.Rows[0][2].ToString()) + "','" + SqlText(DtbPrdEname.Rows[0][3].ToString()) + "','" + SqlText(DtbPrdEname.Rows[0][4].ToString()) + "','" + SqlText(DtbPrdEname.Rows[0][5].ToString()) + "')");
                // Progress counts from 1, so after the last inserted line the bar reaches its
                // maximum of row count minus one.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            // The data connection is closed before Access opens the report database.
            dalEx.close();
            // Only the exact value "print" prints directly; any other PrintMode opens a visible
            // preview.
            if (PrintMode == "print")
            {

                // The report is opened hidden in preview view and then sent to the printer with
                // PrintOut at high quality.
                applaccess.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                applaccess.DoCmd.OpenReport(Reports, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                applaccess.Visible = false;

                try
                {
                    // A single print takes its copy count from the printer-selection form and a
                    // group print from the print-all form; a non-numeric count throws, the catch
                    // swallows it, nothing prints, and Access is still closed below.
                    if (!printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            applaccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                    if (printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                            applaccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                }

                catch { }
                // Access is closed without saving, and the reference dropped, after printing or
                // after a swallowed print error.
                applaccess.CloseCurrentDatabase();
                applaccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                applaccess = null;
            }
            else
            {
                // In preview mode Access is made visible and left running with the report
                // maximised; this method does not close it.
                applaccess.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                applaccess.Visible = true;
                applaccess.DoCmd.OpenReport(Reports, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                applaccess.DoCmd.Maximize();

            }
        }

        /// <summary>
        /// Sets the mode that print() and PrintFastReport() compare against, then calls callPrint.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew"; callPrint();
        }
        /// <summary>
        /// Does nothing until a book number is present; the tax options are reread only when the
        /// dialog reports select == 1.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            frmTaxSetUP frm = new frmTaxSetUP();
            if (txtBookNo.Text == string.Empty) return;
            frm.Voucher = "Qutation"; frm.Book = txtBookNo.Text;
            frm.ShowDialog();

            if (frm.select == 1)
                read_option();
        }
        /// <summary>
        /// Each of the five tax check boxes just recalculates totals through call_balance.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax2_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax3_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax4_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax5_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        /// <summary>
        /// Needs a saved document; after the shared two-button dialog confirms with select == 1,
        /// the goods reserved by this quotation are released and all balances are recalculated.
        /// </summary>
        private void btnRevGood_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء حجز البضاعة الواردة في عرض السعر رقم  " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;

            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                acc.UnRevGoodQutation(txtDoc.Text);
                gen.update_all_balance();
            }

        }
        /// <summary>
        /// Opens the password dialog in set-password mode for the current book and the Qutation
        /// voucher type; nothing happens without a book number.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword frmPas = new frmBookPassword();
            if (txtBookNo.Text == string.Empty) return;
            frmPas.SetPassord = true;
            frmPas.BookNo = txtBookNo.Text;
            frmPas.Voucher = "Qutation";
            frmPas.ShowDialog();
        }

        /// <summary>
        /// Hands the import form an empty copy of dt1's column layout with the grid headers, and on
        /// acceptance replaces dt1 with the imported table, drops blank lines and recalculates.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable SimpleTable = new DataTable();
            SimpleTable.Columns.Clear();
            // SimpleTable gets the same number of columns as dt1 under default names, and each dt1
            // row is copied by value through ItemArray.
            for (int i = 0; i < dt1.Columns.Count; i++)
                SimpleTable.Columns.Add();

            foreach (DataRow item in dt1.Rows)
            {
                SimpleTable.Rows.Add(item.ItemArray);
            }
            try
            {
                frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = SimpleTable;
                frm.colCount = dt1.Columns.Count;
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    // One header per grid column is written into frm.col, so that array has to
                    // hold at least as many entries as the grid has columns.
                    frm.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                // Rows are removed from last to first so indexes stay valid; the import grid keeps
                // its columns but shows no rows.
                for (int i = frm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    frm.dataGridView1.Rows.RemoveAt(i);
                }
                frm.num[0] = 4;
                frm.num[2] = 5;
                frm.num[3] = 6;
                frm.num[4] = 7;
                frm.AccID = 0;
                frm.prdID = 1;
                frm.Cost = 0;
                frm.Prj = 0;


                frm.ShowDialog();
                if (frm.select == 1)
                {
                    // A blank row is appended to the imported table before it is rebound to the
                    // grid.
                    dt1 = frm.dt;
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // Removes rows whose every cell is null or empty text, stopping before the
                    // last grid row. After a removal i is stepped back so the row that moved up is
                    // checked too, e.g. rows A, blank, blank, B: index 1 is removed, index 1 is
                    // checked again and removed, and B moves to index 1.
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool isNull = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            object value = DGV_voucher.Rows[i].Cells[j].Value;
                            if (value != null && value.ToString().Length > 0)
                            {
                                isNull = false;
                                break;
                            }
                        }

                        if (isNull)
                        {
                           DGV_voucher.Rows.RemoveAt(i);
                           i--;
                        }
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                // Any exception while preparing, showing or applying the import ends here with a
                // red failure message in the shared OK dialog.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Lists every visible grid column except column 0 as "index-header" and hands the grid and
        /// dt1 to the import form directly, so the form works on them in place; at least one such
        /// column must exist or selecting index 0 throws.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;
            frm.AccID = 0;
            frm.prdID = 1;
            frm.Cost = 0;
            frm.Prj = 0;
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible == true)
                    frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0; frm.dgv = DGV_voucher; frm.dt1 = dt1; frm.ShowDialog();
            if (frm.select == true)
            {
                // After an accepted import the lines are renumbered, columns resized, the voucher
                // written with write() and totals recalculated.
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();

            }
        }
        #region Print vouchers group from FastReport

        /// <summary>
        /// Opens the FastReport template settings for this book and the Qutation voucher type; it
        /// returns when txtBook is empty.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty) return;
            frmFastReportVoucher frmPrintFr = new frmFastReportVoucher();
            frmPrintFr.voucher = "Qutation";
            frmPrintFr.book = txtBookNo.Text;
            frmPrintFr.RptNum1 = true;
            frmPrintFr.lblRbtTitle1.Text = "عرض السعر";
            frmPrintFr.ShowDialog();
        }
        /// <summary>
        /// Builds one table row per grid line with company, header, customer and line values under
        /// fixed column names, registers it as "ALTENIX", and prints or previews the template
        /// stored for this book.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtOwner = new DataTable();
            dtOwner = gen.get_owner();
            FastReport.Report report = new FastReport.Report();
            DataTable dt = new DataTable();
            #region معالجة الشعار لكي يظهر في الفاست ريبورت لايمكن تحويل ملف الصورة الى نص
            DataTable rowlogo = new DataTable();
            rowlogo = gen.get_logo();
            string logoDir = "";
            try
            {
                // Any earlier logo.png is deleted, and a new one is written only when the stored
                // logo is not DBNull; failures in either step are ignored.
                if (System.IO.File.Exists(@"logo.png"))
                    System.IO.File.Delete(@"logo.png");
            }
            catch { }

            try
            {
                if (!(rowlogo.Rows[0][0] == Convert.DBNull))
                {
                    byte[] b = (byte[])rowlogo.Rows[0][0];
                    MemoryStream msi = new MemoryStream(b);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    msi.WriteTo(fs);
                    fs.Close();
                    msi.Close();
                }
            }
            catch { }

            try
            {
                // The path is set even when no logo file was written, so the template then gets a
                // path to a file that may not exist.
                logoDir = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            #endregion
            DataTable DtbPrdEname = new DataTable();
            DataTable rowCast = new DataTable();
            //معلومات حساب السند
            string CastTel = " ", CastTaxNum = " ", CastAdress = " "; /// tel Tax num Adress 
            string CastRemarks = "", CastRemarks1 = "";
            string CheckBalance = "", BalanceAfterCheck = "";
            string toWord = "", EngPrdName = "";
            // Unlike print(), this lookup runs even with an empty account id; all five customer
            // fields stay at their defaults unless a row comes back.
            rowCast = gen.get_cast_info_to_print(txtAccID.Text);
            if (rowCast.Rows.Count > 0)
            {
                CastTel = rowCast.Rows[0][0].ToString();
                CastTaxNum = rowCast.Rows[0][1].ToString();
                CastAdress = rowCast.Rows[0][2].ToString();
                CastRemarks = rowCast.Rows[0][3].ToString();
                CastRemarks1 = rowCast.Rows[0][4].ToString();
            }
            //الرصيد مع الشيكات
            if (summry.Rows.Count > 0)
            {
                CheckBalance = summry.Rows[0][1].ToString();
                BalanceAfterCheck = summry.Rows[0][2].ToString();
            }

            // Only the code text is passed to the template here, and no barcode image is produced;
            // row 0 must exist or the method throws before anything is printed.
            string setCode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            DataAccessLayer1 dalEx = new DataAccessLayer1();
            List<CurrencyInfo> Currencies = new List<CurrencyInfo>();
            Currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
          
            ///التفقيط
            try
            {
                ToWord toword = new ToWord(Convert.ToDecimal(txtGenTotal.Text), Currencies[0]);
                // Both tests run in turn, so English wins whenever the language setting is "en" or
                // the box is checked. Example: language "ar" with the box checked gives Arabic,
                // then English, so the result is English; Arabic remains only when the setting is
                // not "en" and the box is unchecked.
                if (Properties.Settings.Default.language == "ar" || chkEnglish.Checked == false)
                    toWord = toword.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked == true)
                    toWord = toword.ConvertToEnglish();
                      
            }
            catch { }
            dt.Rows.Clear();
            dt.Columns.Clear();
            // FastReport templates bind to these exact column names under the data source
            // "ALTENIX". Renaming a column breaks every template that uses it.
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
            dt.Columns.Add("المنشأ Origin", typeof(string));
            dt.Columns.Add("التاريخ Date", typeof(string));
            dt.Columns.Add("المستند Document", typeof(string));
            dt.Columns.Add("الرقم الخاص Sno", typeof(string));
            dt.Columns.Add("ملاحظات Remarks", typeof(string));
            dt.Columns.Add("الدفتر Book", typeof(string));
            dt.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            dt.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            dt.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            dt.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            dt.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            dt.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            dt.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            dt.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt.Columns.Add("التفقيط Spotting", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("مجموع كمي Qty Total", typeof(string));
            dt.Columns.Add("اجمالي السند Gen Total", typeof(string));
            dt.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
            dt.Columns.Add("رمز المادة PrdID", typeof(string));
            dt.Columns.Add("اسم المادة PrdName", typeof(string));
            dt.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dt.Columns.Add("الوحدة Unit", typeof(string));
            dt.Columns.Add("كمية1 Qty1", typeof(string));
            dt.Columns.Add("كمية2 Qty2", typeof(string));
            dt.Columns.Add("كمية3 Qty3", typeof(string));
            dt.Columns.Add("السعر Price", typeof(string));
            dt.Columns.Add("القيمة Total", typeof(string));
            dt.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            dt.Columns.Add("الضريبة Tax", typeof(string));
            dt.Columns.Add("القيمة شامل الضريبة value includes tax", typeof(string));
            dt.Columns.Add("الرف Rack", typeof(string));
            dt.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            dt.Columns.Add("صلاحية عرض السعر Qutation Exp Date", typeof(string));

            // The company, header and customer values are copied onto every row, next to that
            // row's line values.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                dt.Rows.Add();
                dt.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtOwner.Rows[0][0].ToString();
                dt.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtOwner.Rows[0][1].ToString();
                dt.Rows[i]["التلفون Tel"] = dtOwner.Rows[0][2].ToString();
                dt.Rows[i]["الفاكس Fax"] = dtOwner.Rows[0][3].ToString();
                dt.Rows[i]["العنوان عربي Adress Arabic"] = dtOwner.Rows[0][4].ToString();
                dt.Rows[i]["العنوان انجليزي Adress Engilish"] = dtOwner.Rows[0][5].ToString();
                dt.Rows[i]["صندوق البريد PoBox"] = dtOwner.Rows[0][6].ToString();
                // The company tax number is read from column 15 of the owner row.
                dt.Rows[i]["الرقم الضريبي Tax No"] = dtOwner.Rows[0][15].ToString();
                dt.Rows[i]["شعار المنشأة Logo"] = logoDir;

                dt.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dt.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dt.Rows[i]["المستند Document"] = txtDoc.Text;
                dt.Rows[i]["الدفتر Book"] = txtBook.Text;
                dt.Rows[i]["الرقم الخاص Sno"] = txtSnum.Text;
                dt.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                dt.Rows[i]["تلفون الحساب Acc Tel"] = CastTel;
                dt.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = CastTaxNum;
                dt.Rows[i]["عنوان الحساب Acc Adress"] = CastAdress;
                dt.Rows[i]["ملاحظات الحساب Acc Remarks"] = CastRemarks;
                dt.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = CastRemarks1;
                dt.Rows[i]["رصيد الشيكات Check balance"] = CheckBalance;
                dt.Rows[i]["رصيد بعد الشيكات After Check balance"] = BalanceAfterCheck;
                dt.Rows[i]["باركود السند Document Barcode"] = setCode;
                dt.Rows[i]["التفقيط Spotting"] = toWord;
                dt.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                dt.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
                dt.Rows[i]["المنشأ Origin"] = btnOrgin.Text;
                dt.Rows[i]["الرقم No"] = txtEntNo.Text;
                dt.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                dt.Rows[i]["اجمالي السند Gen Total"] = txtGenTotal.Text;
                // FormattedValue is used, so numbers and units reach the template as the grid
                // displays them, whereas print() stores the raw Value.
                dt.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                dt.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                // EngPrdName is declared outside the loop, so when a product has no English row it
                // keeps the previous line's name, or stays empty for the first line.
                DtbPrdEname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (DtbPrdEname.Rows.Count > 0)
                    EngPrdName = DtbPrdEname.Rows[0][0].ToString();

                dt.Rows[i]["اسم المادة انجليزي PrdName English"] =EngPrdName;
                dt.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                dt.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                dt.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dt.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                dt.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dt.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                dt.Rows[i]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                dt.Rows[i]["الضريبة Tax"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                dt.Rows[i]["القيمة شامل الضريبة value includes tax"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                dt.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                dt.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                dt.Rows[i]["صلاحية عرض السعر Qutation Exp Date"] = DateRevGood.ToString("dd/MM/yyyy");
                dt.Rows[i]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;
            }
            // The template file name comes from row 0 of the FastReport setting for Qutation and
            // this book, and is looked up in the FastReport folder under the application
            // directory.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Qutation", txtBookNo.Text).Rows[0][0].ToString());
            report.RegisterData(dt, "ALTENIX");
            // The printer dialog is turned off for direct printing, where the copy count comes
            // from the same two forms print() uses.
            report.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                if (!printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                report.Print();
            }
            // The mode string has to match "prevew" exactly as set by the preview button; any
            // value other than "print" or "prevew" prepares nothing.
            if (PrintMode == "prevew")
            {
                ALTENIX.PL.frmFastReportPrintPrevew frmPrv = new frmFastReportPrintPrevew();
                // In preview the print dialog is turned back on so printing from the preview
                // window asks for settings; the report is prepared into the preview form's control
                // and that form is shown without blocking.
                report.PrintSettings.ShowDialog = true;
                report.Preview = frmPrv.preview1;
                report.Prepare();
                report.ShowPrepared();
                frmPrv.Show();
            }

        }

        /// <summary>
        /// Entering full screen first saves the grid's size and location, then docks it to fill the
        /// form and brings it to the front.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(this.btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;

            }
            else
            {
                // Dock is cleared before the saved size and location are restored, because a
                // docked control would keep filling the form.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(this.dgvW, this.dgvH);
                DGV_voucher.Location = new Point(this.dgvLocX, this.dgvLocY);
                toolTip1.SetToolTip(this.btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        #endregion

        /// <summary>
        /// The designer components are disposed only on an explicit dispose, before the base class
        /// releases the form.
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
