/*
 * Event handlers for a stock-transfer voucher form: choosing a book, reloading, duplicating the
 * shown voucher, and editing the DGV_voucher grid. The book picker fills the book number, name and
 * start number, then dt is reloaded with that book's voucher numbers and drives the navigation
 * buttons. Most grid editing paths run only while the shared edit flag is 1 and skip the grid's
 * last row, which the painter draws as a totals row from amt1 to amt4. UnitIndex and UnitRdb are
 * fields shared between unit cycling and quantity recalculation. Point_DT supplies the
 * decimal-place fragments that Decimal_Point uses.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using ALTENIX.BL;
using ALTENIX.PL.Voucher;
using FastReport;
using System.Management;
using Microsoft.VisualBasic;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer : Form
    {
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmSTransferBook f = new frmSTransferBook();
            // The current book number is saved to application settings before the book dialog
            // opens.
            Properties.Settings.Default.STransfer = txtBookNo.Text;
            Properties.Settings.Default.Save();
            f.ShowDialog();
            // A select value of 1 means a book was chosen; otherwise the current book stays, but
            // the dt check further down still runs.
            if (f.select == 1)
            {
                try
                {
                    // If the book password check fails, the handler returns before any field,
                    // button or dt changes.
                    if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StockTrans"))
                    { return; }
                    // In the picker's current row, cell 0 is the book number, cell 1 its name and
                    // cell 2 its start number; the label is prefix + number + " - " + name.
                    txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text =txtBook.Text + " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;
                    // dt is reloaded here, and its row count sets the navigation position below.
                    dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    // Any exception in the block above lands here, for example no current row in
                    // the picker or a book number that is not an integer. A message is shown, the
                    // picker is reopened and the action buttons are disabled; the picker's select
                    // value after this second showing is what the next block tests.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    f.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;
                }
            }
            try
            {
                if (f.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // position is the zero-based index of the last voucher. With 5 rows it is 4
                    // and the box shows "5"; with no rows it is -1, and the "0" is shown as "1".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    // Because position is the last row, 5 vouchers give "5" < 5, which is false,
                    // so Next and Last stay disabled; Back and First are enabled only when the
                    // book holds at least two vouchers.
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
            }
            catch { }

            // This runs whether or not a book was picked, using whatever dt holds at this point.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }

            else
            {
                // With no vouchers in the book, the action buttons are disabled and every header
                // field is blanked so no earlier voucher's data stays on screen.
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                txtRemarks.Text = "";
                txtAccID.Text = "";
                txtAccName.Text = "";
                txtAccID1.Text = "";
                txtAccName1.Text = "";
                btnStorExport.Text = "";
                btnStorImport.Text = "";
                btnRakImport.Text = "";
                btnRakExport.Text = "";
                // Two blank rows are added. The painter draws the grid's last row as the totals
                // row, and the editing handlers skip it.
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                DGV_voucher.DataSource = dt1;
                lblPost.BackColor = Color.Yellow;
                lblPost.Text = "غير مرحل";
                txtEntNo.Text = "";

            }
        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            // Point_DT is re-read first because Decimal_Point takes its decimal-place fragments
            // from columns 18 and 19 of its first row.
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false; btnfirstest.Enabled = false;
            set_optons();
            // load() runs only when not editing; in edit mode only read_col_option is called, so
            // the grid contents are not reloaded.
            if (edit == 0)
                load();
            else
                read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // Returns early when this check returns true.
            if (gen.UserCmdMsg("20", 2))
                return;
            set_optons();
            // Column 4 of the user's row in this result, parsed as a boolean, marks read-only
            // users; they are stopped before anything is written.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            // Only a confirmed answer (select == 1) goes on to create the copy.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // Outside the simplified edition the user must pick a target book. A failed
                // password check returns, and so does cancelling (select 0). An exception while
                // reading the picker is swallowed, and the copy then goes into the current book.
                if (!gen.IsSimpyfiedEddition())
                {
                    frmSTransferBook f = new frmSTransferBook();
                    f.ShowDialog();
                    try
                    {
                        if (f.select == 1)
                        {
                            if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "StockTrans"))
                            { return; }
                            txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text =txtBook.Text + " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            read_option();
                            read_col_option();
                        }
                    }
                    catch { }
                    if (f.select == 0) return;
                }
                // edit is set to 1 before write(), so the rows on screen become the new voucher's
                // lines.
                edit = 1;
                // When column 12 of the owner row is true, the copy gets today's date; otherwise
                // it keeps the shown voucher's date.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = System.DateTime.Now;
                write();
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                txtLastIntID.Text = acc.get_last_STransfer_ID().Rows[0][0].ToString();
                // If the number query returns anything other than 1, that value becomes the
                // voucher number; a result of 1 means the book's start number is used. For
                // example, 57 gives 57, while 1 with a start number of 1000 gives 1000.
                if (Convert.ToInt32(acc.get_STransfer_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtEntNo.Text = acc.get_STransfer_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else txtEntNo.Text = txtStartNo.Text;
                // When documents are numbered from one, the number just chosen is replaced by the
                // serial derived from the new internal ID.
                if(Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                // The document code is doc name + book + "/" + number; for example, name "ST",
                // book 3 and number 57 give "ST3/57".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                // The header record is written now, with status "no", using the number, book and
                // internal ID worked out above.
                acc.add_STransfer_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);

                enable_btn();
                call_balance();
                try
                {
                    // The position becomes the book's voucher count, which now includes the new
                    // one, so the copy is shown as last; if the query fails, "1" is used.
                    txtPosition.Text = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();

                }
                catch
                {
                    txtPosition.Text = "1";
                }
                // Navigation is locked while the new voucher is in edit mode.
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                if (tabControl2.Visible)
                {
                    // The attachments navigator is pointed at the new document code only when the
                    // attachments tab is visible.
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // col stays 0 when there is no current cell, so that case takes the column-0 branch.
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            // In edit mode, clicking column 0 (the row-number column) switches to full-row
            // selection, which CellMouseClick requires before it shows contextMenuStrip1; any
            // other column restores row-header selection.
            if (col == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Returns on an empty grid because CurrentCell is read on the next line.
            if (DGV_voucher.RowCount == 0) return;
            int row = DGV_voucher.CurrentCell.RowIndex;
            // Header double-clicks (row -1) are left to the column-header handler.
            if (e.RowIndex != -1)
            {
                // Each column's dialog opens only in edit mode and never on the last (totals) row.
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // A non-empty product code is passed to the product search through the
                        // PrdID setting.
                        if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                            Properties.Settings.Default.PrdID = DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // The pending edit is committed first, so the values written next go
                            // into a cell that is not being edited.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // An empty quantity defaults to "1". FNgetPrdUnits then gets unit
                            // index 1, target columns 3 to 6 and a final argument of 1, the same
                            // value CellEndEdit passes when column 4 is edited.
                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[row].Cells[4].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher, 0);
                            // Focus moves to the quantity column, column 4.
                            DGV_voucher.CurrentCell = DGV_voucher[4, row];
                        }
                    }
                    catch
                    {
                    }
                }
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // Double-clicking the unit column cycles units. FNgetUnitIndex reads the
                    // current index and UnitRdb from the unit text and product code.
                    str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    // With UnitRdb 1 the index never changes. With 2 or 4 it goes 1 to 2 to 1.
                    // With 3 or 5 it goes 1 to 2 to 3 to 1. Any other value keeps increasing
                    // without wrapping.
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
                    str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[4].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);

                    // Columns 4 to 6 are reformatted with the decimal places held in Point_DT
                    // column 19.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // The price picker needs a product code in column 1, because that code is passed
                // to it.
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    // call_balance runs even when the price dialog is cancelled.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);

                }
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSelectDate f = new frmSelectDate();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[10].Value = f.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                if (e.ColumnIndex == 11 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // The serial is taken from the third cell of the search form's selected row.
                    frmSearchPrdSerial f = new frmSearchPrdSerial();
                    f.ShowDialog();
                    if (f.select)
                    {
                        DGV_voucher.CurrentRow.Cells[11].Value = f.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }

            }
        }
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Outside edit mode, nothing is renumbered or recalculated.
            if (edit == 0) return;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            // Editing column 4, 5 or 6 maps to 1, 2 or 3 as FNgetPrdUnits' last argument, so the
            // other unit columns are recomputed from the one just edited.
            if (edit == 1 && col == 4 || edit == 1 && col == 5 || edit == 1 && col == 6)
            {
                int text = 0;
                if (col == 4) text = 1;
                if (col == 5) text = 2;
                if (col == 6) text = 3;
                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // Non-numeric input is cleared before recalculation, so FNgetPrdUnits then
                // receives an empty string, not the text that was typed.
                chk_numiric(col);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[col].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, text);
            }
            // Rows are renumbered and totals recalculated after every edit in edit mode.
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                // Here column 7 uses Point_DT column 19, while CellLeave formats it with column
                // 18.
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
                Decimal_Point(7, 19);
            }

        }
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;

            // Highlights the entered column's header and cell in edit mode; column 0 is excluded.
            // CellLeave removes these styles.
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn selectedCol = DGV_voucher.Columns[col];
                selectedCol.HeaderCell.Style.BackColor = Color.Orange;
                selectedCol.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;


            }
        }
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The tooltip mirrors the cell value; a null value throws and is swallowed,
                // leaving the tooltip unchanged.
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            // Focus goes back to the grid so the editing control is closed before the edit is
            // committed.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();

            }
            DGV_voucher.EndEdit();
            try
            {
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                // Header and cell colours from CellEnter are reset here, except for column 0,
                // which CellEnter never highlights.
                if (col != 0)
                {
                    DataGridViewColumn selectedCol = DGV_voucher.Columns[col];
                    selectedCol.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    selectedCol.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                // Column 7 is formatted with Point_DT column 18, and columns 4 to 6 with column
                // 19.
                if (edit == 1)
                {
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    Decimal_Point(7, 18);
                }
            }
            catch
            {
            }
            // Every cell with its own style has it set to null, so all per-cell styling is removed
            // on each cell leave, not only the current cell's.
            for (int i = 0; i < DGV_voucher.RowCount; i++)
            {
                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                {
                    if (DGV_voucher.Rows[i].Cells[j].HasStyle)
                    {
                        DGV_voucher.Rows[i].Cells[j].Style = null;
                    }
                }
            }
            // The product code is looked up in PrdCard with single quotes doubled for the filter
            // expression, so code A'1 becomes 'A''1'. If nothing matches, the code, name and unit
            // cells are cleared; an empty code is cleared the same way unless a product has an
            // empty code.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }
            // Columns 4 to 8 are checked after every cell leave, not only when they were edited.
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);
            if (edit == 1 && e.ColumnIndex == 1)
            {

                // After leaving the product column, an empty price is filled from the product's
                // first-unit price list. Combo index 0 means no default; index n takes column n-1,
                // so index 2 reads column 1.
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty
                    && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty
                    && cmbDefultPrice.SelectedIndex != 0
                    )
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][(cmbDefultPrice.SelectedIndex - 1)].ToString();
                }
            }
            call_balance();
        }
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal num;
            // Only the current row is checked. decimal.TryParse(string) accepts thousands
            // separators, so values already formatted as "1,234.50" are kept, while "12a" is
            // cleared.
            bool isNum = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out num);
            if (!isNum)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// cell is a grid column and col is a column of Point_DT's first row. Its text is appended
        /// after "#,0." as a custom format fragment; for example, "00" gives "{0:#,0.00}", so
        /// 1234.5 becomes "1,234.50". Non-numeric cells are left unchanged.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal num;
            bool isNum = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out num);
            if (isNum)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            // contextMenuStrip1 shows only in edit mode on column 0 while full-row selection is
            // on, which CellClick sets.
            if (e.Button == MouseButtons.Right && edit == 1 &&
                  col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            // Any other column shows contextMenuStrip2 whenever the grid has rows, whether or not
            // edit mode is on.
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        /// <summary>
        /// Custom painting for three kinds of cell, each marked Handled. Headers get a background
        /// image; the selected column in edit mode gets a different image and blue text. Column 0
        /// shows the row's value as a centred number. The last row is drawn as totals: amt1, amt2,
        /// amt3 and amt4 in columns 4, 5, 6 and 8, and a label in column 1. In the last row, column
        /// 0 is painted by the row-number loop and then painted over by the totals loop, so it ends
        /// up without text. Any exception, such as a null CurrentCell, is swallowed before Handled
        /// is set, so default painting is used.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush sb = new SolidBrush(Color.Black);
                int selectedColumn = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                int X = e.CellBounds.X;
                int Y = e.CellBounds.Y;
                X = e.CellBounds.X;
                int W = e.CellBounds.Width;
                int H = e.CellBounds.Height;
                // Header and totals text is offset 5 pixels down; row numbers use the plain cell
                // bounds.
                RectangleF rect = new RectangleF(X, Y + 5, W, H);
                Pen pen = new Pen(DGV_voucher.GridColor, 1);
                for (int a = 0; a < DGV_voucher.ColumnCount; a++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == a)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (a == selectedColumn && edit == 1)
                            sb = new SolidBrush(Color.Blue);
                        else
                            sb = new SolidBrush(Color.Black);
                        if (a == selectedColumn && edit == 1)
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[a].HeaderText, font, sb, rect, sf);
                        e.Graphics.DrawRectangle(pen, X, Y, W, H);
                        e.Handled = true;
                        sb.Dispose();
                    }

                }
                for (int a = 0; a < DGV_voucher.RowCount; a++)
                {
                    if (e.RowIndex == a && e.ColumnIndex == 0)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush fBrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[a].Cells[0].Value.ToString(), font, fBrush, e.CellBounds, sf);
                        e.Handled = true;
                        fBrush.Dispose();
                    }
                }
                for (int a = 0; a < DGV_voucher.ColumnCount; a++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == a)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush fBrush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (a == 4) e.Graphics.DrawString(amt1, font, fBrush, rect, sf);
                        if (a == 5) e.Graphics.DrawString(amt2, font, fBrush, rect, sf);
                        if (a == 6) e.Graphics.DrawString(amt3, font, fBrush, rect, sf);
                        if (a == 8) e.Graphics.DrawString(amt4, font, fBrush, rect, sf);
                        if (a == 1) e.Graphics.DrawString("مجـــاميــع", font, fBrush, rect, sf);
                        e.Graphics.DrawRectangle(pen, X, Y, W, H);
                        e.Handled = true;
                        fBrush.Dispose();
                    }
                }
            }
            catch
            {
            }
        }
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // Columns 4 to 7 open the search form in numeric mode, and read-only columns set
                // enable_replace to 1.
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch f = new frmColumnsSearch();
                switch (col)
                {
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        f.isNum = true;
                        break;
                }
                if (DGV_voucher.Columns[col].ReadOnly)
                    f.enable_replace = 1;
                f.lblColName.Text = DGV_voucher.Columns[col].Name;
                f.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) f.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                f.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                // Any open frmColumnsSearch is closed first, so only one instance stays open,
                // owned by this form but not modal.
                Form fOpen = Application.OpenForms["frmColumnsSearch"];
                if (fOpen != null)
                    fOpen.Close();
                f.Show(this);
            }
        }
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl input = e.Control as DataGridViewTextBoxEditingControl;
                // The grid reuses its editing TextBox across cells, so the handler is removed
                // before it is added; without this, each edit would attach it once more.
                input.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                input.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
            DataTable dt = new DataTable();
            // The suggestion list is rebuilt from the second field of every product row each time
            // an editor opens.
            dt = prd.search_get_prd("");
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow r in dt.Rows)
            {
                col.Add(r[1].ToString());
            }

            TextBox tb;
            // Only column 1 gets suggestions. Other columns switch autocomplete off because they
            // may receive the same reused TextBox still configured for column 1.
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteCustomSource = col;
                }
            }
            else

            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }
    }
}
