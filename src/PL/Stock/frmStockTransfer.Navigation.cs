/*
 * Loads stock transfer vouchers from a chosen book, lets the user browse them, and switches the
 * form between read-only browsing and edit mode. load picks a book in one of three ways: through
 * the book dialog, from the first book returned for type "12", or as the fixed book "1" in the
 * simplified edition. It then reads the book's voucher list into dt. The navigation handlers share
 * position, a 0-based row index into dt, and txtPosition, its 1-based display. After moving, they
 * call get_last_pruch_no and then get_last_pruch_deteles to show that voucher. The row tools
 * change DGV_voucher and its bound table dt1, most only while edit == 1; btnNew and btnEdit enter
 * edit mode through enable_btn, and Disable_btn restores the read-only state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Linq;
using FastReport;
using System.Drawing.Imaging;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer : Form
    {
        /// <summary>
        /// Prepares the form for a book: it applies user rights, owner data and the price list,
        /// chooses the book, then loads the voucher list and sets the navigation buttons. It
        /// returns early with the edit buttons disabled when no book is chosen or the book has no
        /// vouchers. It closes the form when the book password check fails.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the user's row decides whether the checked box can be changed; btnEdit
            // uses the same column to allow editing of checked vouchers.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
            
            Point_DT=gen.get_owner();
            // Price names serve as both display text and value, so the selected value is the name
            // itself.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            
            WindowState = FormWindowState.Maximized;

            if (!gen.IsSimpyfiedEddition())
            {
                // The book dialog opens when the first type "12" book has an empty column 1. It
                // also opens when owner column 8 is "True" and the form opens for a new, not yet
                // loaded voucher (mode 0 with an empty txtDoc).
                if (book.get_books("12").Rows[0][1].ToString() == string.Empty || ((set1.get_owner().Rows[0][8].ToString() == "True") &&
                    mode == 0 && txtDoc.Text == string.Empty))
                {
                    frmSTransferBook.get_STransferBook.ShowDialog();
                    // A select value of 1 means a book row was picked; any exception while reading
                    // the current row, such as when there is no current row, falls into the catch
                    // and gives the same "create/choose a book" result as select 0.
                    if (frmSTransferBook.get_STransferBook.select == 1) //يوجد دفاتر
                    {
                        try
                        {
                            txtBook.Text = "دفتر :" + frmSTransferBook.get_STransferBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmSTransferBook.get_STransferBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                            // Grid cell 0 goes into both txtBookNo and txtBookName, while cell 1
                            // appears only in the txtBook caption; cell 2 is the book's starting
                            // number that btnNew uses.
                            txtBookNo.Text = frmSTransferBook.get_STransferBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmSTransferBook.get_STransferBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmSTransferBook.get_STransferBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;

                            // The picked book's lines are loaded here, before the grid is resized
                            // and the options are read, so the column options apply to filled
                            // data.
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;
                        }
                    }
                    // A select value of 0 means the dialog closed without a choice, so the form
                    // stays locked and load stops before touching dt.
                    if (frmSTransferBook.get_STransferBook.select == 0) //لايوجد دفاتر
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }
                }
                else //من السندات
                {
                    // With mode 0 the first book returned is used; otherwise the book number and
                    // name fields already hold values, and only the caption is rebuilt from them.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("12").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("12").Rows[0][1].ToString();

                        txtBookNo.Text = book.get_books("12").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("12").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("12").Rows[0][1].ToString();
                    }
                    else txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;

                    read_option();
                }
            }
            else //نسخة التقنية
            {
                // The simplified edition works with a single book numbered "1" and hides the book
                // picker, so every voucher falls under that number.
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

            // The book may require a password; if it is refused, the form closes and nothing else
            // loads.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "StockTrans")) { this.Close(); return; }
            // dt holds one row per voucher of the book, and every navigation handler indexes into
            // it through position.
            dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));

            if (mode == 0)
            {
                // With mode 0 the form opens on the last voucher. For example, 5 rows give
                // position 4 and show "5". An empty book gives position -1 and shows "0", which
                // the next line turns into "1".
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }

            if (txtPosition.Text == "0") txtPosition.Text = "1";
             
            // These tests only enable buttons. Next and Last turn on when the shown number is
            // below the row count, and Back and First turn on when it is above 1.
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

            // An empty book disables every action that needs an existing voucher and returns
            // before any header or lines load.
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
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                return;
            }

            // The header is loaded before its lines, the same order every navigation handler uses.
            get_last_pruch_no();
            get_last_pruch_deteles();

            resize_dgv(DGV_voucher);
            read_col_option();

            // GoToEdit is a one-shot request to open straight into edit mode; it is cleared
            // whether or not it fired.
            if (GoToEdit) btnEdit.PerformClick();
            GoToEdit = false;
        }
    
        /// <summary>
        /// Jumps to the first voucher of dt.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                // With position 0 the test compares 1 with 2, so it holds and Next and Last are
                // enabled.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();
                
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Steps back one voucher. The button tests run before txtPosition is rewritten, so they
        /// still see the old number.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                // txtPosition still holds the old number, which is position + 2 after the
                // decrement. For example, moving from "4" sets position to 2, and 4 <= 4 enables
                // Next and Last.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                
                // The display is updated only after the button states are set.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Steps forward one voucher and sets mode to 0. txtPosition is advanced from its own text
        /// rather than recomputed from position.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                
                // Reaching the last row of dt disables forward movement. For example, with 5 rows
                // position 4 meets 5 - 1.
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                
                // A second guard disables forward movement when the shown number passes the row
                // count, which covers the text and position drifting apart.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Jumps to the last voucher. For example, 5 rows give position 4 and "5"; with one row
        /// position is 0, so Back and First are left unchanged.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the go-to dialog and clamps the requested number to the range 1 to dt.Rows.Count
        /// before loading that voucher.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select value of 0 means the dialog was cancelled and nothing changes.
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            // The typed text is shown before it is checked; non-numeric input makes
            // Convert.ToInt32 throw into the empty catch, so the text stays as typed and no
            // voucher loads.
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // With 5 vouchers, entering 9 is cut back to "5" and Next and Last are disabled;
                // entering 0 was already raised to "1" above.
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // position is taken from the clamped number, so it stays within dt's rows.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// The export dialog receives the grid itself and the form caption as its title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel f = new frmExportToExel();
            f.dgv = DGV_voucher;
            f.titl = Text;
            f.ShowDialog();
        }
        /// <summary>
        /// Shows the import menu at an offset of the button's width, both across and down.
        /// </summary>
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }
        /// <summary>
        /// Appends a blank row to dt1 and rebinds it; this works only in edit mode.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // Rows.Count - 2 points at the last data row, skipping the grid's trailing row,
                // which btnDelRow and row_down also treat as not a data row.
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
        }
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A grid with only its trailing row has nothing to delete.
            if (DGV_voucher.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;

            try
            {
                // Each selected row except the trailing one is removed, and the rows are then
                // renumbered.
                foreach (DataGridViewRow dgvRow in DGV_voucher.SelectedRows)
                {
                    if (dgvRow.Index < DGV_voucher.Rows.Count - 1) // النهائي
                        DGV_voucher.Rows.Remove(dgvRow);
                }
                row_num(DGV_voucher);
            }
            catch { }

            (DGV_voucher.DataSource as DataTable).AcceptChanges();
        }
        /// <summary>
        /// Copies into the current cell the nearest non-empty value above it in the same column;
        /// this works only in edit mode.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int row_index = DGV_voucher.CurrentCell.RowIndex;
                    int col_index = DGV_voucher.CurrentCell.ColumnIndex;

                    // Each empty cell found above moves the source row up by one. For example,
                    // from row 5 with rows 4 and 3 empty, it stops when it reaches row 2; a null
                    // cell value throws into the catch.
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[row_index - 1].Cells[col_index].Value.ToString() == string.Empty)
                            row_index--;
                    }

                    DGV_voucher.CurrentRow.Cells[col_index].Value = DGV_voucher.Rows[row_index - 1].Cells[col_index].Value;

                    // For column 1 the cell to its right is copied from the same source row as
                    // well.
                    if (col_index == 1) //المادة
                    {
                        DGV_voucher.CurrentRow.Cells[col_index].Value = DGV_voucher.Rows[row_index - 1].Cells[col_index].Value;
                        DGV_voucher.CurrentRow.Cells[col_index + 1].Value = DGV_voucher.Rows[row_index - 1].Cells[col_index + 1].Value;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies the current cell's value into the same column of every later row, the trailing
        /// row included; this works only in edit mode.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row_index = DGV_voucher.CurrentCell.RowIndex;
            int col_index = DGV_voucher.CurrentCell.ColumnIndex;

            try
            {
                if (edit == 1)
                {
                    for (int i = row_index + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[col_index].Value = DGV_voucher.Rows[row_index].Cells[col_index].Value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Inserts an empty row at the cursor by appending a row to dt1 and shifting the rows below
        /// down by one cell at a time.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int index = DGV_voucher.CurrentCell.RowIndex;
                // The copy works from the bottom up, so no row is overwritten before it has been
                // moved. For example, with the cursor at 2 and rows 0 to 5, rows 5, 4 and 3 take
                // the values of rows 4, 3 and 2.
                for (int row = DGV_voucher.RowCount - 1; row > index; row--)
                {
                    for (int col = 0; col < DGV_voucher.Columns.Count; col++)
                    {
                        // Values are copied as their formatted text, so moved cells become
                        // strings.
                        DGV_voucher.Rows[row].Cells[col].Value = DGV_voucher.Rows[row - 1].Cells[col].FormattedValue.ToString();
                    }
                }

                // Column 0 is not cleared; row_num runs afterwards over the whole grid.
                for (int col = 1; col < DGV_voucher.Columns.Count; col++)
                {
                    DGV_voucher.Rows[index].Cells[col].Value = "";
                }

                row_num(DGV_voucher);
            }
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                // Renumbering runs even outside edit mode, where no row moves.
                row_num(DGV_voucher);
            }
            catch { }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }
        /// <summary>
        /// Swaps every column of the selected row with the row above, then moves the selection with
        /// it. With no selected row, SelectedRows[0] throws into the caller's catch.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0) //غير السطر الأول
            {
                for (int col = 0; col < DGV_voucher.Columns.Count; col++)
                {
                    object temp = DGV_voucher[col, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[col, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[col, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[col, DGV_voucher.SelectedRows[0].Index - 1].Value = temp;
                }

                // The index read after the swap is still the original row's, so index - 1 selects
                // the row that now holds the moved data.
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index - 1].Selected = true;
            }
        }
        private void row_down()
        {
            // Rows.Count - 2 is the last data row, so neither it nor the trailing row can move
            // down.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2) //غير السطر الأهائي
            {
                for (int col = 0; col < DGV_voucher.Columns.Count; col++)
                {
                    object temp = DGV_voucher[col, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[col, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[col, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[col, DGV_voucher.SelectedRows[0].Index + 1].Value = temp;
                }

                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index + 1].Selected = true;
            }
        }

        /// <summary>
        /// The context menu items forward to the toolbar buttons, and PerformClick does nothing
        /// while a button is disabled, so the menu follows the same rules.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }
        /// <summary>
        /// Creates a voucher header in the database at once, then opens an empty grid for its lines
        /// in edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Each check returns before anything is written: first the command right, then
            // read-only users (column 4 of the user's row), then a blank document name.
            if (gen.UserCmdMsg("20", 2)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Owner column 12 resets the voucher date to today for each new voucher.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now; //تاريخ اليوم

            edit = 1;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            // The new voucher's internal ID comes from the ID query and links the header, its
            // lines, the attachments and the reservation.
            txtLastIntID.Text = acc.get_last_STransfer_ID().Rows[0][0].ToString();
            // A result of 1 from the number query is replaced by the book's start number. For
            // example, with a start of 100 the first voucher is numbered 100, while a result of 57
            // is used as is.
            if (Convert.ToInt32(acc.get_STransfer_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_STransfer_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else txtEntNo.Text = txtStartNo.Text;
            // In the simplified edition the serial is recalculated from the internal ID and
            // overrides the number above.
            if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text); ///////////////لتقنية///////////
            // The document code is the document name, the book number, a slash and the entry
            // number; for example, "ST", "3" and "57" give "ST3/57". The unpost calls in btnEdit
            // key on this code.
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // The header row is inserted right away with the "no" flag, so the number is taken
            // before any lines exist.
            acc.add_STransfer_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            chkChecked.Checked = false;
            txtRemarks.Clear();
            txtVoucherInfo.Clear();
            // The two store fields survive between vouchers only while the keep-store box is
            // checked; the rack and cost-center-out fields are always cleared.
            if (!chkSaveStor.Checked)
            {
                btnStorImport.Text = "";
                btnStorExport.Text = "";
            }
            btnRakImport.Text = "";
            btnRakExport.Text = "";
            txtCostCenterIDOut.Clear();
            txtCostCenterNameOut.Clear();
            try
            {
                // Rows.Clear throws on a data-bound grid; the catch lets the DataSource = null
                // below do the unbinding.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch{}
            DGV_voucher.DataSource = null;

            // dt is reloaded so that it includes the new header, and its row count becomes the
            // shown position.
            dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_STransfer_deteles(txtLastIntID.Text);
            // Ten blank rows give the new voucher room for entry.
            for (int i = 0; i < 10; i++)
                dt1.Rows.Add();

            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);

            write();

            // Only the text is updated here; position keeps its previous value.
            try { txtPosition.Text = dt.Rows.Count.ToString(); }
            catch { txtPosition.Text = "1"; }
            call_balance();

            enable_btn();
            // The header is rewritten with the form's current fields, so the cleared stores, racks
            // and cost centers are stored on it.
            acc.update_STransfer_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, btnStorExport.Text, btnStorImport.Text, btnRakExport.Text, btnRakImport.Text, "1", txtVoucherInfo.Text, txtCostCenterIDOut.Text, txtCostCenterIDIn.Text);
            // Attachments are pointed at the new document code only while the attachment tabs are
            // shown.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
        /// <summary>
        /// Puts the form in edit mode. It selects the first tab, refreshes balances, reserves the
        /// voucher for this machine, unlocks the editing controls and locks navigation, printing
        /// and posting. The white background is the visible cue for edit mode.
        /// </summary>
        private void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            BL.Gen balanceGen = new BL.Gen();
            balanceGen.update_all_balance();
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // The reservation is what btnEdit's ChkDocRes finds on other machines; Disable_btn
            // releases it with false.
            balanceGen.DocRes(txtLastIntID.Text, "STransfer", true);

            txtVoucherInfo.Enabled = true;
            btnFreez.Enabled = false;
            btnAddGroup.Enabled = true;
            btnStorImport.Enabled = true;
            btnStorExport.Enabled = true;
            btnRakImport.Enabled = true;
            btnRakExport.Enabled = true;
            txtAccID.Enabled = true;
            txtAccID1.Enabled = true;
            btnDeleteAll.Enabled = false;
            btnSearch.Enabled = true;
            btnSearch1.Enabled = true;
            btnAddAttach.Enabled = true;

            btnDuplicateAll.Enabled = true;

            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;

            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;

            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;

            btnExportToExel.Enabled = false;

            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            
            DGV_voucher.BackgroundColor = Color.White;

            btnSort.Enabled = false;
            btnChkSort.Enabled = false;

            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;

            btnSearchCostOut.Enabled = true;
            txtCostCenterIDOut.Enabled = true;
            btnSearchCostIn.Enabled = true;
            btnSearchCostIn.Enabled = true;
            txtCostCenterIDIn.Enabled = true;
        }
        /// <summary>
        /// Returns the form to browse mode. It refreshes balances, releases this voucher's
        /// reservation, locks the editing controls, unlocks navigation and printing, and restores
        /// the grey background.
        /// </summary>
        private void Disable_btn()
        {
            BL.Gen balanceGen = new BL.Gen();
            balanceGen.update_all_balance();
            txtVoucherInfo.Enabled = false;
            lblRes.Visible = false;
            balanceGen.DocRes(txtLastIntID.Text, "STransfer", false);
            btnAddGroup.Enabled = false;
            btnStorImport.Enabled = false;
            btnStorExport.Enabled = false;
            btnRakImport.Enabled = false;
            btnRakExport.Enabled = false;
            btnDeleteAll.Enabled = true;
            txtAccID.Enabled = false;
            txtAccID1.Enabled = false;
            btnSearch.Enabled = false;
            btnSearch1.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnFreez.Enabled = true;
            btnReload.Enabled = true;

            btnDuplicatVocher.Enabled = true;

            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;    
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnBook.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;

            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;

            btnAddNewRow.Enabled = false;
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;

            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;

            btnSort.Enabled = true;
            btnChkSort.Enabled = true;

            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;

            btnSearchCostOut.Enabled = false;
            txtCostCenterIDOut.Enabled = false;
            btnSearchCostIn.Enabled = false;
            btnSearchCostIn.Enabled = false;
            txtCostCenterIDIn.Enabled = false;
        }
        /// <summary>
        /// Puts the current voucher into edit mode after a chain of checks, each of which shows a
        /// message and returns. The checks are the command right, the e-invoice lock, read-only
        /// users, a reservation, missing rights for checked vouchers, and frozen status.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("20", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;///////////////لتقنية///////////
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Any reservation row blocks editing, whichever machine holds it, and the message
            // names the machine from column 0.
            if (gen.ChkDocRes(txtLastIntID.Text, "STransfer").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "STransfer").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Checked vouchers can be edited only by users whose column 6 is true.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) == false
                && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Posted vouchers can be edited only after the user confirms unposting and has the
            // right in column 3. The status text is then reset on the entry details, the header
            // and both transfer detail sets, "0" and "1", all keyed by the document code.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_STransfer_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_STransfer_deteles(txtDoc.Text, "غير مرحل","0");
                    acc.post_STransfer_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }
                else return;
            }

            // An empty grid gets ten blank rows, as a new voucher does.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));

            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            // edit is set before enable_btn, so the row tools work as soon as the buttons unlock.
            edit = 1;
            enable_btn();
            write();
        }
    }
}
