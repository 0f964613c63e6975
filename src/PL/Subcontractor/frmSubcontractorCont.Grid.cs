/*
 * Runs the contract editing grid and the record navigation of the subcontract form, and creates
 * new contracts along with their ledger accounts. The grid is bound to the shared detail table
 * dt1, while the header table dt is read at the zero-based index position, which txtPosition shows
 * one-based. Each navigation handler sets position and then calls getLastSubContcractorNo before
 * get_last_Subcontractor_deteles, because the first one writes txtContID and the second loads
 * details by it. The row editing handlers act only while edit is 1, and they treat the grid's
 * final row as one that is never moved or deleted.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmSubcontractorCont : Form
    {
        /// <summary>
        /// Ends the pending edit and, when editing, calls Decimal_Point(3). It then drops every
        /// cell style set on each cell and calls chk_numiric(3). The work covers every row and
        /// column each time a cell is left.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            
            // Moving focus back to the grid while a cell is still in edit mode lets the EndEdit
            // call below commit the typed value.
            if (dataGridView1.IsCurrentCellInEditMode == true)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            
            try
            {
                int colIndex = dataGridView1.CurrentCell.ColumnIndex, rowIndex = dataGridView1.CurrentCell.RowIndex;
                // Column 0 holds the row numbers, so only data columns get their header and cell
                // colours reset.
                if (colIndex != 0)
                {
                    DataGridViewColumn column = dataGridView1.Columns[colIndex];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1) Decimal_Point(3);
            }
            catch { }
            // HasStyle is true only for cells whose own Style was set, so the other cells are
            // skipped. Setting Style to null makes the cell fall back to its column and row
            // styles.
            for (int r = 0; r < dataGridView1.RowCount; r++)
            {
                for (int c = 0; c < dataGridView1.ColumnCount; c++)
                {
                    if (dataGridView1.Rows[r].Cells[c].HasStyle == true)
                    {
                        dataGridView1.Rows[r].Cells[c].Style = null;
                    }
                }
            }
            chk_numiric(3);
        }
        /// <summary>
        /// Paints three kinds of cells itself and sets e.Handled so the grid skips its default
        /// drawing: column headers, column-0 row numbers and every cell of the last grid row. Other
        /// cells fall through to normal painting. If CurrentCell is null, the exception is
        /// swallowed before any custom drawing and the cell is painted normally.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush skyBrush = new SolidBrush(Color.Black);
                int currentCol = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                int rowIndex = e.CellBounds.Y, x = e.CellBounds.X, width = e.CellBounds.Width, height = e.CellBounds.Height;
                // The text rectangle is shifted 5 pixels down from the cell bounds, so header
                // captions sit below the top edge.
                RectangleF rect = new RectangleF(x, rowIndex + 5, width, height);


                Pen p = new Pen(dataGridView1.GridColor, 1);
                Font drawFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush drawBrush = new SolidBrush(Color.Black);
                int i = 0;
                // The loop only matches the header cell whose column index equals i. While
                // editing, the current column's header uses the selected image and a blue caption,
                // and all other headers use the normal background with black text.
                for (; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        if (i == currentCol && edit == 1) skyBrush = new SolidBrush(Color.Blue);
                        else skyBrush = new SolidBrush(Color.Black);
                        if (i == currentCol && edit == 1)
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, drawFont, skyBrush, rect, stringFormat);
                        e.Graphics.DrawRectangle(p, x, rowIndex, width, height);
                        e.Handled = true;
                        skyBrush.Dispose();
                    }
                }
                i = 0;
                // Column-0 cells show the row's value centred on the background image. A null
                // Value makes ToString throw, and the catch then leaves that cell to default
                // painting.
                for (; i < dataGridView1.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), drawFont, drawBrush, e.CellBounds, stringFormat);
                        e.Handled = true;
                        drawBrush.Dispose();
                    }
                }
                i = 0;
                // Every cell in the last grid row is drawn as background image plus grid-coloured
                // border, with no text.
                for (; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawRectangle(p, x, rowIndex, width, height);
                        e.Handled = true;
                        drawBrush.Dispose();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// A double-click on a header (RowIndex -1) opens a column search window bound to this grid
        /// and column. Column 3 is flagged as numeric, and read-only columns set enable_replace to
        /// 1. Any already open search window is closed first, so only one is shown at a time, owned
        /// by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmSearch = new frmColumnsSearch();
                if (col == 3) frmSearch.isNum = true;
                if (dataGridView1.Columns[col].ReadOnly) frmSearch.enable_replace = 1;
                frmSearch.lblColName.Text = dataGridView1.Columns[col].Name;
                frmSearch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frmSearch.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frmSearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form fc1 = Application.OpenForms["frmColumnsSearch"];
                if (fc1 != null) fc1.Close();
                frmSearch.Show(this);
            }
        }
        /// <summary>
        /// Recolours columns after each data binding. A stopCol of 0 turns the feature off.
        /// Otherwise all columns are reset to white and the ones after stopCol turn orange. For
        /// example, stopCol 4 with 8 columns makes columns 5, 6 and 7 orange. Any exception sets
        /// stopCol to 0, so later bindings skip the colouring.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }
        /// <summary>
        /// Picks the context menu by the current column. Right-clicking while column 0 is current
        /// shows contextMenuStrip1, but only while editing. Any other column shows
        /// contextMenuStrip2, but only when the grid has rows. With no current cell, currentCol
        /// stays 0.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int currentCol = 0;
            try
            {
                currentCol = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right && edit == 1 && currentCol == 0) contextMenuStrip1.Show(Control.MousePosition);

            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && currentCol != 0)
                contextMenuStrip2.Show(Control.MousePosition);
        }
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Adds a blank row to dt1 and rebinds it. The current cell moves to column 1 of the
        /// second-to-last grid row, the row just added ahead of the final row. Row numbers and the
        /// balance are then refreshed.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                row_num(dataGridView1);
                call_balance();
                dataGridView1.Focus();
            }
        }
        /// <summary>
        /// Asks for confirmation through the shared two-button dialog; a select of 0 means the user
        /// declined. Nothing happens when the grid holds only its final row. The final row is
        /// skipped even if selected.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;
            try
            {
                foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                {
                    if (r.Index == dataGridView1.Rows.Count - 1) continue;
                    dataGridView1.Rows.Remove(r);
                }
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, stopping
        /// before the final row. For example, current row 2 with RowCount 6 fills rows 3 and 4.
        /// Column 0 and non-edit mode are left alone.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int currentrow = dataGridView1.CurrentCell.RowIndex, currentcol = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 0 || currentcol == 0) return;
                for (int i = currentrow + 1; i < dataGridView1.RowCount - 1; i++) dataGridView1.Rows[i].Cells[currentcol].Value = dataGridView1.Rows[currentrow].Cells[currentcol].Value;
            }
            catch { }
        }
        /// <summary>
        /// Inserts a blank row at the current row. After a row is added to dt1, each row from the
        /// end back to currentrow+1 takes the formatted text of the row above it, so the copied
        /// values become strings. The current row's data columns are then emptied. Column 0 keeps
        /// its value until row_num renumbers the rows.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                int currentrow = dataGridView1.CurrentCell.RowIndex;
                for (int r = dataGridView1.RowCount - 1; r > currentrow; r--)
                {
                    for (int c = 0; c < dataGridView1.Columns.Count; c++)
                    {
                        dataGridView1.Rows[r].Cells[c].Value = dataGridView1.Rows[r - 1].Cells[c].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Rows[currentrow].Cells[i].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        /// <summary>
        /// Fills the current cell from the nearest non-empty cell above it in the same column. Each
        /// pass moves currentrow up while the cell above is empty. If the search runs past the top
        /// row, the index exception is swallowed and nothing is copied.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int currentrow = dataGridView1.CurrentCell.RowIndex, currentcol = dataGridView1.CurrentCell.ColumnIndex;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[currentrow - 1].Cells[currentcol].Value.ToString() == string.Empty) currentrow--;
                    }
                    dataGridView1.CurrentRow.Cells[currentcol].Value = dataGridView1.Rows[currentrow - 1].Cells[currentcol].Value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs row_up only in edit mode, but row numbers are refreshed either way. Exceptions are
        /// swallowed, for example row_up's exception when no row is selected.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(dataGridView1);
            }
            catch { }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Swaps every cell value of the first selected row with the row above and then reselects
        /// the moved row. The top row and the final row are never moved up.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0 && dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 1)
            {
                object temp;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    temp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = temp;
                }

                int rowindex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[rowindex - 1].Selected = true;
            }
        }
        /// <summary>
        /// Mirror of row_up for moving down. The row just above the final row is not moved, so data
        /// never swaps into the final row.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                object temp;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    temp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = temp;
                }
                int rowindex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[rowindex + 1].Selected = true;
            }
        }
        /// <summary>
        /// PerformClick raises Click only when the button can be selected, so a disabled or hidden
        /// button makes this menu item do nothing. The four menu items reuse the button handlers
        /// and their edit checks.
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
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Column summing is handed to a fresh helper instance working on this grid.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// Empties the header fields and the ContractorID and HajezID fields. txtContID and the
        /// date pickers are left as they are. The contract text is cleared only when chkErasCon is
        /// checked.
        /// </summary>
        private void clearText()
        {
         
            txtContNo.Clear();
            txtContractorName.Clear();
            txtContractorID.Clear();
            txtHajezAccID.Clear();
            txtHajezAccName.Clear();
            txtPrj.Clear();
            txtWorType.Clear();
            txtRemarks.Clear();
            ContractorID = ""; HajezID = "";

            txtPrintfieled1.Clear();
            txtPrintfieled2.Clear();
            txtPrintfieled3.Clear();
            txtPrintfieled4.Clear();
            txtPrintfieled5.Clear();

            txtContLicNo.Clear();
            txtContFacilityNo.Clear();
            txtContLabNo.Clear();
            txtContActive.Clear();

            if (chkErasCon.Checked) rtbMainForm1.Clear();
        }
        /// <summary>
        /// Reloads the grid with the details of the contract in txtContID. A contract with no
        /// details gets two blank rows, and one more blank row is always added at the end, so an
        /// empty contract shows three blank rows. If Rows.Clear throws, Columns.Clear is skipped.
        /// </summary>
        public void get_last_Subcontractor_deteles()
        {
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { };

            dt1 = Sub.getSupContractorDetales(txtContID.Text);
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
        /// Fills the header controls from row position of dt. When dt is empty, the form is cleared
        /// instead and the grid is bound to two blank rows only if the current txtContID has no
        /// details.
        /// </summary>
        private void getLastSubContcractorNo()
        {
            if (dt.Rows.Count == 0)
            {

                rtbMainForm1.Clear();
                clearText();
                dt1 = Sub.getSupContractorDetales(txtContID.Text);
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                    resize_dgv(dataGridView1);

                }

            }
            else
            {
                // Columns are read by fixed index: 0 id, 1 number, 2 contractor id (also shown in
                // txtContractorID), 3 name, 4 retention account id, then project, work type,
                // remarks and five dates.
                txtContID.Text = dt.Rows[position][0].ToString();
                txtContNo.Text = dt.Rows[position][1].ToString();
                ContractorID = dt.Rows[position][2].ToString();
                txtContractorName.Text = dt.Rows[position][3].ToString();
                HajezID = dt.Rows[position][4].ToString();
                txtPrj.Text = dt.Rows[position][5].ToString();
                txtWorType.Text = dt.Rows[position][6].ToString();
                txtRemarks.Text = dt.Rows[position][7].ToString();
                dtpContDate.Text = dt.Rows[position][8].ToString();
                dtpContStartDate.Text = dt.Rows[position][9].ToString();
                dtpContEndDate.Text = dt.Rows[position][10].ToString();
                dtpPrjStartDate.Text = dt.Rows[position][11].ToString();
                dtpPrjEndDate.Text = dt.Rows[position][12].ToString();
                // Column 13 is stored as boolean text and drives the paired radio buttons. Text
                // that is not a boolean makes Convert.ToBoolean throw, and the caller's catch then
                // stops loading the rest.
                rdbQty.Checked = Convert.ToBoolean(dt.Rows[position][13].ToString());
                rdbValue.Checked = !(Convert.ToBoolean(dt.Rows[position][13].ToString()));
                chkAmtIncTax.Checked = Convert.ToBoolean(dt.Rows[position][14].ToString());
                txtHajezPercent.Text = dt.Rows[position][15].ToString();
                txtContractorID.Text = dt.Rows[position][2].ToString();
                txtHajezAccID.Text = dt.Rows[position][4].ToString();
                txtHajezAccName.Text = dt.Rows[position][16].ToString();
                txtPrintfieled1.Text = dt.Rows[position][17].ToString();
                txtPrintfieled2.Text = dt.Rows[position][18].ToString();
                txtPrintfieled3.Text = dt.Rows[position][19].ToString();
                txtPrintfieled4.Text = dt.Rows[position][20].ToString();
                txtPrintfieled5.Text = dt.Rows[position][21].ToString();
                try
                {
                    // Column 22 holds RTF. Content that cannot be parsed is ignored and the
                    // previous text stays.
                    rtbMainForm1.Rtf = dt.Rows[position][22].ToString();
                }
                catch { }

                txtContLicNo.Text = dt.Rows[position][23].ToString();
                txtContFacilityNo.Text = dt.Rows[position][24].ToString();
                txtContLabNo.Text = dt.Rows[position][25].ToString();
                // An empty column 26 leaves the licence expiry picker unchanged.
                if (dt.Rows[position][26].ToString() != string.Empty)
                    dtpContLicExpire.Text = dt.Rows[position][26].ToString();
                txtContActive.Text = dt.Rows[position][27].ToString();


                if (tabControl2.Visible)
                {
                    
                    // Attachments are keyed by a fixed prefix plus the contract number.
                    DocNovigatAttach.Doc = "عقد" + txtContNo.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        /// <summary>
        /// Asks for a record number and clamps it to 1..dt.Rows.Count, enabling the navigation
        /// buttons to match. For example, with 10 records an entry of 15 becomes 10, disables Next
        /// and Last, and sets position to 9. Non-numeric input throws inside the try, so the record
        /// stays the same while the typed text remains shown.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false; btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Since txtPosition is 1 here, the check against position+2 always passes and Next and
        /// Last are enabled.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
            }
            catch { }
        }
        /// <summary>
        /// The check compares the old displayed number with the new position+2. For example, moving
        /// from record 5 to position 3 compares 5 with 5 and enables Next and Last.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Sets mode to 0 and moves one record forward. Next and Last are disabled once position
        /// reaches the last index; for example, with 10 records, going from 8 to 9 disables them.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {

            try
            {
                mode = 0;

                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();

                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }
        /// <summary>
        /// With an empty dt, position becomes -1 and getLastSubContcractorNo takes its empty-table
        /// branch.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count) { btnNext.Enabled = false; btnLastest.Enabled = false; }
            }
            catch { }
        }
        /// <summary>
        /// Creates a detail ledger account for a new contractor under the main account in
        /// txtMainSubAccID. An invalid main account prompts a pick from the account search. The
        /// method returns with ContractorID still empty if the main account stays invalid, and
        /// btnNew_Click treats that as no contract.
        /// </summary>
        private void Add_SubContractorAccID()
        {
            #region
            ContractorID = "";
            txtContractorID.Text = "";
            ALTENIX.BL.records rec0 = new ALTENIX.BL.records();
            string mainAcc = "", acc = "";
            string newAcc = ""; string newAccNaser, GroupLinked, oldAcc, t;
            if (rec.Search_acc_name(txtMainSubAccID.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب مقاولي الباطن الرئيسي غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
                frm.mode = 2;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    txtMainSubAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainSubAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                if (rec.Search_acc_name(txtMainSubAccID.Text).Rows.Count == 0) return;
            }
            mainAcc = txtMainSubAccID.Text;
            // The posting settings come from the first row of the main account's settings, using
            // columns 3, 2, 1 and 10, and are passed to Update_add_record.
            newAccNaser = rec0.get_record_setting(txtMainSubAccID.Text).Rows[0][3].ToString();
            GroupLinked = rec0.get_record_setting(txtMainSubAccID.Text).Rows[0][2].ToString();
            oldAcc = rec0.get_record_setting(txtMainSubAccID.Text).Rows[0][1].ToString();
            t = rec0.get_record_setting(txtMainSubAccID.Text).Rows[0][10].ToString();

            try
            {
                // When check_Parent finds rows for the root, the value from check_Parent1 is
                // parsed as a decimal and incremented, so 2105007 becomes 2105008. When it finds
                // none, the new code is the main code with 001 appended, so 2105 gives 2105001.
                // Exceptions leave newAcc unchanged.
                acc = rec0.search_acc_root(mainAcc).Rows[0][0].ToString();
                newAcc = rec0.check_Parent1(acc).Rows[0][0].ToString();
                if (rec0.check_Parent(acc).Rows.Count == 0)
                    newAcc = mainAcc + "001";
                if (rec0.check_Parent(acc).Rows.Count > 0)
                    newAcc = Convert.ToString(Convert.ToDecimal(newAcc) + 1);
            }
            catch { }

            rec0.add_new_acc(newAcc, txtContractorName.Text, "حساب تفصيلي", txtMainSubAccID.Text, "");
            rec0.Update_add_record("حساب تفصيلي", newAccNaser, GroupLinked, oldAcc, newAcc, t);
            ContractorID = newAcc;
            txtContractorID.Text = newAcc;
            #endregion
        }

        /// <summary>
        /// Creates the contractor's retention account the same way as Add_SubContractorAccID, but
        /// under txtMainHajezAccID. The new account's name is a fixed prefix plus the contractor
        /// name. Returning early leaves HajezID empty, which btnNew_Click does not check.
        /// </summary>
        private void Add_HajezAccID()
        {
            #region
            txtHajezAccID.Text = "";
            txtHajezAccName.Text = "";
            HajezID = "";
            ALTENIX.BL.records rec0 = new ALTENIX.BL.records();
            string mainAcc = "", acc = "";
            string newAcc = ""; string newAccNaser, GroupLinked, oldAcc, t;
            if (rec.Search_acc_name(txtMainHajezAccID.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب حجوزات حسن تنفيذ مقاولي الباطن الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
                frm.mode = 2;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    txtMainHajezAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainHajezAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                if (rec.Search_acc_name(txtMainHajezAccID.Text).Rows.Count == 0) return;
            }
            mainAcc = txtMainHajezAccID.Text;
            newAccNaser = rec0.get_record_setting(txtMainHajezAccID.Text).Rows[0][3].ToString();
            GroupLinked = rec0.get_record_setting(txtMainHajezAccID.Text).Rows[0][2].ToString();
            oldAcc = rec0.get_record_setting(txtMainHajezAccID.Text).Rows[0][1].ToString();
            t = rec0.get_record_setting(txtMainHajezAccID.Text).Rows[0][10].ToString();

            try
            {
                acc = rec0.search_acc_root(mainAcc).Rows[0][0].ToString();
                newAcc = rec0.check_Parent1(acc).Rows[0][0].ToString();
                if (rec0.check_Parent(acc).Rows.Count == 0)
                    newAcc = mainAcc + "001";
                if (rec0.check_Parent(acc).Rows.Count > 0)
                    newAcc = Convert.ToString(Convert.ToDecimal(newAcc) + 1);
            }
            catch { }

            rec0.add_new_acc(newAcc, "حجوزات حسن التنفيذ " + txtContractorName.Text, "حساب تفصيلي", txtMainHajezAccID.Text, "");
            rec0.Update_add_record("حساب تفصيلي", newAccNaser, GroupLinked, oldAcc, newAcc, t);

            HajezID = newAcc;
            txtHajezAccID.Text = newAcc;
            txtHajezAccName.Text = "حجوزات حسن التنفيذ " + txtContractorName.Text;
            #endregion
        }

        /// <summary>
        /// Creates a new contract header and switches the form into edit mode for it. A true value
        /// in column 4 of the user's admin row blocks users with read-only permission.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {

            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            #region
            ALTENIX.PL.Subcontractor.frmAddNewContract frmAddNew = new ALTENIX.PL.Subcontractor.frmAddNewContract();
            frmAddNew.AddHajezAcc = chkCreateHajezAcc.Checked;
            frmAddNew.ShowDialog();

            // IsDone false means the add dialog was dismissed, so nothing on the form changes.
            if (!frmAddNew.IsDone) return;

            clearText();
            #region
            txtContractorName.Text = frmAddNew.ContractorName;
            txtPrj.Text = frmAddNew.txtPrj.Text;

            // The default conditions text is copied in only when the contract text is empty, which
            // depends on clearText having cleared it through chkErasCon.
            if (rtbMainForm1.Text == string.Empty)
                rtbMainForm1.Rtf = rtbDifCond.Rtf;

            System.Data.DataTable prjDates = new System.Data.DataTable();
            prjDates = Sub.getPrjStartEndDtae(txtPrj.Text);
            if (prjDates.Rows.Count > 0)
            {
                dtpPrjStartDate.Text = prjDates.Rows[0][0].ToString();
                dtpPrjEndDate.Text = prjDates.Rows[0][1].ToString();
            }

            #endregion
            // A new contractor gets freshly created accounts, with the retention account only when
            // chkCreateHajezAcc is checked. An existing contractor's ids and licence fields are
            // copied from the dialog.
            if (frmAddNew.rdbNewContractor.Checked)
            {
                Add_SubContractorAccID();
                if (chkCreateHajezAcc.Checked)
                    Add_HajezAccID();
            }
            else
            {
                ContractorID = frmAddNew.txtExistContractID.Text;
                txtContractorID.Text = frmAddNew.txtExistContractID.Text;
                txtContractorName.Text = frmAddNew.txtExistContractName.Text;
                HajezID = frmAddNew.txtHajezAccID.Text;
                txtHajezAccID.Text = frmAddNew.txtHajezAccID.Text;
                txtHajezAccName.Text = frmAddNew.txtHajezAccName.Text;
                txtContLicNo.Text = frmAddNew.txtContLicNo;
                txtContFacilityNo.Text = frmAddNew.txtContFacilityNo;
                txtContLabNo.Text = frmAddNew.txtContLabNo;
                dtpContLicExpire.Value = frmAddNew.dtpContLicExpire;
                txtContActive.Text = frmAddNew.ContActive;
            }
            // An empty ContractorID means no account was created or chosen, so the current record
            // is redisplayed and nothing is saved.
            if (ContractorID == string.Empty)
            {
                getLastSubContcractorNo();
            }
            else
            {
                dtpContDate.Value = DateTime.Now;
                mode = 0;
                edit = 1;
                // The number and id come from the database before the header is inserted with
                // them.
                txtContNo.Text = Sub.get_last_SubContractor_No().Rows[0][0].ToString();
                txtContID.Text = Sub.get_last_SubContractor_ID().Rows[0][0].ToString();
                Sub.AddSubContractorNo(txtContID.Text, txtContNo.Text, ContractorID, HajezID, txtPrj.Text, txtWorType.Text, txtRemarks.Text, dtpContDate.Value, dtpContStartDate.Value, dtpContEndDate.Value, dtpPrjStartDate.Value, dtpPrjEndDate.Value, rdbQty.Checked, chkAmtIncTax.Checked, txtHajezPercent.Text, txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text);
                Cursor.Current = Cursors.WaitCursor;
                // dt is reloaded to include the new header, and the grid gets 10 blank detail
                // rows.
                dt = Sub.getLastSubContractorNo();
                dt1 = Sub.getSupContractorDetales(txtContID.Text);
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                write();
                try
                {
                    // The position box shows the new record count, and navigation is disabled
                    // while the new contract is edited.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch { txtPosition.Text = "1"; };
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
                    DocNovigatAttach.Doc = "عقد" + txtContNo.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
                #endregion
            }
        }
    }
}
