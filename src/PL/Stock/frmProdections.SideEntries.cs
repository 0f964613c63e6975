/*
 * Runs the production form's assembly button and its side-entries grid (dgvSideEnt), a
 * debit/credit grid edited in place. The assembly handler checks the current DGV_voucher1 row and
 * opens frmProdectionPross with a unit price and total built from that row's amount plus
 * txtDebitTotal1. It seeds the wizard with item codes from DGV_voucher, writes its results back
 * into blank cells and reruns the balance routines. The side-entry handlers share the form's edit
 * flag (1 allows changes), the stopColSideEnt column limit for Enter navigation, and SideEntDt as
 * the grid's data source; the grid's last row is painted as a totals row that navigation, deletion
 * and the pickers skip. Account and cost-center cells are filled by typing a code and pressing
 * Enter or through the shared search dialogs, and leaving a cell blanks unknown codes and
 * non-numeric amounts before SideEntBlance recomputes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        /// <summary>
        /// Opens the product assembly wizard for the current DGV_voucher1 row and copies what the
        /// user confirms back into DGV_voucher, then refreshes the balances.
        /// </summary>
        private void btnPrdAsm_Click(object sender, EventArgs e)
        {
            // Assembly needs the amount and a non-zero quantity of the current DGV_voucher1 row.
            // Without them, the user is told and nothing opens.
            decimal qtyValue;
            // The amount is only tested for blankness, but the quantity must parse as a decimal
            // and be non-zero because it becomes the divisor of the unit price below.
            if (DGV_voucher1.CurrentRow.Cells[(int)col1.ColAmount].FormattedValue.ToString() == string.Empty
                || !decimal.TryParse(DGV_voucher1.CurrentRow.Cells[(int)col1.Qty].FormattedValue.ToString(), out qtyValue)
                || qtyValue == 0)
            {
                // The message uses the shared frmOK instance, so its label text and colors are set
                // again before each modal ShowDialog.
                PL.frmOK.get_Ok.lblText.Text = "بيانات المادة في السطر المشار اليه غير مكتملة";
                PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            frmProdectionPross frm = new frmProdectionPross();
            frm.Text = "معالج تجميع المنتجات";
            frm.lblTitle.Text = "تجميع المنتج " + DGV_voucher1.CurrentRow.Cells[(int)col1.ColItemName].FormattedValue.ToString();
            frm.txtQty.Text = DGV_voucher1.CurrentRow.Cells[(int)col1.Qty].FormattedValue.ToString();
            // Unit price is (row amount + txtDebitTotal1) / quantity and the total is the same sum
            // undivided; e.g. amount 900, txtDebitTotal1 100 and quantity 4 give a price of 250
            // and a total of 1000.
            frm.txtPrice.Text = ((Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[(int)col1.ColAmount].FormattedValue.ToString()) + Convert.ToDecimal(txtDebitTotal1.Text)) / Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[(int)col1.Qty].FormattedValue.ToString())).ToString();
            frm.txtTotal.Text = (Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[(int)col1.ColAmount].FormattedValue.ToString()) + Convert.ToDecimal(txtDebitTotal1.Text)).ToString();

            // The text in Point_DT's first row at the PointAmount column is appended after the
            // decimal point as the fraction part of a custom format; for example, if it holds
            // "00", a price of 250 is shown as 250.00.
            frm.txtPrice.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", Convert.ToDecimal(frm.txtPrice.Text)));
            frm.txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", Convert.ToDecimal(frm.txtTotal.Text)));
            // Rows.Count - 1 leaves out DGV_voucher's trailing row; every other row's item code
            // goes into the wizard grid at the same index, and one extra empty row is added after
            // the loop.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                frm.dataGridView1.Rows.Add();
                frm.dataGridView1.Rows[i].Cells[0].Value = DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString();
            }
            frm.dataGridView1.Rows.Add();
            frm.ShowDialog();
           
            // A select value of 0 from the wizard means nothing is written back and the balances
            // are not recalculated.
            if (frm.select == 0)
                return;

            // Rows are matched by index: a wizard row is used only when its first cell still
            // equals the item code of the DGV_voucher row at that index, and only blank quantity
            // or amount cells are filled, so values already typed are kept.
            for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
            {
                if (frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() == DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString())
                {
                    if (DGV_voucher.Rows[i].Cells[(int)col.ColQty].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[i].Cells[(int)col.ColQty].Value = frm.dataGridView1.Rows[i].Cells[(int)col1.ColItemName].FormattedValue.ToString();
                    if (DGV_voucher.Rows[i].Cells[(int)col.ColAmount].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[i].Cells[(int)col.ColAmount].Value = frm.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                }
               
            }

            // The balance routines run after the writes so the totals include the newly filled
            // cells.
            call_balance();
            call_balance1();
            call_balance();
            call_balance1();
        }

        #region  قيود جانبية

        /// <summary>
        /// Clicking column 0 (the row-number column) in edit mode switches to full-row selection,
        /// which the delete button and the row context menu rely on; any other column returns to
        /// RowHeaderSelect. With no current cell, col stays 0.
        /// </summary>
        private void dgvSideEnt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch
            {

            }

            if (col == 0 && edit == 1)
            {
                dgvSideEnt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dgvSideEnt.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Opens a picker for the double-clicked cell (F12 in PreviewKeyDown calls this too):
        /// column 3 opens the account search and column 6 the cost-center search, only in edit mode
        /// and never on the last row.
        /// </summary>
        private void dgvSideEnt_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSideEnt.RowCount == 0)
                return;

            int rowEntSide = dgvSideEnt.CurrentCell.RowIndex;
            if (e.RowIndex != -1 && e.ColumnIndex == 3 && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
            {
                // mode = 1 is set on the shared dialog before showing it; the row's account code
                // is handed over through Settings.Default.AccID only when the cell is not blank,
                // otherwise the previously stored AccID stays.
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch .Clear();
                if (dgvSideEnt.Rows[rowEntSide].Cells[(int)Ent.ColAccNum].FormattedValue.ToString() != string.Empty)
                    ALTENIX.Properties.Settings.Default.AccID = dgvSideEnt.Rows[rowEntSide].Cells[(int)Ent.ColAccNum].FormattedValue.ToString();
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    try
                    {
                        // The pending edit is committed before Value is assigned, so the dialog's
                        // code and name replace the cell contents rather than the text still in
                        // the editing control.
                        dgvSideEnt.NotifyCurrentCellDirty(true);
                        dgvSideEnt.EndEdit();
                        // Cells 0 and 1 of the dialog's current row are taken as code and name;
                        // any exception here, such as the dialog having no current row, is
                        // swallowed and the row stays as it was.
                        dgvSideEnt.Rows[rowEntSide].Cells[(int)Ent.ColAccNum].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dgvSideEnt.Rows[rowEntSide].Cells[(int)Ent.ColAccName].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        auto_size_col(dgvSideEnt, 0);
                    }
                    catch
                    {
                    }
                }
            }

            // The cost-center picker follows the same pattern: confirm in the dialog, commit,
            // write code and name, resize columns.
            if (e.ColumnIndex == 6 && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
            {
                try
                {
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        dgvSideEnt.NotifyCurrentCellDirty(true);
                        dgvSideEnt.EndEdit();
                        dgvSideEnt.Rows[rowEntSide].Cells[(int)Ent.ColCoastDawrNum].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dgvSideEnt.Rows[rowEntSide].Cells[(int)Ent.ColCoastDawrName].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        auto_size_col(dgvSideEnt, 0);
                        // After a cost center is chosen, the cursor moves to column 7 of the same
                        // row so entry continues from there.
                        dgvSideEnt.CurrentCell = dgvSideEnt[7, rowEntSide];
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Outside edit mode nothing is recalculated; otherwise each committed edit rewrites the
        /// row numbers and reruns SideEntBlance before the columns are resized.
        /// </summary>
        private void dgvSideEnt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            if (edit == 0)
                return;

            row_num(dgvSideEnt);
            SideEntBlance();
            int col = dgvSideEnt.CurrentCell.ColumnIndex;
            if (edit == 1)
                auto_size_col(dgvSideEnt, 0);
        }
     
        /// <summary>
        /// Highlights the entered cell and its header in edit mode; CellLeave undoes these colors.
        /// Column 0 is left alone because it is custom-painted as the row number.
        /// </summary>
        private void dgvSideEnt_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = dgvSideEnt.CurrentCell.ColumnIndex;
            int row = dgvSideEnt.CurrentCell.RowIndex;
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn cmb = dgvSideEnt.Columns[col];
                cmb.HeaderCell.Style.BackColor = Color.Orange; //header column color
                cmb.HeaderCell.Style.ForeColor = Color.Blue; //header column fore color
                dgvSideEnt.CurrentCell.Style.BackColor = Color.Yellow; //current row selection background color
                dgvSideEnt.CurrentCell.Style.ForeColor = Color.Blue;  // current row selection fore color
            }
        }
 
        /// <summary>
        /// Each formatted cell gets its value as tooltip; when e.Value is null the ToString call
        /// throws, the exception is swallowed and the tooltip is left unchanged.
        /// </summary>
        private void dgvSideEnt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell c = dgvSideEnt.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Cleanup when focus leaves a cell: commit the edit, reset the highlight, reformat the
        /// amount columns, drop per-cell styles, validate account and cost-center codes and
        /// amounts, then rebalance. The steps after the try block run even if the highlight reset
        /// fails.
        /// </summary>
        private void dgvSideEnt_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSideEnt.IsCurrentCellInEditMode)
            {
                dgvSideEnt.Focus(); //commit the edit
            }
            dgvSideEnt.EndEdit();
            try
            {
                int col = dgvSideEnt.CurrentCell.ColumnIndex;
                int row = dgvSideEnt.CurrentCell.RowIndex;
                if (col != 0)
                {
                    DataGridViewColumn cmb = dgvSideEnt.Columns[col];
                    cmb.HeaderCell.Style.BackColor = SystemColors.ButtonFace; //header column color
                    dgvSideEnt.CurrentCell.Style.BackColor = Color.White; //current row selection background color
                    cmb.HeaderCell.Style.ForeColor = Color.Black; //header column fore color
                    dgvSideEnt.CurrentCell.Style.ForeColor = Color.Black;  // current row selection fore color
                }

                if (edit == 1)
                {
                    // Columns 1 and 2 are the amount columns whose totals the last row shows;
                    // Decimal_Point reformats them only in edit mode.
                    Decimal_Point(1, (int)ColType.PointAmount, dgvSideEnt);
                    Decimal_Point(2, (int)ColType.PointAmount, dgvSideEnt);

                }
            }
            catch
            {
            }

            // Clearing every cell's Style removes the yellow highlight set in CellEnter; checking
            // HasStyle first avoids creating a style object for cells that never had one.
            for (int r = 0; r < dgvSideEnt.RowCount; r++)
            {
                for (int col = 0; col < dgvSideEnt.ColumnCount; col++)
                {
                    if (dgvSideEnt.Rows[r].Cells[col].HasStyle)
                    {
                        dgvSideEnt.Rows[r].Cells[col].Style = null;
                    }
                }
            }
            // An account code that DataTable.Select finds nowhere in the main form's AccCard table
            // blanks both code and name; single quotes are doubled so the typed code cannot break
            // the filter expression.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].Value = "";
                dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccName].Value = "";
            }
            // The same check runs against CostCard for the cost-center code and name.
            if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].Value = "";
                dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrName].Value = "";
            }

            // Non-numeric text in columns 1 and 2 is cleared before SideEntBlance runs, so only
            // numbers or blanks remain in the amount columns.
            chk_numiricSideEnt(1, dgvSideEnt);
            chk_numiricSideEnt(2, dgvSideEnt);
            SideEntBlance();
        }

        /// <summary>
        /// Commits the edit and blanks the given cell of the current row if its formatted text does
        /// not parse as a decimal under the current culture; e.g. "12a" becomes empty, while
        /// "1,250.5" parses with an en-US culture and stays.
        /// </summary>
        private void chk_numiricSideEnt(int cell, DataGridView dgv)
        {
            dgv.EndEdit();

            decimal result;
            bool isParsable = Decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out result);
            if (!isParsable)
                dgv.CurrentRow.Cells[cell].Value = "";
        }
 
        /// <summary>
        /// Custom-paints three kinds of cells and sets Handled so default painting is skipped:
        /// column headers with a background image (a highlighted one for the current column in edit
        /// mode), the row number in column 0, and every cell of the last row as totals. An
        /// exception, such as no current cell, is swallowed before Handled is set, so that cell
        /// paints normally.
        /// </summary>
        private void dgvSideEnt_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush b = new SolidBrush(Color.Black);
                int selcol = dgvSideEnt.CurrentCell.ColumnIndex;
                StringFormat string_format = new StringFormat();
                string_format.Alignment = StringAlignment.Center;
                int x, y, w, h;

                y = e.CellBounds.Y;
                x = e.CellBounds.X;
                w = e.CellBounds.Width;
                h = e.CellBounds.Height;
                // r1 moves the text 5 pixels down inside the cell bounds.
                RectangleF r1 = new RectangleF(x, y + 5, w, h);

                Pen p = new Pen(dgvSideEnt.GridColor, 1);
                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == selcol && edit == 1) b = new SolidBrush(Color.Blue); else b = new SolidBrush(Color.Black);

                        // The selected-column image appears only in edit mode, matching the orange
                        // header color CellEnter sets.
                        if (i == selcol && edit == 1) e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds); else e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dgvSideEnt.Columns[i].HeaderText, f, b, r1, string_format);

                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;

                        b.Dispose();
                    }

                }

                // Column 0 of the last row also matches here, but the totals loop below draws over
                // it with the totals background.
                for (int i = 0; i < dgvSideEnt.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b1 = new SolidBrush(Color.Black);



                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        // A null row number makes ToString throw after the background is drawn, so
                        // the exception is swallowed and that cell falls back to default painting.
                        e.Graphics.DrawString(dgvSideEnt.Rows[i].Cells[0].Value.ToString(), f, b1, e.CellBounds, string_format);
                        e.Handled = true;

                        b1.Dispose();
                    }

                }
                // The last row shows txtDebitTotal1 under column 1, txtCreditTotal1 under column 2
                // and a fixed label under column 5; its other cells get only the background and
                // border.
                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    if (e.RowIndex == dgvSideEnt.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 1) e.Graphics.DrawString(txtDebitTotal1.Text, f, b1, r1, string_format);
                        if (i == 2) e.Graphics.DrawString(txtCreditTotal1.Text, f, b1, r1, string_format);
                        if (i == 5) e.Graphics.DrawString("مجـــاميــع", f, b1, r1, string_format);


                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;

                        b1.Dispose();
                    }

                }
            }
            catch
            {
            }
        }
      
        /// <summary>
        /// Opens a non-modal frmColumnsSearch owned by this form for the double-clicked column,
        /// passing the grid, column and current row. Columns 1 and 2 are flagged numeric, and a
        /// read-only column sets enable_replace to 1.
        /// </summary>
        private void dgvSideEnt_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dgvSideEnt.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (col == 1 || col == 2) frm.isNum = true;
                if (dgvSideEnt.Columns[col].ReadOnly) frm.enable_replace = 1;

                frm.lblColName.Text = dgvSideEnt.Columns[col].Name;
                frm.dgv = dgvSideEnt;
                if (dgvSideEnt.CurrentCell != null) frm.selectedRow = dgvSideEnt.CurrentCell.RowIndex;
                frm.col = dgvSideEnt.Columns[e.ColumnIndex].Index;
                // An instance already open under the name "frmColumnsSearch" is closed before the
                // new one is shown.
                Form fr = Application.OpenForms["frmColumnsSearch"];
                if (fr != null) fr.Close();
                frm.Show(this);
            }
        }

        /// <summary>
        /// After data binding, reapplies the Ctrl+S column limit: all columns white, then those
        /// after stopColSideEnt orange. A value of 0 leaves the colors untouched.
        /// </summary>
        private void dgvSideEnt_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopColSideEnt == 0)
                return;
            for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
            {
                dgvSideEnt.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopColSideEnt + 1; i < dgvSideEnt.ColumnCount; i++)
                    dgvSideEnt.Columns[i].DefaultCellStyle.BackColor = Color.Orange;

            }
            catch
            {
                stopColSideEnt = 0;
            }
           
        }
      
        /// <summary>
        /// The editing TextBox is reused between cells, so the PreviewKeyDown handler is removed
        /// before it is added, keeping one subscription; otherwise a key would run the handler once
        /// per earlier edit.
        /// </summary>
        private void dgvSideEnt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                txt = e.Control as DataGridViewTextBoxEditingControl;
                ((DataGridViewTextBoxEditingControl)(txt)).PreviewKeyDown -= new PreviewKeyDownEventHandler(dgvSideEnt_PreviewKeyDown);
                ((DataGridViewTextBoxEditingControl)(txt)).PreviewKeyDown += new PreviewKeyDownEventHandler(dgvSideEnt_PreviewKeyDown);
            }


            // Column 5 gets suggestions from column 0 of rec.get_remarks, the account column from
            // column 1 of rec.get_acc_name, and the cost-center column from column 1 of
            // cst.get_coast; any other column gets an empty table and autocomplete switched off.
            DataTable source = new DataTable();

            if (dgvSideEnt.CurrentCell.ColumnIndex == 5) source = rec.get_remarks();
            if (dgvSideEnt.CurrentCell.ColumnIndex == (int)Ent.ColAccNum) source = rec.get_acc_name();
            if (dgvSideEnt.CurrentCell.ColumnIndex == (int)Ent.ColCoastDawrNum) source = cst.get_coast();
            AutoCompleteStringCollection namesCollection = new AutoCompleteStringCollection();

            foreach (DataRow dr in source.Rows)
            {
                if (dgvSideEnt.CurrentCell.ColumnIndex == 5) namesCollection.Add(dr[0].ToString());
                if (dgvSideEnt.CurrentCell.ColumnIndex == (int)Ent.ColAccNum) namesCollection.Add(dr[1].ToString());
                if (dgvSideEnt.CurrentCell.ColumnIndex == (int)Ent.ColCoastDawrNum) namesCollection.Add(dr[1].ToString());
            }
            if (dgvSideEnt.CurrentCell.ColumnIndex == 5 || dgvSideEnt.CurrentCell.ColumnIndex == (int)Ent.ColAccNum || dgvSideEnt.CurrentCell.ColumnIndex == (int)Ent.ColCoastDawrNum)
            {
                txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txt.AutoCompleteCustomSource = namesCollection;
                }
            }
            else
            {
                txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }
        
        /// <summary>
        /// Right-click on column 0 in edit mode with full-row selection shows contextMenuStrip1;
        /// right-click on any other column shows contextMenuStrip2 if the grid has rows. With no
        /// current cell, col stays 0.
        /// </summary>
        private void dgvSideEnt_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch
            {

            }
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && dgvSideEnt.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (dgvSideEnt.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right && col != 0)
            {

                contextMenuStrip2.Show(Control.MousePosition);

            }
        }
      
        /// <summary>
        /// Keyboard driver for the grid, which does nothing outside edit mode: F12 opens the
        /// picker, F4 deletes rows, F5 copies from above, Insert clicks btnInertRowSideEnt, F3
        /// balances the current row, Ctrl+S sets the column limit and Enter commits and moves.
        /// </summary>
        private void dgvSideEnt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (edit == 0)
                return;

            int row = 0;
            int Endrow = 0;
            int col = 0;

            // With no current cell, row, Endrow and col fall back to 0.
            try
            {
                row = dgvSideEnt.CurrentCell.RowIndex;
                Endrow = dgvSideEnt.CurrentCell.RowIndex;
                col = dgvSideEnt.CurrentCell.ColumnIndex;

            }
            catch
            {
                row = 0;
                Endrow = 0;
                col = 0;
            }
            if (e.KeyCode == Keys.F12)
            {

                // F12 passes the current cell's column and row, so the pickers in
                // dgvSideEnt_CellDoubleClick act as if that cell had been double-clicked.
                dgvSideEnt_CellDoubleClick(dgvSideEnt, new DataGridViewCellEventArgs(dgvSideEnt.CurrentCell.ColumnIndex, dgvSideEnt.CurrentRow.Index));

            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRowSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicateSideEnt.PerformClick();

            }

            if (e.KeyCode == Keys.Insert)
            {
                btnInertRowSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                btnCloseBalanceTableSideEnt.PerformClick();
            }

            if (e.KeyCode == Keys.Return) dgvSideEnt.EndEdit();

            // Enter on a filled column-1 amount moves the cursor to column 2 of the same row.
            if (e.KeyCode == Keys.Return && col == 1 && edit == 1 && dgvSideEnt.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();
                dgvSideEnt.CurrentCell = dgvSideEnt[2, Endrow]; //enabled row

            }
            // Enter on a typed account code: exactly one match from rec.Search_acc_name fills the
            // name and replaces the code with the stored one; no match or several matches open the
            // account dialog seeded with the typed text.
            if (e.KeyCode == Keys.Return && col == (int)Ent.ColAccNum && edit == 1 && dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();

                if (rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString()).Rows.Count == 1 && dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString() != string.Empty)
                {
                    dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccName].Value = rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString()).Rows[0][1].ToString();
                    dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].Value = rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dgvSideEnt);
                    auto_size_col(dgvSideEnt, 0);

                }
                else
                {
                    if (dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString() != string.Empty)
                    {
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dgvSideEnt.CurrentRow.Cells[(int)Ent.ColAccNum].FormattedValue.ToString();
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();

                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {

                            // The dialog's choice is written to Endrow, the row captured before
                            // the dialog opened, not to whatever row is current afterwards.
                            dgvSideEnt.Rows[Endrow].Cells[(int)Ent.ColAccNum].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dgvSideEnt.Rows[Endrow].Cells[(int)Ent.ColAccName].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(dgvSideEnt);
                            auto_size_col(dgvSideEnt, 0);

                        }
                    }
                }

            }

            // Cost-center codes follow the same single-match-or-dialog rule, except on the last
            // row.
            if (e.KeyCode == Keys.Return && col == (int)Ent.ColCoastDawrNum && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count -1 && dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();

                if (cst.get_coast_search(dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString()).Rows.Count == 1 && dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString() != string.Empty)
                {
                    dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].Value = cst.get_coast_search(dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString()).Rows[0][0].ToString();
                    dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrName].Value = cst.get_coast_search(dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString()).Rows[0][1].ToString();
                    row_num(dgvSideEnt);
                    auto_size_col(dgvSideEnt, 0);

                }
                else
                {
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();

                    if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                      
                        dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrNum].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dgvSideEnt.CurrentRow.Cells[(int)Ent.ColCoastDawrName].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        row_num(dgvSideEnt);
                        auto_size_col(dgvSideEnt, 0);

                    }
                }

            }




            // Ctrl+S sets stopColSideEnt to the current column: the columns after it turn orange
            // and Enter wraps to the next row after that column instead of after the last one. The
            // Enter handling treats 0 as no limit.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopColSideEnt = dgvSideEnt.CurrentCell.ColumnIndex;
                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    dgvSideEnt.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int i = stopColSideEnt + 1; i < dgvSideEnt.ColumnCount; i++)
                        dgvSideEnt.Columns[i].DefaultCellStyle.BackColor = Color.Orange;

                }
                catch
                {
                    stopColSideEnt = 0;
                }
            }

           



            // Enter with no modifiers moves right, skipping hidden columns, up to column EndCol -
            // 1, then wraps to column 1 of the next row. E.g. with stopColSideEnt = 4, EndCol is
            // 5: Enter in column 3 moves to column 4, and Enter in column 4 wraps to column 1 of
            // the next row.
            if (e.KeyData == Keys.Return && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
            {
                dgvSideEnt.EndEdit();
                int EndCol = 0;
                if (stopColSideEnt == 0) EndCol = dgvSideEnt.ColumnCount;
                else EndCol = stopColSideEnt + 1;
                int colSide = dgvSideEnt.CurrentCell.ColumnIndex;
                int rowSide = dgvSideEnt.CurrentCell.RowIndex;
                int Selectedrow = dgvSideEnt.CurrentCell.RowIndex;

                if (colSide < EndCol - 1)
                {
                    // Each pass checks the column right after colSide and steps past it while it
                    // is hidden; the final increment then lands on the next visible column.
                    for (int i = colSide; i < dgvSideEnt.ColumnCount - 1; i++)
                        if (!dgvSideEnt.Columns[colSide + 1].Visible)
                        {
                            colSide++;
                        }
                    colSide++;
                }
                else
                {
                    colSide = 1;
                    rowSide++;

                }

                // When the target would be the last (totals) row, a blank row is appended to
                // SideEntDt and rebound, so the cursor lands on an entry row.
                if (rowSide == dgvSideEnt.RowCount - 1)
                {
                    SideEntDt.Rows.Add();
                    dgvSideEnt.DataSource = SideEntDt;
                    row_num(dgvSideEnt);
                }


                // If the target cell cannot be selected, for example because it is hidden or out
                // of range, the cursor falls back to column 1 of the row after it, appending a row
                // first when the starting row was the second to last.
                try
                {
                    dgvSideEnt.CurrentCell = dgvSideEnt[colSide, rowSide]; //enabled row
                }
                catch
                {
                    if (Selectedrow == dgvSideEnt.RowCount - 2)
                    {
                        SideEntDt.Rows.Add();
                        dgvSideEnt.DataSource = SideEntDt;
                        row_num(dgvSideEnt);
                    }
                    dgvSideEnt.CurrentCell = dgvSideEnt[1, rowSide + 1]; //enabled row
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dgvSideEnt.EndEdit();

            }
        }

        /// <summary>
        /// Keyboard row deletion is always cancelled; rows are removed only through
        /// btnDelRowSideEnt_Click, which keeps the last row.
        /// </summary>
        private void dgvSideEnt_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
     
        #endregion

        #region قفل جدول القيود الجانبية

        /// <summary>
        /// Puts the balancing amount on the current row: both amounts are set to "0", balances are
        /// recomputed, then a negative txtBalance goes into column 1 as a positive value and a
        /// positive one into column 2. E.g. -150 gives 150 in column 1 and a blank column 2; a zero
        /// balance leaves both at "0". Parse errors are swallowed.
        /// </summary>
        private void btnCloseBalanceTableSideEnt_Click(object sender, EventArgs e)
        {
            int row = 0;
            try
            {
                row = dgvSideEnt.CurrentCell.RowIndex;
                dgvSideEnt.Rows[row].Cells[1].Value = "0";
                dgvSideEnt.Rows[row].Cells[2].Value = "0";

                call_balance();

                if (edit == 1)
                {
                    SideEntBlance();
                    if (Convert.ToDecimal(txtBalance.Text) < 0)
                    {
                        dgvSideEnt.Rows[row].Cells[2].Value = "";
                        dgvSideEnt.Rows[row].Cells[1].Value = ((Convert.ToDecimal(txtBalance.Text) * -1)).ToString();
                    }
                    if (Convert.ToDecimal(txtBalance.Text) > 0)
                    {
                        dgvSideEnt.Rows[row].Cells[1].Value = "";
                        dgvSideEnt.Rows[row].Cells[2].Value = txtBalance.Text;
                    }
                    SideEntBlance();

                }
            }
            catch
            {
            }

        }
       
        #endregion 

        #region اضافة  /إلغاء /مكرر

        /// <summary>
        /// Deletes every selected row after confirmation through the shared frmTowBtn dialog, where
        /// a select of 0 cancels; the last row is never removed, a single-row grid is left alone,
        /// and row numbers are rewritten afterwards.
        /// </summary>
        private void btnDelRowSideEnt_Click(object sender, EventArgs e)
        {
            if (dgvSideEnt.Rows.Count == 1)
                return;
            
            PL.frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            PL.frmTowBtn.get_TowBtn.ShowDialog();
            if (PL.frmTowBtn.get_TowBtn.select == 0)
            {
                return;
            }


            try
            {
                foreach (DataGridViewRow r in dgvSideEnt.SelectedRows)
                {
                    if (r.Index == dgvSideEnt.Rows.Count - 1)
                    {
                    }
                    else
                        dgvSideEnt.Rows.Remove(r);
                }
                row_num(dgvSideEnt);

            }
            catch
            {
            }

        }

        /// <summary>
        /// Copies into the current cell the value of the nearest non-blank cell above it in the
        /// same column; columns 3 and 4 are always copied together as a pair. Outside edit mode
        /// nothing changes.
        /// </summary>
        private void btnDuplicateSideEnt_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int rowentside = dgvSideEnt.CurrentCell.RowIndex;
                    int col = dgvSideEnt.CurrentCell.ColumnIndex;
                   
                    // Trace: with the current row 5, rows 4 and 3 blank and row 2 filled,
                    // rowentside steps 5, 4, 3 and stays there, so the value comes from row 2. On
                    // row 0, or when a Value is null, the read throws and the exception is
                    // swallowed.
                    for (int i = 0; i < dgvSideEnt.Rows.Count; i++)
                    {
                        if (dgvSideEnt.Rows[rowentside - 1].Cells[col].Value.ToString() == string.Empty)
                            rowentside -= 1;
                    }
                    dgvSideEnt.CurrentRow.Cells[col].Value = dgvSideEnt.Rows[rowentside - 1].Cells[col].Value;
                    if (col == 3)
                    {
                        dgvSideEnt.CurrentRow.Cells[col].Value = dgvSideEnt.Rows[rowentside - 1].Cells[col].Value;
                        dgvSideEnt.CurrentRow.Cells[col + 1].Value = dgvSideEnt.Rows[rowentside - 1].Cells[col + 1].Value;
                    }
                    if (col == 4)
                    {
                        dgvSideEnt.CurrentRow.Cells[col].Value = dgvSideEnt.Rows[rowentside - 1].Cells[col].Value;
                        dgvSideEnt.CurrentRow.Cells[col - 1].Value = dgvSideEnt.Rows[rowentside - 1].Cells[col - 1].Value;
                    }
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, the last row
        /// included; outside edit mode nothing changes.
        /// </summary>
        private void btnDuplicateAllSideEnt_Click(object sender, EventArgs e)
        {

            int rowentside = dgvSideEnt.CurrentCell.RowIndex;
            int col = dgvSideEnt.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = rowentside + 1; i < dgvSideEnt.RowCount; i++)
                        dgvSideEnt.Rows[i].Cells[col].Value = dgvSideEnt.Rows[rowentside].Cells[col].Value;
                }
            }
            catch
            {
            }
         

        }

        #endregion
    }
}
