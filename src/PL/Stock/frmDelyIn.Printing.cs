/*
 * Prepares and prints receipt vouchers, and handles the grid and button events of the receipt
 * form. print() copies each grid row, together with the voucher header fields, a barcode image
 * path and the total in words, into the Print table, then opens an Access report to print it or to
 * show a preview. Group printing repeats that for a range of vouchers by pressing Next. The grid
 * handlers add product groups, import rows or single columns from Excel, show context menus,
 * colour columns and recompute totals through call_balance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CompleteDateTimePicker;
using System.Data.OleDb;
using System.IO;
using BarcodeLib;

namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Works in a fixed order: set up the progress bar, choose the report, draw the barcode,
        /// build the total in words, open the data layer, refill the Print table, close the data
        /// layer, then open the Access report. Copies come from frmSelectPrenter for a single
        /// voucher and from frmPrintAll when printGroup is set.
        /// </summary>
        private void print()
        {
            string strReport = "";
            string ToText = "";
            //إستدعاء شاشة الإنتظار
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            //اسناد التقرير
            Microsoft.Office.Interop.Access.Application AppA = new Microsoft.Office.Interop.Access.Application();
            BL.Gen gen = new BL.Gen();
            // With no report chosen on the button, the report name falls back to a fixed cell of
            // the get_report table.
            if (btnSelectReport.Text == string.Empty) strReport = gen.get_report().Rows[33][1].ToString();
            else strReport = btnSelectReport.Text;
            //تحضير الباقي كودي
            String path = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            String Entno;
            try
            {
                // A barcode image is drawn only when the generated text is exactly 12 characters
                // long; any exception here is swallowed and printing goes on without a new image.
                Entno = this.gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                if (Entno.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png")) System.IO.File.Delete("BarCode.png");
                    //Generate Bar Code
                    BarcodeLib.Barcode b = new BarcodeLib.Barcode();
                    // Code 39 is used, and the plain text is printed under the bars as the label.
                    b.EncodedType = TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = System.Drawing.Color.White;
                    b.ForeColor = System.Drawing.Color.Black;
                    b.IncludeLabel = true;
                    b.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = Entno;
                    b.LabelPosition = LabelPositions.BOTTOMCENTER;
                    Image BarCodeImage = b.Encode(TYPE.CODE39, Entno);
                    // The image is written under the application base directory, the same location
                    // that path points to and that each Print row stores in PIc2.
                    BarCodeImage.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch
            { }

            //Get currency
            DAL.DataAccessLayer1 dataTransaction = new DAL.DataAccessLayer1();
            List<BL.CurrencyInfo> _Currencies = new List<BL.CurrencyInfo>();
            // Only one currency is added, and the ToWord call below uses that entry at index 0.
            _Currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
            BL.ToWord TW;
            try
            {
                // If txtGenTotal is not a valid decimal, Convert throws, the catch swallows it and
                // ToText stays empty, so the amount-in-words column prints blank; chkEnglish
                // switches the wording from Arabic to English.
                TW = new BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), _Currencies[0]);
                if (!chkEnglish.Checked) ToText = TW.ConvertToArabic();
                else ToText = TW.ConvertToEnglish();
            }
            catch { }
            //ِAdd owener
            gen.add_owner_to_rep();
            //open DB2
            try { dataTransaction.open(); }
            catch
            {
                // If the data layer cannot be opened, Access is closed without saving and nothing
                // is printed; the Print table keeps its earlier rows.
                AppA.CloseCurrentDatabase();
                AppA.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                AppA = null;
                return;
            }
            //fill data
            dataTransaction.ExecuteCommand("DELETE FROM Print");
            // DELETE runs first so the report shows only this voucher. The loop stops before the
            // last grid row, which is the empty new row.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                // Cells 0 to 16 fill F1 to F17, with cells 10 and 15 taking their displayed text.
                // F18 to F29 repeat the header fields on every row, with txtBook and txtRemarks
                // written twice. PIc2 holds the barcode image path.
                dataTransaction.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,PIc2)" +
                    "VALUES('" + SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString()) + "','" +
                                    SqlText(DGV_voucher.Rows[i].Cells[16].Value.ToString()) +
                                    "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(txtSubTotal.Text) + "','" +
                                    SqlText(lblTaxAmount.Text) + "','" + SqlText(lblDescountTotal.Text) + "','" + SqlText(txtGenTotal.Text) + "','" + SqlText(ToText) + "','" +
                                    SqlText(txtAccName.Text) + "','" + SqlText(txtEntNo.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(txtRemarks.Text) + "','" +
                                    SqlText(path) + "')");
                // The progress bar shows the count of rows inserted so far, so after row index 3
                // it shows 4.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            dataTransaction.close();
            // Any value other than "print", including the "prevew" set by the preview button, goes
            // to the visible preview branch.
            if (PrintMode == "print")
            {
                // The report is opened in preview first, so the PrintOut calls below print that
                // open report.
                AppA.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                AppA.DoCmd.OpenReport(strReport, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Reflection.Missing.Value);
                AppA.Visible = false;
                try
                {
                    // The loop runs once per copy. If the copies text is not a number, Convert
                    // throws, the catch swallows it and no copy is printed, but Access is still
                    // closed below.
                    if (!printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            AppA.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    }
                    if (printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                            AppA.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                    }
                }
                catch { }
                // The database is closed and Access quits with acQuitSaveNone, so nothing changed
                // in the report database is saved.
                AppA.CloseCurrentDatabase();
                AppA.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                AppA = null;
            }
            else
            {
                //هنا الجديد من خلال الاكسيس
                AppA.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                // In preview mode Access is made visible and maximized and is not quit here; the
                // user closes it.
                AppA.Visible = true;
                AppA.DoCmd.OpenReport(strReport, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Reflection.Missing.Value);
                AppA.DoCmd.Maximize();
            }
        }

        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary frm = new ALTENIX.PL.AccSummary();
            // The summary window opens only when Get_Acc_Summry returns at least one row for the
            // account in txtAccID.
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                frm.AccID = txtAccID.Text;
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// Column widths are recalculated each time the user leaves a row.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmDelyIn_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void btnTax_Click(object sender, EventArgs e)
        {
            frmTaxSetUP frm = new frmTaxSetUP();
            // Tax setup needs a book number; read_option reloads the options only when the dialog
            // reports select == 1.
            if (txtBookNo.Text == string.Empty) return;
            frm.Voucher = "DelyIn"; frm.Book = txtBookNo.Text;
            frm.ShowDialog();
            if (frm.select == 1) read_option();
        }
        /// <summary>
        /// Commits the pending grid edit, then rewrites a numeric cell with thousands separators
        /// and decimal places taken from Point_DT row 0, column col. For example, "00" in that
        /// column turns 1234.5 into "1,234.50". Cells that do not parse as a decimal are left as
        /// they are.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row, DataGridView Dgv)
        {
            DGV_voucher.EndEdit();
            decimal result;
            bool num = decimal.TryParse(Dgv.Rows[row].Cells[cell].FormattedValue.ToString(), out result);
            if (num) Dgv.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(Dgv.Rows[row].Cells[cell].Value.ToString())));
        }
        /// <summary>
        /// Lets the user pick products in frmLoadStockGrp, removes empty rows, then writes each
        /// checked product into consecutive rows of dt1, starting at the last data row.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int x = 0;

            frmLoadStockGrp frm = new frmLoadStockGrp();
            frm.ShowDialog();
            if (frm.select != 1) return;
            //حذف الصف الفارغ واضافة الصفوف من الشاشة التي تليها
            //بدل متغير int للمرور عليها
            Cursor.Current = Cursors.WaitCursor;
            // Rows whose product code in cell 1 is empty are selected and then removed, all but
            // the final new row; AcceptChanges then commits those deletions in the bound table.
            foreach (DataGridViewRow row in DGV_voucher.Rows)
            {
                row.Selected = false;
            }
            foreach (DataGridViewRow row in DGV_voucher.Rows)
            {
                if (row.Cells[1].FormattedValue.ToString() == string.Empty)
                    row.Selected = true;
            }

            foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
            {
                if (row.Index == DGV_voucher.Rows.Count - 1) continue;
                DGV_voucher.Rows.Remove(row);
            }
            (DGV_voucher.DataSource as System.Data.DataTable).AcceptChanges();

            //تحقق من وجود رقم صنف في الصف الاخير
            if (dt1.Rows.Count == 1) dt1.Rows.Add();
            // If the last data row already has a product code, a blank row is appended so that x
            // always starts on an empty row.
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty) dt1.Rows.Add();
            x = DGV_voucher.Rows.Count - 2;
            for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
            {
                // Writes go to dt1 while the unit and price reads use DGV_voucher.Rows[x], which
                // relies on the grid being bound to dt1 with its rows in the same order. Each
                // checked product gets its code, name and a quantity of "1".
                if (Convert.ToBoolean(frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[x][1] = frm.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[x][2] = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    dt1.Rows[x][4] = "1";
                    //طقم وحدات الصنف
                    str.FNgetPrdUnits(DGV_voucher.Rows[x].Cells[1].Value.ToString(), 1,
                        DGV_voucher.Rows[x].Cells[4].FormattedValue.ToString(), DGV_voucher, x, 3, 4, 5, 6, 1);
                    
                    //خانة السعر
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        // Index 0 of cmbDefultPrice leaves the price untouched; index k takes
                        // column k-1 of the price table, so index 2 reads column 1.
                        DGV_voucher.Rows[x].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    //التنسيق
                    Decimal_Point_AddGrp(4, 19, x, DGV_voucher);
                    // Cells 4 to 6 use the decimal places in Point_DT column 19, and the price in
                    // cell 7 uses column 18.
                    Decimal_Point_AddGrp(5, 19, x, DGV_voucher);
                    Decimal_Point_AddGrp(6, 19, x, DGV_voucher);
                    Decimal_Point_AddGrp(7, 18, x, DGV_voucher);
                    x++;
                    // Adding a blank row after each product gives the next checked product a row
                    // at x, and leaves one empty row at the end.
                    dt1.Rows.Add();//لضمان اضافة سطر جديد في كل حلقة
                }
            }
            // Numbering and totals are refreshed once, after all products have been added.
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            DataTable dtper = new DataTable();
            dtper = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Column 59 of the user's permission row must be true; otherwise a bilingual message
            // is shown and the method returns.
            if (!Convert.ToBoolean(dtper.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode = 1;
                // The stock record form opens in mode 1 at the current row's product; the value
                // from column 1 of the search result goes into the position field and, minus one,
                // into the zero-based position. If there is no current row or no match, the
                // exception is swallowed and no form opens.
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch { }
        }

        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the five tax checkboxes recomputes the voucher totals when it changes.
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

        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin frm = new frm_ItemOrigin();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // The selected origin keeps its ID in column 0 in Item_orgin and shows its name
                // from column 1 on the button.
                Item_orgin = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // Sets preview mode before callPrint, so print() takes its visible Access branch.
            PrintMode = "prevew";
            callPrint();
        }

        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    // The chosen report name is stored as the button text, which print() reads as
                    // the report to open. If nothing is selected, the exception is ignored.
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

        private void DGV_voucher_MouseClick(object sender, MouseEventArgs e)
        {
            //خيارات استيراد البيانات من ملف اكسل
            int column = 0;
            // If there is no current cell, column stays 0.
            try { column = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }
            // The import menu appears only on a right click in column 0 while editing is on (edit
            // == 1) and the grid selects full rows.
            if (e.Button == MouseButtons.Right && edit == 1 && column == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            //خيارات اضافية لعمود الكمية
            if (DGV_voucher.Rows.Count == 0) return;
            // A right click on any column other than 0 shows the second menu, but only when the
            // grid has rows.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && column != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void txtSnum_Leave(object sender, EventArgs e)
        {
            DataTable dt;
            // Looks up receipt vouchers that already use the number in txtSnum and shows one
            // dialog for each match, with that voucher's number and supplier.
            dt = gen.chk_sNo_inDelyIn(txtSnum.Text, txtLastIntID.Text, "DelyIn");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSnum.Text + " موجود بالسند رقم " + dt.Rows[i][0].ToString() + " للمورد " + dt.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void DGV_voucher_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //لون الخلفية للسطر في حال الحركات الوهمية
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                // All columns are reset to white, and then every column after stopCol is painted
                // orange; with stopCol 5 and 10 columns, columns 6 to 9 turn orange. If that
                // throws, stopCol is reset to 0.
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }

        }

        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            // The group dialog is filled with the DelyNo of the first and last rows of dt, then
            // returns the from and to numbers.
            if (dt.Rows.Count == 0) return;
            PL.Voucher.frmPrintAll frm1 = PL.Voucher.frmPrintAll.get_printAll;
            frm1.lblFrom1.Text = dt.Rows[0][0].ToString();
            frm1.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frm1.lblVoucher.Text = "طباعة جماعية لسندات الاستلام";
            frm1.ShowDialog();

            if (frm1.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // Quotes are doubled because the number is placed inside a DataTable.Select string
                // literal; if no voucher has the from number, nothing is printed.
                DataRow[] drf = dt.Select("DelyNo = '" + frm1.txtFrom.Text.Replace("'", "''") + "'");
                if (drf.Length == 0) return;
                // Column 29 of the found row holds the position, which is clamped to the range 1
                // to dt.Rows.Count. For example, with 10 rows a position of 12 becomes 10 and Next
                // is disabled.
                txtPosition.Text = drf[0][29].ToString();
                //open from number
                try
                {
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false; btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true; btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false; btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }

                    // The position is zero-based, so record 1 becomes 0 before the voucher and its
                    // lines are loaded.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }
                //print
                callPrint();
                
                // Group printing moves forward with the Next button and prints each voucher until
                // the entry number reaches the "to" number. The range is inclusive, and the loop
                // depends on btnNext advancing txtEntNo. It stops at the last voucher.
                while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtTo.Text))
                {
                    // Breaking when Next is disabled stops the loop at the last voucher, where
                    // txtEntNo would no longer advance.
                    if (!btnNext.Enabled) break;
                    btnNext.PerformClick();
                    callPrint();
                }
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            // Sums the grid columns through gen.col_sum.
            gen.col_sum(DGV_voucher);
        }

        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword frm = new frmBookPassword();
            // Needs a book number; the dialog opens in set-password mode for this book and voucher
            // type.
            if (txtBookNo.Text == string.Empty) return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "DelyIn";
            frm.ShowDialog();
        }

        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            // Copies dt1 into a new untyped table with the same number of columns; the values are
            // copied by position and the columns get default names.
            DataTable f_dt = new DataTable();
            f_dt.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                f_dt.Columns.Add();
            //Load all data
            foreach (DataRow row in dt1.Rows)
            {
                f_dt.Rows.Add(row.ItemArray);
            }
            try
            {
                frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = f_dt;
                frm.colCount = dt1.Columns.Count;
                //load header
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    // Grid header texts are passed to the import form by column index.
                    frm.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                // The i-- keeps the index in place after each removal, so every row is removed and
                // the import form starts with columns only.
                for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
                {
                    frm.dataGridView1.Rows.RemoveAt(i--);
                }
                // These values are the column indexes the import form uses for num slots 0, 2, 3
                // and 4, and for AccID, prdID, Cost and Prj; num slot 1 is left unset. The same
                // values are used in MenuItemImportColumn_Click.
                frm.num[0] = 4;
                frm.num[2] = 5;
                frm.num[3] = 6;
                frm.num[4] = 7;
                frm.AccID = 10;
                frm.prdID = 1;
                frm.Cost = 12;
                frm.Prj = 14;

                frm.ShowDialog();
                if (frm.select == 1)
                {
                    // The imported table replaces dt1, gets one trailing blank row and is bound
                    // again to the grid.
                    dt1 = frm.dt;
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    //delete empty rows
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        // A row counts as empty only if every cell is null or has empty text; such
                        // rows are removed, the last row is skipped, and i-- re-checks the row
                        // that moves into the freed index.
                        bool isRowEmpty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)

                        {
                            DataGridViewCell cell = DGV_voucher.Rows[i].Cells[j];
                            if (cell.Value != null && cell.Value.ToString().Length > 0)

                            {
                                isRowEmpty = false;
                                break;
                            }
                        }

                        if (isRowEmpty)

                        {
                            DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                // Any exception during the import shows a failure message and keeps the grid as it
                // was before the failure.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            //load table from exel
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;
            frm.AccID = 10;
            frm.prdID = 1;
            frm.Cost = 12;
            frm.Prj = 14;
            // Lists each visible column from index 1 as "index-header" so the form can name its
            // target column. The form gets the grid and dt1 and writes into them directly.
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible)
                    frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0;
            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            // After a confirmed import, rows are renumbered, the grid is resized, write() runs and
            // totals are recomputed.
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // Returns when txtBook is empty, but passes txtBookNo to the fast report as the book.
            if (txtBook.Text == string.Empty) return;
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "ReceiptMaterials"; frm.book = txtBookNo.Text; frm.RptNum1 = true; frm.lblRbtTitle1.Text = "سند استلام";
            frm.ShowDialog();
        }
       
    }
}
