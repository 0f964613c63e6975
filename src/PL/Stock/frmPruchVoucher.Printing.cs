/*
 * Builds the printed purchase voucher and handles many of the form's button, field and grid
 * events. print() clears the Print table and writes one row per voucher grid line into it. Each
 * row also carries the header totals, the supplier print details, the amount in words, a barcode
 * image path and the journal voucher number. It then opens a Microsoft Access report over that
 * table, either printing copies without showing Access or leaving a maximized preview open. The
 * handlers share form state: dt1 is the table bound to DGV_voucher, lblPost holds the status text,
 * and btnPrintPreviw_Click sets PrintMode before calling callPrint.
 */
#region Using Direct

using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Account;

#endregion

#region Using Accessibility

using Microsoft.Office.Interop.Access;
using BarcodeLib;

#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        #region Print

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example it's becomes it''s.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void print()
        {
            // Takes the first cell of the first row returned for this document and stays empty
            // when there is none; the value goes into every Print row and into the extra expenses
            // title.
            string JournalVouNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                JournalVouNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string report = "";
            string ar;
            // A single space is the default when no account ID is entered; otherwise the first
            // three columns of the account's print info row are used.
            string casher_ar_name_1 = " ";
            string casher_ar_name_2 = " ";
            string casher_ar_name_3 = " ";
            string prdename = "";
            DataTable pren = new DataTable();
            if (txtAccID.Text != string.Empty)
            {
                casher_ar_name_1 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                casher_ar_name_2 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                casher_ar_name_3 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }
            // The maximum is one less than the row count because the grid's last row is the
            // new-entry row, which the insert loop skips; the counter then runs 1..n.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            Microsoft.Office.Interop.Access.Application app = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gen1 = new Gen();

            // Report precedence: a report stored on the account (column 2) always wins; otherwise
            // the text chosen through btnSelectReport; otherwise column 1 of row 16 of get_report.
            // Example: account column empty and button text R1 gives R1.
            if (btnSelectReport.Text == string.Empty && gen.getAccIDRPT(txtAccID.Text).Rows[0][2].ToString() == string.Empty)
            {
                report = gen1.get_report().Rows[16][1].ToString();              
            }
            if (btnSelectReport.Text != string.Empty && gen.getAccIDRPT(txtAccID.Text).Rows[0][2].ToString() == string.Empty)
                report = btnSelectReport.Text;
            if (gen.getAccIDRPT(txtAccID.Text).Rows[0][2].ToString() != string.Empty)
                report = gen.getAccIDRPT(txtAccID.Text).Rows[0][2].ToString();

            // An absolute path under the application folder is stored in each Print row so the
            // report can load the image from there.
            string barCodeImagePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            try
            {
                string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // An image is written only for a 12-character code; any failure here is swallowed
                // so the report is still produced.
                if (barcode.Length == 12)
                {
                    if (File.Exists("BarCode.png")) File.Delete("BarCode.png");
                    Barcode b = new Barcode();
                    b.EncodedType = BarcodeLib.TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = System.Drawing.Color.White;
                    b.ForeColor = System.Drawing.Color.Black;
                    b.IncludeLabel = true;
                    b.LabelFont = new Font("Times New Roman", 10, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = barcode;
                    b.LabelPosition = LabelPositions.BOTTOMCENTER;
                    // Encodes as Code 39 with the same text printed as a label below the bars,
                    // then saves to the path the report reads.
                    System.Drawing.Image img = b.Encode(TYPE.CODE39, barcode);
                    img.Save(System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch
            {
            }

            DataAccessLayer1 database = new DataAccessLayer1();
            // ToWord is given the single general currency entry for the wording.
            List<CurrencyInfo> currs = new List<CurrencyInfo>();
            currs.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            ToWord toWord;
            // The amount in words comes from txtGenTotal, in Arabic unless chkEnglish is checked;
            // a total that fails to convert gives an empty string instead of stopping the print.
            try
            {
                toWord = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currs[0]);
                if (!chkEnglish.Checked) ar = toWord.ConvertToArabic(); else ar = toWord.ConvertToEnglish();
            }
            catch
            {
                ar = "";
            }
            gen1.add_owner_to_rep();
            // The Access instance already exists, so on a failed connection it is closed and quit
            // before returning without printing.
            try { database.open(); }
            catch { app.CloseCurrentDatabase(); app.Quit(AcQuitOption.acQuitSaveNone); app = null; return; }
            // The table is emptied first so the report shows only this voucher's lines.
            database.ExecuteCommand("DELETE FROM Print");
            // RowCount - 1 skips the new-entry row. Each insert fills 38 columns: F1..F18 from
            // cells 0..17, F19..F33 from the header fields in order, F34 and F35 from cells 18 and
            // 19, then the barcode path, the product's print name and the journal number.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                // When the lookup returns no rows, prdename keeps the value from the previous
                // line, or the empty string on the first line.
                pren = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (pren.Rows.Count > 0) prdename = pren.Rows[0][0].ToString();
                database.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33,F34,F35,PIc2,F36,f80)" +
                                    "VALUES('" + sqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" +
                                    sqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" +
                                    sqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" +
                                    sqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" +
                                    sqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "','" +
                                    sqlText(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[16].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[17].Value.ToString()) + "','" +
                                    sqlText(txtAccName.Text) + "','" + sqlText(casher_ar_name_1) + "','" + sqlText(casher_ar_name_2) + "','" + sqlText(casher_ar_name_3) + "','" + sqlText(txtEntNo.Text) + "','" + sqlText(dtpDate.Text) + "','" +
                                    sqlText(txtSubTotal.Text) + "','" + sqlText(lblTaxAmount.Text) + "','" + sqlText(lblDescountTotal.Text) + "','" + sqlText(txtGenTotal.Text) + "','" + sqlText(ar) + "','" + sqlText(cmbPayWay.Text) + "','" + sqlText(txtBook.Text) + "','" +
                                    sqlText(txtRemarks.Text) + "','" + sqlText(txtSno.Text) + "','" + sqlText(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "','" + sqlText(barCodeImagePath) + "','" + sqlText(prdename) + "','" + sqlText(JournalVouNo) + "')");

                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            database.close();

            // The print value prints without showing Access; any other PrintMode opens a visible,
            // maximized preview and leaves Access open for the user.
            if (PrintMode == "print")
            {
                app.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim());
                app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                app.Visible = false;
                try
                {
                    // The copy count comes from the printer selection form for a single voucher
                    // and from the print-all form when printGroup is set; a non-numeric count
                    // throws into the catch below.
                    if (!printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                                app.DoCmd.PrintOut(AcPrintRange.acPrintAll, System.Type.Missing, System.Type.Missing, AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);
                        // The extra expenses list prints only when the debit total is above zero.
                        // The totals are written into the list's last row first, and DateTitle is
                        // cleared afterwards so later prints do not reuse this date.
                        if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                            PrintDGV.DateTitle = dtpDate.Text;
                            PrintDGV.DirectPrint(dataGridView1, "قائمة المصاريف الاضافية لفاتورة شراء رقم " + txtEntNo.Text + "\n" + txtBook.Text + "\n رقم قيد اليومية " + JournalVouNo, this.Name, Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text));
                            PrintDGV.DateTitle = "";
                        }
                    }
                    if (printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                                app.DoCmd.PrintOut(AcPrintRange.acPrintAll, System.Type.Missing, System.Type.Missing, AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);
                        if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                            PrintDGV.DateTitle = dtpDate.Text;
                            PrintDGV.DirectPrint(dataGridView1, "قائمة المصاريف الاضافية لفاتورة شراء رقم " + txtEntNo.Text + "\n" + txtBook.Text + "\n رقم قيد اليومية " + JournalVouNo, this.Name, Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text));
                            PrintDGV.DateTitle = "";
                        }
                    }
                }
                catch
                {

                }
                // Reached even after a printing error, so Access is always closed and released in
                // print mode.
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;
            }
            else
            {
                app.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim());
                app.Visible = true;
                app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                app.DoCmd.Maximize();
            }
        }

        #endregion

        #region Event

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // A voucher whose status label holds the frozen text shows a bilingual frozen message
            // instead of a preview.
            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                PrintMode = "prevew";
                callPrint();
            }
        }

        /// <summary>
        /// Nothing opens without a book number. When the tax setup form returns select 1,
        /// read_option reloads the settings it changed.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            frmTaxSetUP tax = new frmTaxSetUP();
            if (txtBookNo.Text == string.Empty) return;
            tax.Voucher = "pruch";
            tax.Book = txtBookNo.Text;
            tax.ShowDialog();
            if (tax.select == 1) read_option();
        }

        /// <summary>
        /// Each tax checkbox recomputes the voucher totals through call_balance.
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

        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen sys = new ALTENIX.BL.Gen();
            DataTable dt_per = new DataTable();
            // Column 59 of the user's menu permissions row must parse as true, or a bilingual
            // no-permission message is shown and the method stops.
            dt_per = sys.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt_per.Rows[0][59].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog(); return;
            }
            frmStockRecord stoc = new frmStockRecord();
            try
            {
                stoc.mode = 1;
                // Column 1 of the product search row is the record position shown in the text box.
                // The form's position field is zero-based, so 5 becomes 4. A missing current row
                // or product throws and is swallowed, so no form opens.
                stoc.txtPosition.Text = (prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString());
                stoc.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                stoc.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// EndEdit commits a pending edit first so FormattedValue is current. The text in Point_DT
        /// row 0, column col becomes the fraction part of the pattern; if it holds 00, 1234.5 is
        /// shown as 1,234.50. A non-numeric cell is left untouched.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            DGV_voucher.EndEdit();
            decimal result;
            Boolean success = decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out result);
            if (success)
                DGV_voucher.Rows[row].Cells[cell].Value =
                Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Appends the products checked in the stock group form to the voucher grid, each with
        /// quantity 1.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int r = 0;
            frmLoadStockGrp grd = new frmLoadStockGrp();
            grd.ShowDialog();
            if (grd.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Rows with an empty product cell are selected and removed, except the trailing
                // new-entry row. AcceptChanges then commits the removals in the bound table.
                foreach (DataGridViewRow row in DGV_voucher.Rows) row.Selected = false;
                foreach (DataGridViewRow row in DGV_voucher.Rows) if (row.Cells[1].FormattedValue.ToString() == string.Empty) row.Selected = true;
                foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
                {
                    if (row.Index == DGV_voucher.Rows.Count - 1) { }
                    else DGV_voucher.Rows.Remove(row);
                }
                ((DataTable)DGV_voucher.DataSource).AcceptChanges();
                // These steps guarantee a blank bound row just before the new-entry row. r starts
                // there, so with three filled lines the first picked item lands at index 3.
                if (dt1.Rows.Count == 1) dt1.Rows.Add();
                if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty) dt1.Rows.Add();
                r = DGV_voucher.Rows.Count - 2;
                for (int i = 0; i < grd.dataGridView1.Rows.Count; i++)
                {
                    // Column 0 of the group grid is the check box; column 1 is written to the
                    // product code cell and column 2 to cell 2.
                    if (Convert.ToBoolean(grd.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                    {
                        dt1.Rows[r][1] = grd.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                        dt1.Rows[r][2] = grd.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                        dt1.Rows[r][4] = "1";
                        // Loads the product's units into cells 3 to 6 of the same row; the code
                        // and quantity must already be set, hence the order.
                        str.FNgetPrdUnits(DGV_voucher.Rows[r].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[r].Cells[4].FormattedValue.ToString(),
                                     DGV_voucher, r, 3, 4, 5, 6, 1);
                        // Index 0 keeps the price set by the unit lookup. Any other index picks
                        // column index - 1 of the product's price table; index 2 reads column 1.
                        if (cmbDefultPrice.SelectedIndex != 0)
                        {
                            DGV_voucher.Rows[r].Cells[7].Value =
                            str.get_Price_For_Multi_Units(DGV_voucher.Rows[r].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                        }
                        // Quantity-type cells 4 to 6 use the decimals stored in Point_DT column
                        // 19, and the price in cell 7 uses column 18.
                        Decimal_Point_AddGrp(4, 19, r);
                        Decimal_Point_AddGrp(5, 19, r);
                        Decimal_Point_AddGrp(6, 19, r);
                        Decimal_Point_AddGrp(7, 18, r);
                        r++;
                        // A fresh blank row is added after each item so r always points at an
                        // empty row.
                        dt1.Rows.Add();
                    }

                }
                // Renumbers the rows and recomputes the totals once, after all items are added.
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();

            }
        }

        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                // The current ID, when present, is passed through the AccID setting so the search
                // form can start at it. A pick fills both ID and name. set_optons runs even after
                // a cancel or an error.
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtRDescounID.Text != string.Empty)
                    ALTENIX.Properties.Settings.Default.AccID = txtRDescounID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtRDescounID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtRDescounName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            }
            set_optons();
        }

        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog pd = new frmPrintDialog();
            pd.ShowDialog();
            try
            {
                if (pd.select == 1)
                {
                    // The chosen report name is kept as the button text, which print() uses when
                    // the account has no report of its own.
                    btnSelectReport.Text = pd.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch
            {
            }
        }

        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary acc = new ALTENIX.PL.AccSummary();
            // The statement form opens only when the account has summary rows.
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                acc.AccID = txtAccID.Text;
                acc.ShowDialog();
            }
        }

        private void txtRound_Leave(object sender, EventArgs e)
        {
            decimal result;
            // Rounding text that is not a decimal is cleared before set_optons reads it.
            Boolean success = decimal.TryParse(txtRound.Text, out result);
            if (!success) txtRound.Clear();
            set_optons();
        }

        private void DGV_voucher_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmPruchVoucher_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void txtCashID_Leave(object sender, EventArgs e)
        {
            // Each of the four account Leave handlers clears both ID and name when no account
            // matches the typed ID, so an unmatched ID never stays on the form.
            if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 0)
            {
                txtCashID.Clear();
                txtCashName.Clear();
            }
        }

        private void txtSalesID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 0)
            {
                txtSalesID.Clear();
                txtSalesName.Clear();
            }
        }

        private void txtDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 0)
            {
                txtDescounID.Clear();
                txtDescounName.Clear();
            }
        }

        private void txtRDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 0)
            {
                txtRDescounID.Clear();
                txtRDescounName.Clear();
            }
        }

        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin rg = new frm_ItemOrigin();
            rg.ShowDialog();
            if (rg.select == 1)
            {
                // Item_orgin keeps the origin code from cell 0, while the button shows the name
                // from cell 1.
                Item_orgin = rg.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = rg.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Toggles the voucher between the frozen status and the not-posted status. Users flagged
        /// as read-only and posted vouchers are stopped first, each with a bilingual message.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Nothing happens when this book has no purchase voucher record.
            dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0) return;
            // Column 4 of the user's admin-check row, when true, marks a read-only user.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مرحل")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text != "مجمّد")
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The same status text is written to the voucher header and to its entry
                    // details so both stay in step.
                    acc.post_pruch_no(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = SystemColors.ControlDark;
                    lblPostEn.BackColor = SystemColors.ControlDark;
                    lblPostEn.Text = "Frozen";
                    // The voucher table is reloaded after the change, and the first tab is
                    // selected.
                    this.dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                    // Returning here stops the freshly frozen voucher from falling into the
                    // unfreeze branch below.
                    return;
                }
            }
            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    acc.post_pruch_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;
                    this.dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
        }

        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            // Copies the chosen assembly kit's components into the grid, starting at the first
            // line whose product cell is empty.
            frmAssemblyKitSearch frm = new frmAssemblyKitSearch();
            frm.ShowDialog();
            int r = 0;
            if (frm.select == 1 && frm.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // A row is added before the search, and another for each component, so a blank
                // trailing line remains after filling. Rebinding keeps the grid's rows in step
                // with dt1.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        r = i;
                        break;
                    }
                }
                for (int i = 0; i < frm.dt.Rows.Count; i++)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // Columns 1 to 7 of each kit row map straight to grid cells 1 to 7: product,
                    // name, unit data and price.
                    DGV_voucher.Rows[r].Cells[1].Value = frm.dt.Rows[i][1].ToString();
                    DGV_voucher.Rows[r].Cells[2].Value = frm.dt.Rows[i][2].ToString();
                    DGV_voucher.Rows[r].Cells[3].Value = frm.dt.Rows[i][3].ToString();
                    DGV_voucher.Rows[r].Cells[4].Value = frm.dt.Rows[i][4].ToString();
                    DGV_voucher.Rows[r].Cells[5].Value = frm.dt.Rows[i][5].ToString();
                    DGV_voucher.Rows[r].Cells[6].Value = frm.dt.Rows[i][6].ToString();
                    DGV_voucher.Rows[r].Cells[7].Value = frm.dt.Rows[i][7].ToString();
                    r++;
                }
                call_balance();
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// The Arabic and English payment combos mirror each other by index. The echo does not
        /// loop, because SelectedIndexChanged fires only when the index actually changes.
        /// </summary>
        private void cmbPayWayEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPayWay.SelectedIndex = cmbPayWayEn.SelectedIndex;
        }

        private void cmbPayWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPayWayEn.SelectedIndex = cmbPayWay.SelectedIndex;
        }

        private void DGV_voucher_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A stopCol of 0 means no shading; otherwise every column is reset to white and the
            // columns after stopCol turn orange.
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                // If the first shading pass throws, stopCol becomes 0, so the repeat below shades
                // every column from 1 onward.
                stopCol = 0;
            }
            for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
        }
        private void txtSno_Leave(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // The lookup passes the special number, txtLastIntID and the purch type. Each returned
            // row produces one information message with its columns 0 and 1; the number is kept,
            // not cleared.
            dt = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "purch");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + dt.Rows[i][0].ToString() + " للمورد " + dt.Rows[i][1].ToString();
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
        }
        #endregion
    }
}
