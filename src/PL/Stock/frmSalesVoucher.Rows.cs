/*
 * Handles the sales voucher's row-level actions and its printout. Bulk post and unpost first check
 * the user's permission flags. They then pass the book number and range to frmPostEnt, and when
 * that dialog confirms, they recompute balances and reload. The row buttons add, delete, insert,
 * duplicate and move rows in DGV_voucher, most of them only while edit is 1. The context-menu
 * items route to the tab-0 or tab-4 versions of those buttons. print() refills the Print table
 * with one record per grid line, carrying header, customer, totals and barcode data, and then
 * opens a report through Access to print it or leave it in preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aladdin;
using ALTENIX.BL;
using ALTENIX.DAL;
using System.IO;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Both permission checks read the first row that chech_admin_user returns for the current
        /// user. A true value in column 4 blocks the user as read-only, and a false value in column
        /// 5 blocks posting. Either case shows frmOK in red and returns before anything is posted.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            Gen g = new Gen();
            if (Convert.ToBoolean(g.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(g.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); 
                return;
            }

            // If get_last_sales_no returns no rows for the book number, there is nothing to post
            // and the handler returns without a message. Convert.ToInt32 throws if txtBookNo does
            // not hold an integer.
            DataTable dtt = new DataTable();
            dtt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            if (dtt.Rows.Count == 0) return;

            ALTENIX.PL.frmPostEnt frmPostEnt1 = new ALTENIX.PL.frmPostEnt();
            frmPostEnt1.lblFrom1.Text = txtStartNo.Text;
            // The first column of the last returned row is shown as the entry count, with
            // txtStartNo as the start. voucher "sales" and act "post" tell frmPostEnt what to run,
            // and TaxTotal is handed over as well.
            frmPostEnt1.lblEntCount.Text = dtt.Rows[dtt.Rows.Count - 1][0].ToString();
            frmPostEnt1.txtBookNo.Text = txtBookNo.Text;
            frmPostEnt1.lblVoucher.Text = "ترحيل جماعي لفواتير المبيع";
            frmPostEnt1.voucher = "sales";
            frmPostEnt1.chkAll.Text = "ترحيل كامل الدفتر";
            frmPostEnt1.act = "post";
            frmPostEnt1.TaxTotal = TaxTotal;
            frmPostEnt1.ShowDialog();
            // Only when frmPostEnt leaves select at 1 are balances recomputed with
            // update_all_balance and btnReload clicked, so the grid shows the posted state.
            if (frmPostEnt1.select == 1)
            {
                g.update_all_balance();
                btnReload.PerformClick();
            }
        }
        /// <summary>
        /// Follows the same steps as btnPost_Click and uses the same read-only flag in column 4.
        /// The unpost right, however, is column 3 of the permission row. The form's gen instance is
        /// used here instead of a new Gen.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); 
                return;
            }
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); 
                return;
            }

            DataTable dtt = new DataTable();
            dtt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            if (dtt.Rows.Count == 0) return;

            ALTENIX.PL.frmPostEnt frmPostEnt1 = new ALTENIX.PL.frmPostEnt();
            frmPostEnt1.lblFrom1.Text = txtStartNo.Text;
            frmPostEnt1.lblEntCount.Text = dtt.Rows[dtt.Rows.Count - 1][0].ToString();
            frmPostEnt1.txtBookNo.Text = txtBookNo.Text;
            frmPostEnt1.lblVoucher.Text = "الغاء ترحيل جماعي لفواتير المبيع";
            frmPostEnt1.voucher = "sales";
            frmPostEnt1.chkAll.Text = "الغاء ترحيل كامل الدفتر";
            // act "unpost" selects the reverse operation. Unlike posting, TaxTotal is not set on
            // the dialog.
            frmPostEnt1.act = "unpost";
            frmPostEnt1.ShowDialog();
            if (frmPostEnt1.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }

        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            // Works only in edit mode. A new row is appended to dt1 and the grid is rebound.
            // Rows.Count - 2 then points at the appended row, because the code treats the grid's
            // last row as its empty input row, as btnDelRow and row_down also do. Focus goes to
            // column 1 of that row, then row_num and call_balance run.
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
        }
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A grid with one row has nothing removable, since the last row is excluded below. The
            // confirm dialog leaves select at 0 when the user declines.
            if (DGV_voucher.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) { return; }

            try
            {
                // Every selected row is removed except the grid's last row. Exceptions are
                // swallowed, so a failed removal keeps the rows already removed. AcceptChanges on
                // the bound table afterwards commits the removals, so those rows do not linger in
                // dt1 in Deleted state.
                foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
                {
                    if (row.Index == DGV_voucher.Rows.Count - 1)
                    { }
                    else
                        DGV_voucher.Rows.Remove(row);
                }
                row_num(DGV_voucher);
            }
            catch { }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
        }
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            // Fills the current cell from the nearest row above whose cell in the same column is
            // not empty. If there is no such row, or a value is null, the exception is swallowed
            // and the cell is left unchanged.
            try
            {
                if (edit == 1)
                {
                    int r = DGV_voucher.CurrentCell.RowIndex;
                    int c = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        // r steps up while the cell in row r - 1 is empty. For example, with the
                        // current row 5 and rows 4 and 3 empty in column c, r goes 5, 4, 3 and
                        // stops, so the value comes from row 2. Once a non-empty cell is found,
                        // later passes of the loop leave r alone.
                        if (DGV_voucher.Rows[r - 1].Cells[c].Value.ToString() == string.Empty) r--;
                    }
                    DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                    // When the copy is made in column 1, the neighbouring column 2 is copied from
                    // the same source row as well.
                    if (c == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                        DGV_voucher.CurrentRow.Cells[c + 1].Value = DGV_voucher.Rows[r - 1].Cells[c + 1].Value;
                    }
                }
            }
            catch { }
        }
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            // Inserts a blank line at the current row by appending a row to dt1 and shifting
            // content down, rather than inserting into the table at that position.
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;

                int r = DGV_voucher.CurrentCell.RowIndex;
                // The copy starts at the bottom and walks up to r + 1, so each row is read before
                // the row above overwrites it. The cells receive FormattedValue strings, so moved
                // values become their display text.
                for (int i = DGV_voucher.RowCount - 1; i > r; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }

                // Column 0 of the freed row is left alone, and every other column is cleared,
                // before row_num runs.
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[r].Cells[i].Value = "";
                }
                row_num(DGV_voucher);
            }
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // row_up only runs in edit mode, but row_num runs either way. Errors, such as having
            // no selected row, are swallowed.
            try
            {
                if (edit == 1)
                    row_up();
                row_num(DGV_voucher);
            }
            catch { }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Same pattern as moving up: row_down only in edit mode, row_num always, and errors
            // swallowed.
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }
        private void row_up()
        {
            // Swaps every column value of the first selected row with the row above it. Row 0
            // cannot move up. The selection is then moved to the new position so repeated clicks
            // keep moving the same line.
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = value;
                }
                int r = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection(); DGV_voucher.Rows[r - 1].Selected = true;
            }
        }
        private void row_down()
        {
            // The bound is Rows.Count - 2, so a row is never swapped with the grid's last row. For
            // example, with 5 rows, selected index 3 stays in place, while index 2 swaps with 3
            // and the selection moves to 3.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = value;
                }
                int r = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection(); DGV_voucher.Rows[r + 1].Selected = true;
            }
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // x stays 0 when there is no current cell, because the exception is caught.
            int x = 0;
            try { x = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }
            // The row menu appears only on a right-click in column 0 while editing with full-row
            // selection. A right-click in any other column opens the cell menu instead.
            if (e.Button == MouseButtons.Right && edit == 1 && x == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(MousePosition);
            }
            // With no rows, the handler returns before the cell menu can open.
            if (DGV_voucher.Rows.Count == 0) return;
            if ((e.Button == MouseButtons.Right) && (x != 0))
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Each menu item forwards to a button by active tab: tab 0 uses the DGV_voucher
            // buttons and tab 4 uses the buttons ending in 1. Any other tab does nothing. The
            // three handlers below follow the same rule.
            if (tabControl1.SelectedIndex == 0) btnDelRow.PerformClick();
            if (tabControl1.SelectedIndex == 4) btnDelRow1.PerformClick();
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) btnInertRow.PerformClick();
            if (tabControl1.SelectedIndex == 4) btnInertRow1.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) btnMoveUp.PerformClick();
            if (tabControl1.SelectedIndex == 4) btnMoveUp1.PerformClick();
        }
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) btnMoveDown.PerformClick();
            if (tabControl1.SelectedIndex == 4) btnMoveDown1.PerformClick();
        }
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            // Copies the current cell's value down the same column to every row below it, stopping
            // before the grid's last row. For example, with the current row 2 and RowCount 6, rows
            // 3 and 4 receive the value.
            int r = DGV_voucher.CurrentCell.RowIndex;
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = r + 1; i < DGV_voucher.RowCount - 1; i++)
                        DGV_voucher.Rows[i].Cells[c].Value = DGV_voucher.Rows[r].Cells[c].Value;
                }
            }
            catch { }
        }
        private void print()
        {
            // The journal entry number is the first column of the first row found for txtDoc. It
            // stays empty when there is none.
            string entjNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                entjNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // Empty cash values become "0" before they are written to the Print table.
            if (cashPay == string.Empty) cashPay = "0";
            if (CashRet == string.Empty) CashRet = "0";
            string prdEname = "";
            DataTable dt = new DataTable();
            cashPay = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", cashPay);

            string reportName = "", spotting = "", checkBalance = "", afterCheckBalance = "", bar = "",
             accTel = " ", accTaxNo = " ", accRemarks = "", accAdress = " ", accRemarks1 = "";

            // Customer details are read only when an account is set. Otherwise accTel, accTaxNo and
            // accAdress stay a single space.
            if (txtAccID.Text != string.Empty)
            {
                accTel = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                accTaxNo = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                accAdress = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
                accRemarks = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][3].ToString();
                accRemarks1 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][4].ToString();
            }


            // The maximum equals the number of records the loop writes, which is every grid row
            // but the last. The bar therefore ends full after the final insert.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            // Access is started before any data is gathered. If the connection later fails to
            // open, the instance is quit without saving.
            Microsoft.Office.Interop.Access.Application ap = new Microsoft.Office.Interop.Access.Application();
            Gen g = new Gen();

            // Report choice: a report name stored for the account wins, then the text of
            // btnSelectReport, then column 1 of the first row of get_report. The account check
            // runs last, so it overrides the other two.
            if (btnSelectReport.Text == string.Empty && gen.getAccIDRPT(txtAccID.Text).Rows[0][1].ToString() == string.Empty)
                reportName = g.get_report().Rows[0][1].ToString();
            if (btnSelectReport.Text != string.Empty && gen.getAccIDRPT(txtAccID.Text).Rows[0][1].ToString() == string.Empty)
                reportName = btnSelectReport.Text;
            if (gen.getAccIDRPT(txtAccID.Text).Rows[0][1].ToString() != string.Empty)
                reportName = gen.getAccIDRPT(txtAccID.Text).Rows[0][1].ToString();
            try
            {
                // The balances before and after come from columns 1 and 2 of summry's first row.
                // On any error they stay empty.
                if (summry.Rows.Count > 0)
                {
                    checkBalance = summry.Rows[0][1].ToString();
                    afterCheckBalance = summry.Rows[0][2].ToString();
                }
            }catch { }
            //--------------BAR
            string p = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            // A CODE39 image with the code printed beneath is produced only when the generated
            // code has 12 characters. Any failure is swallowed. p is still written to every Print
            // record whether or not an image was saved during this call.
            try
            {
                bar = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                if (bar.Length == 12)
                {
                    if (File.Exists("BarCode.png")) File.Delete("BarCode.png");
                    BarcodeLib.Barcode b = new BarcodeLib.Barcode();
                    b.EncodedType = BarcodeLib.TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Black;
                    b.IncludeLabel = true;
                    b.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = bar;
                    b.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    Image img = b.Encode(BarcodeLib.TYPE.CODE39, bar);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }
            DataAccessLayer1 con = new DataAccessLayer1();
            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            // The amount in words is Arabic unless chkEnglish is checked. If txtGenTotal is not a
            // valid decimal, spotting stays empty.
            try
            {
                ToWord ToWord = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currencies[0]);
                if (!chkEnglish.Checked) spotting = ToWord.ConvertToArabic();
                else spotting = ToWord.ConvertToEnglish();
            }
            catch { }

            g.add_owner_to_rep();

            // When opening fails, Access is quit without saving and print returns before the Print
            // table is touched.
            try { con.open(); } catch { ap.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone); ap = null; return; }
            // The table is emptied first so the report shows only this voucher's lines.
            con.ExecuteCommand("DELETE FROM Print");
            // q turns null into an empty string and doubles single quotes, so it's becomes it''s
            // and the text stays inside its quoted literal.
            Func<string, string> q = v => v == null ? "" : v.Replace("'", "''");
            // One record is written per grid row, and the grid's last row is skipped.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                // The product lookup uses cell 1 of the grid row.
                dt = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                // When no name is found for a line, prdEname is empty.
                prdEname = "";
                if (dt.Rows.Count > 0)
                    prdEname = dt.Rows[0][0].ToString();

                // Values must stay in the same order as the column list. Grid cells 0–17 go to
                // F1–F18 and customer name and contact data to F19–F22. The amount in words goes to
                // F29, grid cells 18 and 19 to F39 and F40, the barcode image path to PIc2 and the
                // journal entry number to f80. Each grid row needs at least 20 cells with non-null
                // values, since Value.ToString() is called on each.
                con.ExecuteCommand(@"INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,
                                  F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33,F34,F35,F36,F37,F38,F39,F40,F41,F42,F43,F44,
                                  PIc2,F45,F46,F47,f80)VALUES('" + q(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[16].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[17].Value.ToString()) + "','" +

                                                q(txtAccName.Text) + "','" +
                                                q(accTel) + "','" +
                                                q(accTaxNo) + "','" +
                                                q(accAdress) + "','" +

                                                q(txtEntNo.Text) + "','" +
                                                q(dtpDate.Text) + "','" +
                                                q(txtSubTotal.Text) + "','" +
                                                q(lblTaxAmount.Text) + "','" +
                                                q(lblDescountTotal.Text) + "','" +
                                                q(txtGenTotal.Text) + "','" +
                                                q(spotting) + "','" +
                                                q(cmbPayWay.Text) + "','" +
                                                q(lblLastBalance.Text) + "','" +
                                                q(lblNewBalance.Text) + "','" +
                                                q(txtVoucherInfo.Text) + "','" +
                                                q(txtBook.Text) + "','" +
                                                q(txtRemarks.Text) + "','" +
                                                q(txtrptFooter.Text) + "','" +
                                                q(lblQtyCount.Text) + "','" +
                                                q(txtSno.Text) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "','" +
                                                q(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "','" +
                                                q(checkBalance) + "','" +
                                                q(afterCheckBalance) + "','" +
                                                q(cashPay) + "','" +
                                                q(CashRet) + "','" +
                                                q(p) + "','" +
                                                q(prdEname) + "','" +
                                                q(accRemarks) + "','" +
                                                q(accRemarks1) + "','" +
                                                q(entjNo) + "')");

                // Progress advances after each insert, so the counter reads 1 after the first
                // record.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            // The connection is closed before Access opens the report database.
            con.close();
            // In print mode, the report is opened hidden, printed and Access is shut down.
            // Otherwise the preview is shown maximized and the Access instance is left running for
            // the user.
            if (PrintMode == "print")
            {
                ap.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false);
                ap.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                ap.Visible = false;
                try
                {
                    if (printGroup == false)
                    {
                        // The copy count comes from frmSelectPrenter for a single voucher and from
                        // frmPrintAll when printGroup is true. A count of 0 prints nothing. A
                        // non-numeric count throws into the catch and skips the remaining
                        // printing.
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            ap.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        // The expense list is printed only when the debit total is above zero. The
                        // debit and credit totals are written into cells 1 and 2 of the last row
                        // of dataGridView1 before printing. DateTitle is reset afterwards so it
                        // does not carry into other PrintDGV prints.
                        if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                            PrintDGV.DateTitle = dtpDate.Text;
                            PrintDGV.DirectPrint(dataGridView1, "قائمة المصاريف الاضافية لفاتورة مبيع رقم " + txtEntNo.Text + "\n" + txtBook.Text + "\n رقم قيد اليومية " + entjNo, this.Name, Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text));
                            PrintDGV.DateTitle = "";
                        }
                    }
                    if (printGroup == true)
                    {
                        for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                            ap.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                            PrintDGV.DateTitle = dtpDate.Text;
                            PrintDGV.DirectPrint(dataGridView1, "قائمة المصاريف الاضافية لفاتورة مبيع رقم " + txtEntNo.Text + "\n" + txtBook.Text + "\n رقم قيد اليومية " + entjNo, this.Name, Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text));
                            PrintDGV.DateTitle = "";
                        }
                    }
                }
                catch { }
                // Closing and quitting follow the catch, so Access is shut down even when printing
                // inside the try fails.
                ap.CloseCurrentDatabase();
                ap.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                ap = null;
            }
            else
            {
                // In preview mode, Access is made visible and the report window maximized. ap is
                // not quit here, so Access stays open for the user to view or print.
                ap.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false);
                ap.Visible = true;
                ap.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                ap.DoCmd.Maximize();
            }
        }
    }
}
