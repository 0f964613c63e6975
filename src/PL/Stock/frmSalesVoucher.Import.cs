/*
 * Event handlers for part of a sales voucher form, working on two grids: DGV_voucher, bound to
 * dt1, and dataGridView1, bound to dt2, whose last row is drawn as a totals row. The shared edit
 * field gates most actions: 0 blocks the grid's keyboard handling, and 1 is required for editing
 * navigation but blocks printing and export. Account cells and text boxes are resolved through
 * rec.Search_acc_name, falling back to the shared account search dialog when there is no single
 * match. Grid contents can also be filled from a quotation or from Excel through import forms, and
 * the handlers then call row_num, auto_size_col, resize_dgv, write and call_balance to refresh
 * numbering, sizing and totals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Threading;

using ALTENIX.BL;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Maps keys on dataGridView1 to the form's buttons, fills account cells on Return in
        /// column 3, and moves to the next visible cell. It appends a row to dt2 when navigation
        /// reaches the grid's last row.
        /// </summary>
        private void dataGridView1_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
        {
            // In view mode (edit == 0) no shortcut works, not even the button keys below.
            if (edit == 0) { return; }
            int c, d, g;
            try
            {
                // c and d both hold the current row index and g holds the column index. They fall
                // back to 0 when there is no current cell, so later checks on g use column 0.
                c = dataGridView1.CurrentCell.RowIndex;
                d = dataGridView1.CurrentCell.RowIndex;
                g = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { c = 0; d = 0; g = 0; }
            // F12 reuses the double-click handler for the current cell. Unlike the lines above,
            // this line reads CurrentCell without a guard.
            if (e.KeyCode == Keys.F12) { dataGridView1_CellDoubleClick_1(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index)); }
            if (e.KeyCode == Keys.F4) { btnDelRow1.PerformClick(); }
            if (e.KeyCode == Keys.F5) { btnDuplicate1.PerformClick(); }
            if (e.KeyCode == Keys.F2) { btnCellCopy.PerformClick(); }
            if (e.KeyCode == Keys.Insert) { btnInertRow1.PerformClick(); }
            if (e.KeyCode == Keys.F3) { btnCloseBalanceTable.PerformClick(); }
            // KeyData is compared, so Ctrl+R and Ctrl+T match only with exactly the Control
            // modifier.
            if (e.KeyData == (Keys.R | Keys.Control)) btnReturnAmount.PerformClick();
            if (e.KeyData == (Keys.T | Keys.Control)) btnInsertTax.PerformClick();
            if (e.KeyCode == Keys.Return) dataGridView1.EndEdit();
            // Return in a filled column 1 moves to column 2 of the same row.
            if (e.KeyCode == Keys.Return && g == 1 && edit == 1
                && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                dataGridView1.CurrentCell = dataGridView1[2, d];
            }
            // Return in a filled column 3 resolves the typed text as an account. A single match
            // fills the cells directly; otherwise the search dialog opens with the text as its
            // filter.
            if (e.KeyCode == Keys.Return && g == 3 && edit == 1
                && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                // The search runs again for each cell it fills, so the text in column 3 must not
                // change between calls. Column 4 is written first because column 3 is then
                // replaced by the first field of the match.
                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[4].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[3].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    // Column 9 receives the account's first tax record value only when
                    // get_Acc_Tax_no returns at least one row; otherwise its old value stays.
                    if (gen.get_Acc_Tax_no(dataGridView1.Rows[d].Cells[3].Value.ToString()).Rows.Count > 0)
                        dataGridView1.Rows[d].Cells[9].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[d].Cells[3].Value.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // mode is set to 1 before the dialog opens, and select == 1 afterwards
                        // means the user chose a row. The chosen row's columns 0 and 1 then go to
                        // columns 3 and 4.
                        PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                        PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dataGridView1.Rows[d].Cells[3].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[d].Cells[4].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (gen.get_Acc_Tax_no(dataGridView1.Rows[d].Cells[3].Value.ToString()).Rows.Count > 0)
                                dataGridView1.Rows[d].Cells[9].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[d].Cells[3].Value.ToString()).Rows[0][0].ToString();
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }
            // Runs only for a bare Return (KeyData, no modifiers) and when the current row is not
            // the grid's last row. It moves to the next visible column, or to column 1 of the next
            // row after the last column.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int a = dataGridView1.ColumnCount;
                int b = dataGridView1.CurrentCell.ColumnIndex;
                int f = dataGridView1.CurrentCell.RowIndex;
                int F = dataGridView1.CurrentCell.RowIndex;
                if (b < a - 1)
                {
                    // Walks past hidden columns to the right. Example: b = 2 with column 3 hidden
                    // and column 4 visible gives b = 3 inside the loop, and b = 4 after the
                    // increment below.
                    for (int ColIndex = b; ColIndex < dataGridView1.ColumnCount - 1; ColIndex++)
                        if (!dataGridView1.Columns[b + 1].Visible)
                        {
                            b++;
                        }
                    b = b + 1;
                }
                else
                {
                    // From the last column the move wraps to column 1 of the next row; column 0
                    // holds row numbers.
                    b = 1;
                    f = f + 1;
                }
                // When the target row is the grid's last row, a blank row is added to dt2 and the
                // grid is rebound, so the last row keeps its role as the totals row.
                if (f == dataGridView1.RowCount - 1)
                {
                    dt2.Rows.Add();
                    dataGridView1.DataSource = dt2;
                    row_num(dataGridView1);
                }
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[b, f];
                }
                catch
                {
                    // If the target cell cannot be selected, the handler moves to column 1 of the
                    // next row. It first adds a row when the starting row was second to last.
                    if (F == dataGridView1.RowCount - 2)
                    {
                        dt2.Rows.Add();
                        dataGridView1.DataSource = dt2;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, f + 1];
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// Owner-draws three kinds of cells in dataGridView1: column headers, the row-number cells
        /// in column 0, and every cell of the last row, which shows the totals. Any exception, such
        /// as a missing current cell, leaves default painting to the grid.
        /// </summary>
        private void dataGridView1_CellPainting_1(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush ColumnForeColor = new SolidBrush(Color.Black);
                int CurentColumn = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                int X;
                int y = e.CellBounds.Y;
                X = e.CellBounds.X;
                int Width = e.CellBounds.Width;
                int Height = e.CellBounds.Height;
                // The text rectangle is shifted down by 5 pixels from the cell bounds so the text
                // sits lower in the cell; the border below uses the real bounds.
                RectangleF CellBounds = new RectangleF(X, y + 5, Width, Height);
                Pen objpen = new Pen(dataGridView1.GridColor, 1);
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font HeadFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        // The header of the current column is highlighted, with blue text and a
                        // separate image, only while editing.
                        if (i == CurentColumn && edit == 1) ColumnForeColor = new SolidBrush(Color.Blue);
                        else ColumnForeColor = new SolidBrush(Color.Black);
                        if (i == CurentColumn && edit == 1) e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, HeadFont, ColumnForeColor, CellBounds, strFormat);
                        e.Graphics.DrawRectangle(objpen, X, y, Width, Height);
                        e.Handled = true; ColumnForeColor.Dispose();
                    }
                }

                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font HeadFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush ColumnForeColor1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        // Row-number cells show column 0's own value; a null value throws and ends
                        // painting for that cell through the catch.
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), HeadFont, ColumnForeColor1, e.CellBounds, strFormat);
                        e.Handled = true; ColumnForeColor1.Dispose();
                    }
                }
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    // The last row draws txtDebitTotal1 in column 1, txtCreditTotal1 in column 2
                    // and a fixed caption in column 5, instead of the row's own values.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font HeadFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush ColumnForeColor1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 1) e.Graphics.DrawString(txtDebitTotal1.Text, HeadFont, ColumnForeColor1, CellBounds, strFormat);
                        if (i == 2) e.Graphics.DrawString(txtCreditTotal1.Text, HeadFont, ColumnForeColor1, CellBounds, strFormat);
                        if (i == 5) e.Graphics.DrawString("مجـــاميــع", HeadFont, ColumnForeColor1, CellBounds, strFormat);
                        e.Graphics.DrawRectangle(objpen, X, y, Width, Height);
                        e.Handled = true; ColumnForeColor1.Dispose();
                    }
                }
            }
            catch { }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only tabs 1 and 4 resize dataGridView1's columns when they are selected.
            if (tabControl1.SelectedIndex == 4 || tabControl1.SelectedIndex == 1) auto_size_col(dataGridView1, 0);
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            // The current tax account ID is written to the AccID application setting before the
            // shared search dialog opens.
            if (txtTaxID.Text != string.Empty) Properties.Settings.Default.AccID = txtTaxID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // After an account is chosen, set_optons runs so that settings depending on the
                // tax account are applied again.
                set_optons();
            }
        }

        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            // An ID with no matching account clears both ID and name. An empty ID also clears the
            // tax amount, and set_optons runs in every case.
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            { txtTaxID.Clear(); txtTaxName.Clear(); }
            if (txtTaxID.Text == string.Empty) { txtTaxName.Clear(); txtTax.Clear(); }
            set_optons();
        }

        /// <summary>
        /// Printing is refused for a frozen voucher, and also for a voucher with the second checked
        /// status when admin option column 2 is false. It also stops on an empty grid or while
        /// editing. Printing then goes either to the grid printer or to the report engine, chosen
        /// by getFastReportRpt.
        /// </summary>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (dataGridView1.Rows.Count == 0) return;
            if (edit == 1) { return; }
            PrintMode = "print";
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // The totals text is copied into the last row's cells 1 and 2 so that the grid
                // printer, which prints cell values, includes the totals drawn by CellPainting.
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;

                BL.PrintDGV.DateTitle = dtpDate.Text;
                BL.PrintDGV.Print_DataGridView(dataGridView1, "قائمة المصاريف الاضافية لفاتورة مبيع رقم " + txtEntNo.Text + "\n" + txtBook.Text, this.Name);
                // DateTitle is a static value shared by every caller, so it is reset after
                // printing to keep the date off later prints.
                BL.PrintDGV.DateTitle = "";
            }
            else
            {
                try
                {
                    // printGroup is cleared before the printer dialog. printExtraFinance runs only
                    // when a printer is chosen, and any exception during it shows the report-file
                    // error.
                    printGroup = false;
                    ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.ShowDialog();
                    if (ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.select == 1)
                        printExtraFinance();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        private void btnExportToExel1_Click(object sender, EventArgs e)
        {
            // Export is blocked while editing; otherwise the export form gets the grid itself and
            // the form title.
            if (edit == 1) { return; }
            Cursor.Current = Cursors.WaitCursor;
            new frmExportToExel() { dgv = dataGridView1, titl = this.Text }.ShowDialog();
        }

        private void txtTax_Leave(object sender, EventArgs e)
        {
            // chk_numiric validates the tax amount box when focus leaves it.
            chk_numiric(txtTax);
        }

        /// <summary>
        /// The right-click menu depends on the tab: tab 0 checks DGV_voucher and tab 4 checks
        /// dataGridView1, using that grid's current column. contextMenuStrip1 needs edit mode,
        /// column 0 and full-row selection; contextMenuStrip2 needs any other column and at least
        /// one row.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                int a = 0;
                // Without a current cell, a stays 0, so only the first menu can appear.
                try { a = DGV_voucher.CurrentCell.ColumnIndex; } catch { }
                if (e.Button == MouseButtons.Right && edit == 1 && (a == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)) { contextMenuStrip1.Show(Control.MousePosition); }
                if (DGV_voucher.Rows.Count == 0) return;
                if (e.Button == MouseButtons.Right && (a != 0)) { contextMenuStrip2.Show(Control.MousePosition); }
            }
            if (tabControl1.SelectedIndex == 4)
            {
                int a = 0;
                try { a = dataGridView1.CurrentCell.ColumnIndex; } catch { }
                if (e.Button == MouseButtons.Right && edit == 1 && (a == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)) { contextMenuStrip1.Show(Control.MousePosition); }
                if (dataGridView1.Rows.Count == 0) return;
                if (e.Button == MouseButtons.Right && (a != 0)) { contextMenuStrip2.Show(Control.MousePosition); }
            }
        }

        /// <summary>
        /// Copies the current cell's text in dataGridView1 into the same column of a row whose
        /// 1-based number the user types. Example: typing 3 writes into Rows[2] and selects that
        /// cell.
        /// </summary>
        private void btnCellCopy_Click(object sender, EventArgs e)
        {
            frmCopyCell c = new frmCopyCell();
            int d = 0;
            int g = 0;
            if (dataGridView1.Rows.Count == 0) return;
            string a = "";
            try { d = dataGridView1.CurrentCell.ColumnIndex; }
            catch { }
            a = dataGridView1.CurrentRow.Cells[d].FormattedValue.ToString();
            // Nothing is copied from an empty cell or from column 0, which holds the row numbers.
            if (a == string.Empty || d == 0) return;
            c.lblText.Text = "نسخ " + a + " الى السطر رقم";
            c.lblText.BackColor = SystemColors.ButtonFace;
            c.lblText.ForeColor = Color.Black;
            c.ShowDialog();
            if (c.select == 1 && c.txt.Text != string.Empty)
            {
                try
                {
                    dataGridView1.Focus();
                    // Text that is not a number, or a row number out of range, throws and is
                    // swallowed, leaving the grid unchanged.
                    g = Convert.ToInt32(c.txt.Text);
                    dataGridView1.Rows[g - 1].Cells[d].Value = a;
                    dataGridView1.CurrentCell = dataGridView1[d, g - 1];
                }
                catch { }
            }
        }

        private void btnFromQutation_Click(object sender, EventArgs e)
        {
            // UserCmdMsg("12", 2) returning true stops the import before any dialog opens.
            if (gen.UserCmdMsg("12", 2)) return;
            BL.Qutation q = new BL.Qutation();
            ALTENIX.PL.frmSearchQutaionSalesOrder f = new ALTENIX.PL.frmSearchQutaionSalesOrder();
            f.Text = "جلب من عروض الأسعار";
            f.IsQoutation = true;
            DataTable dtMainQper = new DataTable();
            DataTable dt = new DataTable();
            f.ShowDialog();
            if (!(f.select == 1)) return;
            Cursor.Current = Cursors.WaitCursor;
            // The voucher is reset through the New button before the quotation's header and lines
            // are loaded, so the load replaces the current voucher.
            btnNew.PerformClick();
            // The quotation is looked up by cell 5 of the row chosen in the search form; only the
            // first header row is read.
            dtMainQper = q.search_Qutation_no_byID(f.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
            txtAccID.Text = dtMainQper.Rows[0][8].ToString();
            txtAccName.Text = dtMainQper.Rows[0][9].ToString();
            btnStor.Text = dtMainQper.Rows[0][12].ToString();
            Item_orgin = dtMainQper.Rows[0][13].ToString();
            // An empty origin value falls back to "1".
            if (Item_orgin == string.Empty) Item_orgin = "1";
            btnOrgin.Text = dtMainQper.Rows[0][17].ToString();
            try
            {
                // Rows and columns are cleared under a catch because clearing can throw, for
                // example while the grid has a data source.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            dt = q.Qotation_deteles_import_salesVoucher(f.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
            // dt1 still holds the table from before this import; when it has no rows, two blank
            // rows are added to the imported table.
            if (dt1.Rows.Count == 0)
            {
                dt.Rows.Add(); dt.Rows.Add();

                row_num(DGV_voucher);
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Column 15 of every imported line, blank rows included, takes header field 3 of
                // the quotation.
                dt.Rows[i][15] = dtMainQper.Rows[0][3].ToString();
            }
            // One blank row is always appended at the end, so the grid ends with an empty row for
            // new entries.
            dt.Rows.Add();
            dt1 = dt;
            DGV_voucher.DataSource = dt1; 
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
            write();

            //Unreserved Qutation Goods
            q.setQutationIsExecuted(f.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString());
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء حجز البضاعة الواردة في المستند  " + f.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1) q.UnRevGoodQutation(f.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString());
        }

        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword c = new frmBookPassword();
            // Needs a book number; the password form is opened in set mode for the "Sales" voucher
            // type.
            if (txtBookNo.Text == string.Empty) return;
            c.SetPassord = true;
            c.BookNo = txtBookNo.Text;
            c.Voucher = "Sales";
            c.ShowDialog();
        }

        private void btnRptPrinter_Click(object sender, EventArgs e)
        {
            PL.Rpt.frmPosSelectPrinter c = new PL.Rpt.frmPosSelectPrinter();
            c.ShowDialog();
            // Only a confirmed choice replaces the printer name shown in lblRptPrinter.
            if (c.select == 1) lblRptPrinter.Text = c.cboLocalPrinters.Text;
        }

        private void btnSelectReport1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ALTENIX.PL.frmPrintDialog c = new ALTENIX.PL.frmPrintDialog();
            c.ShowDialog();
            try
            {
                // The chosen report name goes on the button and set_optons reapplies options. A
                // missing list selection throws, and the catch leaves the old name.
                if (c.select == 1)
                {
                    btnSelectReport1.Text = c.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

        private void frmSalesVoucher_Load(object sender, EventArgs e)
        {
            // Without currency permission, the currency name, selector and rate controls are
            // hidden.
            if (!Spec.CRNPermission())
            {
                lblCrnName.Visible = false;
                btnCrn.Visible = false;
                lblEqu.Visible = false;
                txtCrnEq.Visible = false;
            }
            // When Einvoice.EnableDelete returns true, the delete, sort and posting buttons are
            // hidden.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }
            DataTable dtb = new DataTable();

            dtb = str.get_storSetting();
            // Store setting columns 10 and 11 choose the caption of the average-cost option:
            // either flag set gives one caption, both clear give the other.
            if (Convert.ToBoolean(dtb.Rows[0][11]) || Convert.ToBoolean(dtb.Rows[0][10])) rdbAvg.Text = "المتوسط المرجًح المتحرك";
            if (!Convert.ToBoolean(dtb.Rows[0][11]) && !Convert.ToBoolean(dtb.Rows[0][10])) rdbAvg.Text = "متوسط سعــر الشــراء";
            //=========== Lock Method In stor setting
            if (Convert.ToBoolean(dtb.Rows[0][26]))
            {

                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
                rdbLIFO.Enabled = false;
                rdbFIFO.Enabled = false;
            }

        }

        /// <summary>
        /// Opens the Excel import form with a grid shaped like dt1, then replaces dt1 with the
        /// imported table on confirm. Any exception shows an import failure message and leaves dt1
        /// as it was before the assignment.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dtb = new System.Data.DataTable();
            dtb.Columns.Clear();
            // dtb gets the same number of columns as dt1, with default names, and dt1's rows are
            // copied in by value so the import form starts with the same column layout.
            for (int i = 0; i < dt1.Columns.Count; i++) { dtb.Columns.Add(); }
            foreach (System.Data.DataRow row in dt1.Rows)
            {
                dtb.Rows.Add(row.ItemArray);
            }
            try
            {
                ALTENIX.PL.frmImportFromExel newfrm = new ALTENIX.PL.frmImportFromExel();
                newfrm.dataGridView1.DataSource = dtb;
                newfrm.colCount = dt1.Columns.Count;
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    // Header texts of DGV_voucher are passed as column captions; col must have
                    // room for every column of the grid.
                    newfrm.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                ///========Empty Importing Table to recive a new Values

                for (int i = newfrm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    newfrm.dataGridView1.Rows.RemoveAt(i);
                }
                // num is filled at indexes 0 and 2 to 7, where 0, 2 and 3 take the quantity column
                // indexes, 4 the price, 5 the row discount, and 6 and 7 the fixed values 21 and
                // 22.
                newfrm.num[0] = Qty1;
                newfrm.num[2] = Qty2;
                newfrm.num[3] = Qty3;
                newfrm.num[4] = Price1;
                newfrm.num[5] = RowDescount1;
                newfrm.num[6] = 21;
                newfrm.num[7] = 22;
                newfrm.AccID = 0;
                newfrm.prdID =1;
                newfrm.Cost = 0;
                newfrm.Prj = 0;
                newfrm.ShowDialog();
                if (newfrm.select == 1)
                {
                    dt1 = newfrm.dt;
                    // A blank row is added after the imported rows so the grid keeps an empty last
                    // row.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // Fully blank rows are removed, except the grid's last row. RemoveAt(i--)
                    // checks the same index again after removal. Example: with row 2 blank among
                    // rows 0 to 4, it is removed and the row that was 3 is checked next as row 2.
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool rowIsEmpty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {

                            object val = DGV_voucher.Rows[i].Cells[j].Value;
                            // A cell counts as filled when its value is non-null and its text is
                            // not empty; one filled cell keeps the row.
                            if (val != null && val.ToString().Length > 0)
                            {
                                rowIsEmpty = false;
                                break;
                            }

                        }
                        if (rowIsEmpty)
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
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            // Receives the same numeric column settings as the table import, but fills a single
            // chosen column of DGV_voucher instead of replacing the table.
            ALTENIX.PL.frmImportSpecColExcel newfrm = new ALTENIX.PL.frmImportSpecColExcel();
            newfrm.num[0] = Qty1;
            newfrm.num[2] = Qty2;
            newfrm.num[3] = Qty3;
            newfrm.num[4] = Price1;
            newfrm.num[5] = RowDescount1;
            newfrm.num[6] = 21;
            newfrm.num[7] = 22;
            newfrm.AccID = 0;
            newfrm.prdID = 1;
            newfrm.Cost = 0;
            newfrm.Prj = 0;
            // Column 0 is never offered as a target. Each entry reads "index-header", and at least
            // one visible column after column 0 must exist for SelectedIndex = 0 to succeed.
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible) newfrm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            newfrm.ListColTrg.SelectedIndex = 0;
            // The form receives references to the grid and to dt1 itself, so any changes it makes
            // are already in place when it closes.
            newfrm.dgv = DGV_voucher;
            newfrm.dt1 = dt1;
            newfrm.ShowDialog();
            if (newfrm.select)
            {
                // Numbering, sizing, write and balance are refreshed only when the form reports a
                // confirmed import.
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }

        private void btnSearchSaler_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            // Like the tax account picker, the current salesman ID is stored in the AccID setting
            // before the search dialog opens.
            if (txtSalerID.Text != string.Empty) Properties.Settings.Default.AccID = txtSalerID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtSalerID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtSalerName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtSalerID.Focus();
            }
        }

        private void txtSalerID_Leave(object sender, EventArgs e)
        {
            // A salesman ID with no matching account clears both the ID and the name. Unlike the
            // tax field, no options are reapplied.
            if (rec.Search_acc_name(txtSalerID.Text).Rows.Count == 0)
            { txtSalerID.Clear(); txtSalerName.Clear(); }
        }
       
    }
}
