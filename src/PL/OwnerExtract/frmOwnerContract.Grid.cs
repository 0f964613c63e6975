/*
 * Runs the grid and record navigation of the owner-contract form: `dt` holds the contract headers,
 * `position` indexes into it, and `dt1` holds the detail rows bound to `dataGridView1`. Navigation
 * handlers set `position` and the enabled state of the First/Back/Next/Last buttons. They then
 * call `getLastSubContcractorNo`, which fills the header controls from `dt` and sets `txtContID`,
 * followed by `get_last_Subcontractor_deteles`, which loads `dt1` for that ID, so the two must run
 * in that order. The `edit` flag gates grid editing. New, Edit and Duplicate switch it on after
 * permission checks, and Exit and FormClosing ask before discarding changes and switch it off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerContract : Form
    {
        #region refrish setting
        /// <summary>
        /// Opens the column search form for the header cell that was double-clicked, passing it
        /// this grid, the column index and the current row, so the search form can work directly on
        /// `dataGridView1`.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 means the click landed on the column header, not on a data cell;
            // clicks on cells are ignored.
            if (e.RowIndex == -1)
            {
                int i = dataGridView1.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch frm = new ALTENIX.PL.frmColumnsSearch();
                // Only the column at index 3 switches the search form into numeric mode; every
                // other column is searched as text.
                if (i == 3)
                    frm.isNum = true;
                if (dataGridView1.Columns[i].ReadOnly)
                    frm.enable_replace = 1; //اذا كان العمود ريد اونلي ممنوع التغيير
                frm.lblColName.Text = dataGridView1.Columns[i].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any search form already open under that name is closed first, so only one search
                // window is attached to the grid at a time.
                Form rpt = Application.OpenForms["frmColumnsSearch"];
                if (rpt != null)
                    rpt.Close();
                frm.Show(this);
            }
        }
        /// <summary>
        /// Recolours the columns after each data binding: every column goes back to white, then the
        /// columns after `stopCol` turn orange. With `stopCol` = 4 and 8 columns, columns 5, 6 and
        /// 7 are orange. A `stopCol` of 0 skips all recolouring.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0)
                return;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }

            try
            {
                // Starts one past `stopCol`, so the column at `stopCol` itself keeps the white
                // background set above.
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                // If colouring throws, `stopCol` drops to 0, so later bindings return at the top
                // and skip the colouring.
                stopCol = 0;
            }
        }
        #endregion

        #region Add and Delets rows
        /// <summary>
        /// Chooses the right-click menu by the current column. Column 0 shows `contextMenuStrip1`,
        /// but only while editing. Any other column shows `contextMenuStrip2`, whatever the edit
        /// state. The first menu is checked before the empty-grid test, so it can still open on an
        /// empty grid.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Stays 0 when there is no current cell, because reading `ColumnIndex` then throws and
            // the catch leaves the default; a grid with no current cell is therefore treated like
            // column 0.
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            { }
            if (e.Button == MouseButtons.Right && edit == 1 && c == 0)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right && c != 0)
            {

                contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        /// <summary>
        /// Re-fits the column widths each time the user leaves a row, so widths follow the text
        /// just typed.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Appends a blank row to `dt1`, rebinds it, and moves the cursor to column 1 of the row
        /// just before the grid's last row. Numbering and balance are then refreshed.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                // Index Count - 2 is used because the grid's final row is treated here, as in the
                // delete and move handlers, as a trailing row that is not edited directly.
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                row_num(dataGridView1);
                call_balance();
                dataGridView1.Focus();
            }
        }
        /// <summary>
        /// Deletes the selected grid rows after a yes/no confirmation through the shared two-button
        /// dialog. A grid holding a single row is left alone.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1)
                return;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();

            // A `select` of 0 means the user declined, so nothing is removed.
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 0)
                return;

            try
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // The grid's last row is never removed, even when it is part of the selection.
                    if (row.Index == dataGridView1.Rows.Count - 1) { }
                    else
                        dataGridView1.Rows.Remove(row);
                }
                // Renumbers the remaining rows so the numbering column stays consecutive after the
                // gaps left by deletion.
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, stopping
        /// before the grid's last row. With the cursor on row 2 and RowCount 6, rows 3 and 4
        /// receive the value. Column 0 and read mode (`edit` 0) are excluded.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int i = dataGridView1.CurrentCell.RowIndex;
            int j = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 0 || j == 0)
                    return;
                for (int k = i + 1; k < dataGridView1.RowCount - 1; k++)
                    dataGridView1.Rows[k].Cells[j].Value = dataGridView1.Rows[i].Cells[j].Value;
            }
            catch { }
        }
        /// <summary>
        /// Opens a blank row at the cursor. A row is first appended to `dt1`. Then, from the bottom
        /// up, each row takes the formatted text of the row above it, and finally the cursor row is
        /// blanked from column 1 on. With the cursor at row 2 and RowCount 6, rows 5, 4 and 3 take
        /// the values of rows 4, 3 and 2, and row 2 is emptied.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                int i = dataGridView1.CurrentCell.RowIndex;
                for (int k = dataGridView1.RowCount - 1; k > i; k--)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        // `FormattedValue` is copied as a string, so shifted cells hold the
                        // displayed text rather than their original typed values.
                        dataGridView1.Rows[k].Cells[j].Value = dataGridView1.Rows[k - 1].Cells[j].FormattedValue.ToString();
                    }
                }

                // Starts at column 1, so column 0 of the cursor row keeps its old content until
                // `row_num` renumbers the grid.
                for (int k = 1; k < dataGridView1.Columns.Count; k++)
                {
                    dataGridView1.Rows[i].Cells[k].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        /// <summary>
        /// Fills the current cell with the nearest non-empty value above it in the same column.
        /// Example: cursor on row 5, row 4 empty, row 3 holds a value. The first pass finds row 4
        /// empty and steps to i = 4. Later passes keep finding row 3 filled, so row 3's value is
        /// copied. Any exception, such as walking past row 0 or reading a null cell, ends the
        /// method with nothing copied.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int i = dataGridView1.CurrentCell.RowIndex;
                    int j = dataGridView1.CurrentCell.ColumnIndex;
                    for (int k = 0; k < dataGridView1.Rows.Count; k++)
                    {
                        // Each pass looks at the row above `i` and moves `i` up while that cell is
                        // empty; the loop bound caps the walk at the grid's row count.
                        if (dataGridView1.Rows[i - 1].Cells[j].Value.ToString() == string.Empty)
                            i--;
                    }
                    dataGridView1.CurrentRow.Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].Value;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Moves the selected row up one place while editing. Rows are renumbered afterwards in any
        /// mode, and failures such as having no selected row are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Moves the selected row down one place while editing, with the same renumbering and
        /// swallowed failures as the move-up button.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Swaps every cell of the first selected row with the row above it, then moves the
        /// selection up so repeated clicks keep moving the same data. The first row cannot move up,
        /// and neither can the grid's last row.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0 && dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 1)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    //save data
                    object temp = dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value;
                    //move copy data to current row
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[j, dataGridView1.SelectedRows[0].Index - 1].Value;
                    //move saved data to pervious row
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index - 1].Value = temp;
                }

                // The index is read after the swap, while the original row is still selected, so
                // `x - 1` is the row now holding the moved data.
                int x = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[x - 1].Selected = true;
            }
        }
        /// <summary>
        /// Swaps every cell of the first selected row with the row below it and moves the selection
        /// down. A row at Count - 2 is not moved, which keeps data from being swapped into the
        /// grid's last row.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    //save data
                    object temp = dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value;
                    //move copy data to current row
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[j, dataGridView1.SelectedRows[0].Index + 1].Value;
                    //move saved data to next row
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index + 1].Value = temp;
                }
                int x = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[x + 1].Selected = true;
            }
        }
        /// <summary>
        /// The context-menu items only forward to the matching toolbar buttons, so the edit-mode
        /// checks and confirmations inside those handlers also apply to menu use.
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
        /// Sums a column of this grid through the business-layer helper; the summing and its output
        /// are done entirely by `col_sum`.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen g = new BL.Gen();
            g.col_sum(dataGridView1);
        }
        #endregion

        #region Voucher in and Out
        /// <summary>
        /// Empties the header text boxes for a new contract. The contract ID, the retention percent
        /// and the date pickers are not cleared. The rich-text conditions are cleared only when
        /// `chkErasCon` is checked.
        /// </summary>
        void clearText()
        {
            txtContNo.Clear();
            txtContractorName.Clear();
            txtContractorID.Clear();
            txtIncomingAccID.Clear();
            txtIncomingAccName.Clear();
            txtPrj.Clear();
            txtWorType.Clear();
            txtRemarks.Clear();
            txtPrintfieled1.Clear();
            txtPrintfieled2.Clear();
            txtPrintfieled3.Clear();
            txtPrintfieled4.Clear();
            txtPrintfieled5.Clear();
            txtHajezAccID.Clear();
            txtHajezAccName.Clear();
            if (chkErasCon.Checked)
                rtbMainForm1.Clear();
        }
        /// <summary>
        /// Rebuilds the detail grid for the contract in `txtContID`. Existing grid rows and columns
        /// are dropped, `dt1` is fetched, and a contract with no details gets two blank rows. One
        /// more blank row is always added before binding, so an empty contract shows three rows.
        /// Balance and column widths are then refreshed.
        /// </summary>
        public void get_last_Subcontractor_deteles()
        {
            try
            {
                // Clearing rows on a grid that is still bound to a table can throw, so failures
                // here are ignored and the new `DataSource` below replaces the old content anyway.
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }

                dt1 = own.getOwnerCotractDeatles(txtContID.Text); //get details
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    row_num(dataGridView1);
                }

            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            call_balance();
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Shows the header at `position` in `dt`, reading its columns by fixed index into the text
        /// boxes, dates, radio buttons and rich text. When `dt` is empty it clears the form
        /// instead. There it only loads and binds details when the current ID has none. `position`
        /// must be a valid row index; the callers wrap this call in try blocks.
        /// </summary>
        private void getLastSubContcractorNo()
        {
            if (dt.Rows.Count == 0)
            {
                rtbMainForm1.Clear();
                clearText();
                dt1 = own.getOwnerCotractDeatles(txtContID.Text);
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                    resize_dgv(dataGridView1);
                }
                // The empty-`dt` branch returns here, so no header fields are filled and the
                // attachment panel is not refreshed.
                return;
            }
            else
            {
                txtContID.Text = dt.Rows[position][0].ToString();
                txtContNo.Text = dt.Rows[position][1].ToString();
                txtContractorID.Text = dt.Rows[position][2].ToString();
                txtContractorName.Text = dt.Rows[position][3].ToString();
                txtPrj.Text = dt.Rows[position][4].ToString();
                txtWorType.Text = dt.Rows[position][5].ToString();
                txtRemarks.Text = dt.Rows[position][6].ToString();
                dtpContDate.Text = dt.Rows[position][7].ToString();
                dtpPrjStartDate.Text = dt.Rows[position][8].ToString();
                dtpPrjEndDate.Text = dt.Rows[position][9].ToString();
                // One stored flag in column 10 drives both radio buttons as opposites, so exactly
                // one of quantity or value mode is checked.
                rdbQty.Checked = Convert.ToBoolean(dt.Rows[position][10].ToString());
                rdbValue.Checked = !Convert.ToBoolean(dt.Rows[position][10].ToString());
                chkAmtIncTax.Checked = Convert.ToBoolean(dt.Rows[position][11].ToString());
                txtHajezPercent.Text = dt.Rows[position][12].ToString();
                txtHajezAccID.Text = dt.Rows[position][13].ToString();
                txtHajezAccName.Text = dt.Rows[position][14].ToString();
                txtPrintfieled1.Text = dt.Rows[position][15].ToString();
                txtPrintfieled2.Text = dt.Rows[position][16].ToString();
                txtPrintfieled3.Text = dt.Rows[position][17].ToString();
                txtPrintfieled4.Text = dt.Rows[position][18].ToString();
                txtPrintfieled5.Text = dt.Rows[position][19].ToString();
                txtIncomingAccID.Text = dt.Rows[position][21].ToString();
                txtIncomingAccName.Text = dt.Rows[position][22].ToString();
                // Column 20 holds RTF text, and it is loaded in its own try so that content which
                // is not valid RTF leaves the previous rich text in place instead of aborting the
                // header load.
                try
                {
                    rtbMainForm1.Rtf = dt.Rows[position][20].ToString();
                }
                catch { }
                // When the attachment tab is visible, the attachment navigator is re-pointed at
                // this contract using a fixed prefix joined to the contract number.
                if (tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = "عقد مشروع" + txtContNo.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        /// <summary>
        /// Jumps to a record number typed in the go-to dialog and clamps it to 1 through
        /// `dt.Rows.Count`. For example, with 5 records, typing 9 shows 5, disables Next/Last,
        /// enables Back/First and sets `position` to 4. Typing 0 shows 1 and disables Back/First.
        /// Non-numeric input throws in `Convert` and is swallowed, so no record is loaded.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            ALTENIX.PL.frmGoToRecord.get_GoToRecord.ShowDialog();
            if (ALTENIX.PL.frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = ALTENIX.PL.frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // Out-of-range input is rewritten in the box before `position` is derived from it
                // at the end, so `position` is always text minus one after clamping.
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
                else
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
                position = Convert.ToInt32(txtPosition.Text) - 1;
                // The header is loaded first because it sets `txtContID`, which the details call
                // then uses.
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Moves to the first record by setting `position` to 0 and the shown number to 1, then
        /// loads the header and its details.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                //next
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
            }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Steps back one record. The comparison below still reads the old shown number, which
        /// equals the new `position` + 2, so Next and Last are enabled. At `position` 3, for
        /// example, the text "4" meets the bound 4. The box is updated only after the button states
        /// are set.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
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
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Steps forward one record and leaves new-record mode (`mode` 0). The shown number is
        /// incremented from its own text, not recomputed from `position`. Next/Last turn off at the
        /// last record: with 5 records, going from position 3 to 4 makes 4 &gt;= 4.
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
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                // Also turns Next/Last off when the shown number has run past the record count.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Jumps to the last record in `dt`. With an empty `dt`, `position` becomes -1 and the box
        /// shows 0, and the header loader takes its empty-table branch.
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
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Starts a new contract. The read-only flag (column 4 of the current user's row) is
        /// checked first. Next, the next contract number and ID are fetched, and a header row is
        /// inserted from the cleared fields. The header list and the details of the new ID are
        /// reloaded, and 10 blank rows are added for entry. Navigation stays disabled while the new
        /// contract is edited.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A true value in column 4 of the user row means read-only access; the message is
            // shown and nothing is created.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            clearText();
            dtpContDate.Value =DateTime.Now;
            mode = 0;
            edit = 1;
            txtContNo.Text = own.get_last_OwnerCotractNo_No().Rows[0][0].ToString();
            txtContID.Text = own.get_last_OwnerCotract_ID().Rows[0][0].ToString();
                // The header is inserted through `own` before the detail table is fetched for the
                // new ID.
                own.AddOwnerCotractNo(txtContID.Text, txtContNo.Text, txtIncomingAccID.Text, txtHajezAccID.Text, txtPrj.Text, txtWorType.Text, txtRemarks.Text, dtpContDate.Value, dtpPrjStartDate.Value, dtpPrjEndDate.Value, rdbQty.Checked, chkAmtIncTax.Checked, txtHajezPercent.Text, txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text);
                Cursor.Current = Cursors.WaitCursor;
                dt = own.getLastOwnerCotractNo();

                dt1 = own.getOwnerCotractDeatles(txtContID.Text); //get details first row

            // The main conditions text starts from the default conditions kept in `rtbDifCond`,
            // which `set_option` saves.
            rtbMainForm1.Rtf = rtbDifCond.Rtf;

                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();

                dataGridView1.DataSource = dt1;
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                write();

                try
                {
                    // The position box shows the number of records in `dt`; it falls back to "1"
                    // only if reading the count throws.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                call_balance();
            enable_btn();
            if (tabControl2.Visible)
            {
                DocNovigatAttach.isCash = false;
                DocNovigatAttach.Doc = "عقد مشروع" + txtContNo.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
        /// <summary>
        /// Switches the shown contract into edit mode after three checks, each of which shows a
        /// message and stops: read-only user, a reservation row from `ChkDocRes` for this ID under
        /// the "subCont" key, and any row returned by `chkOwnerContractToDeleteOrEdit`.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (gen.ChkDocRes(txtContID.Text, "subCont").Rows.Count > 0)
            {
                // The reservation message appends column 0 of the first reservation row, so the
                // user sees what is holding the record.
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز "
                    + gen.ChkDocRes(txtContID.Text, "subCont").Rows[0][0].ToString();
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (own.chkOwnerContractToDeleteOrEdit(txtContID.Text).Rows.Count > 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر تعديل العقد لأنه يوحد مستخلصات مرتبطه به";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            // A contract shown with no grid rows gets 10 blank rows so there is room to enter
            // details.
            if(dataGridView1.Rows.Count==0)
            {
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                
                dataGridView1.DataSource = dt1;
            }

            Cursor.Current = Cursors.WaitCursor;
                dt = own.getLastOwnerCotractNo();
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                edit = 1;
                write();
            enable_btn();

            mode = 0;
            edit = 1;
        }
        /// <summary>
        /// Creates a copy of the shown contract after read-only and yes/no checks. A new number and
        /// ID are fetched, and a header is inserted from the values still on screen. `dt1` is not
        /// reloaded, so the grid keeps the detail rows currently shown. Navigation is then disabled
        /// as for a new contract.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة عقد مماثل للععقد المعروض ؟";
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
            {

                mode = 0;
                edit = 1;
                txtContNo.Text = own.get_last_OwnerCotractNo_No().Rows[0][0].ToString();
                txtContID.Text = own.get_last_OwnerCotract_ID().Rows[0][0].ToString();
                own.AddOwnerCotractNo(txtContID.Text, txtContNo.Text, txtIncomingAccID.Text, txtHajezAccID.Text, txtPrj.Text, txtWorType.Text, txtRemarks.Text, dtpContDate.Value, dtpPrjStartDate.Value, dtpPrjEndDate.Value, rdbQty.Checked, chkAmtIncTax.Checked, txtHajezPercent.Text, txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text);
                Cursor.Current = Cursors.WaitCursor;
                dt = own.getLastOwnerCotractNo();
                write();
                try
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                call_balance();
                enable_btn();

                if (tabControl2.Visible)
                {
                    DocNovigatAttach.isCash = false;
                    DocNovigatAttach.Doc = "عقد مشروع" + txtContNo.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        /// <summary>
        /// Esc/Exit while editing asks whether to discard changes. On yes, the form goes back to
        /// read mode and the navigation buttons are reset from the shown number. The stored header
        /// and details are reloaded over the edited values. On no, the form stays as it is. When
        /// not editing, the form simply closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                   
                    read();
                   
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // Of the two checks, the second decides the result. With 5 records and text
                    // "5", Next/Last stay off (5 <= 4 fails). With text "4", they are turned back
                    // on (4 <= 4 holds).
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }


                    // `edit` is reset before reloading, so the reload runs in read mode.
                    edit = 0;
                    getLastSubContcractorNo();
                    get_last_Subcontractor_deteles();
                    return;
                }
                else
                    return;
            }
            else
                this.Close();
        }
        #endregion

        #region refrish setting and Set the setting to DB
        /// <summary>
        /// Saves the erase-conditions checkbox and the default conditions RTF through `own`; reload
        /// and form closing both call it.
        /// </summary>
        private void set_option()
        {
            own.UpdateOwnerContractSetting(chkErasCon.Checked, rtbDifCond.Rtf);
        }
        /// <summary>
        /// Refreshes `Point_DT` from `gen.get_owner()`, disables the navigation buttons and saves
        /// the options. The form data is reloaded only when not editing, so unsaved edits are kept.
        /// It then returns to the first tab and re-fits the columns.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            //update data from user defined table
            Point_DT = gen.get_owner();
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                set_option();

            if (edit == 0)
                load();

            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Resolves an account typed into the focused ID box into an ID and name, accepting only
        /// main accounts. With exactly one match, both boxes are filled, and a detail-type account
        /// is rejected with a message and both boxes cleared. With zero or several matches, the
        /// search dialog opens in mode 2. Unfocused boxes are left untouched.
        /// </summary>
        private void getAccKeyMain(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {

                //رئيسي
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        //هي فقط للرئيسي
                        try
                        {
                            // Column 2 of the account row holds its type label; a match on the
                            // detail label rejects the account here, and a failed lookup clears
                            // both boxes in the catch below.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() == "حساب تفصيلي")
                            {
                                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام رئيسي ";
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName.Clear();
                            txtAccID.Clear();
                        }
                        //هي فقط للرئيسي
                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 2;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                // The chosen ID and name come from cells 0 and 1 of the search
                                // dialog's current row, and only when the dialog returns `select`
                                // 1.
                                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }

            }
            catch
            {
            }
            
        }
        /// <summary>
        /// Same lookup as `getAccKeyMain`, with the rule reversed: only detail-type accounts are
        /// accepted, and the search dialog opens in mode 1.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {

                //فرعي
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        //هي فقط للفرعي
                        try
                        {
                            // Rejects any account whose type label in column 2 differs from the
                            // detail label, clearing both boxes.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName.Clear();
                            txtAccID.Clear();
                        }
                        //هي فقط للفرعي
                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }

            }
            catch
            {
            }
            
        }
        #endregion

        /// <summary>
        /// Form-wide keys. Enter outside the grid resolves the three account boxes, and only the
        /// focused one acts. It then moves focus to the next control, except from the grid or the
        /// conditions editor. F6–F10 and Esc trigger toolbar buttons. Right/Left navigate records
        /// while Next/Back are enabled.
        /// </summary>
        private void frmSubcontractorCont_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && (!dataGridView1.Focused ))
            {
                getAccKey(txtContractorID, txtContractorName);
                getAccKey(txtIncomingAccID, txtIncomingAccName);
                getAccKey(txtHajezAccID, txtHajezAccName);
            }

            // The key press is suppressed after moving focus so the Enter does not also reach the
            // control that had focus.
            if (e.KeyData == Keys.Return && !dataGridView1.Focused &&!rtbMainForm1.Focused)
            {
                Control nextControl = this.GetNextControl(this.ActiveControl, true);
                if (nextControl != null)
                    nextControl.Focus();
                e.SuppressKeyPress = true;
            }
            // Enter is swallowed inside the grid, so it does not move the cursor down a row.
            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            //new
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.Right && btnNext.Enabled == true)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled == true)
            {
                btnBack.PerformClick();
            }
            // `&&` binds tighter than `||`, so this reads as (Left and not editing) or (Right and
            // not editing); in read mode arrows are only used for record navigation.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;
        }
        /// <summary>
        /// Saves the options on every close attempt, even one that is later cancelled. While
        /// editing, a close goes ahead only when the user confirms discarding changes; any other
        /// answer cancels it, and confirming resets `edit`.
        /// </summary>
        private void frmSubcontractorCont_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_option();
            if (edit == 1)
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0; 
            }
        }
    }
}
