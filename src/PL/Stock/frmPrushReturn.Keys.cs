/*
 * Drives keyboard and toolbar editing for a voucher grid form. Grid keys and form keys both handle
 * product lookup, cursor movement and row commands. On plain Enter, the form-level handler
 * resolves cost-center and account codes typed into header text boxes and maps function keys to
 * toolbar buttons. Shortcuts and context-menu items mostly call PerformClick on buttons, so a key
 * and its button take the same path and the same checks. The shared edit field gates most grid
 * changes, with 1 meaning editing. The stopCol field, set by Ctrl+S, limits how far Enter walks
 * along a row before it wraps. New rows are added to dt1, the grid is rebound to it, and row_num
 * renumbers the rows afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using ALTENIX.BL;


namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        /// <summary>
        /// Runs each time a grid cell enters edit mode. The cell editor's text box is hooked so
        /// that its keys reach dataGridView1_PreviewKeyDown. An autocomplete list is then built
        /// from the current product data. Suggestions are switched on only for column 1 and
        /// switched off for every other column.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked. Editors of other kinds, such as combo boxes, do
            // not route keys to the preview handler.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl editControl = e.Control as DataGridViewTextBoxEditingControl;
                // Removing the handler before adding it keeps exactly one subscription. The grid
                // can hand back the same editing control on later edits, and each extra
                // subscription would process every key press again.
                editControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                editControl.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }

            #region انشاء بحث تعبئة تلقائي

            // The list is rebuilt on every edit start, so it reflects the data at that moment. The
            // empty DataTable created first is replaced straight away by the result of
            // prd.get_prd().
            DataTable ProductTypeDt = new DataTable();

            ProductTypeDt = prd.get_prd();
            AutoCompleteStringCollection ProductSource = new AutoCompleteStringCollection();
            foreach (DataRow dr in ProductTypeDt.Rows)
            {
                // Column index 1 of each returned row supplies the suggestion text. Rows are added
                // in the order returned, and duplicates are kept.
                ProductSource.Add(dr[1].ToString());
            }

            #endregion
            // Column 1 is the grid column where Enter runs the product lookup in the preview
            // handler, and only that column gets suggestions.
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {


                // The as-cast yields null for editors that are not TextBox-derived, and the null
                // check skips them.
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = ProductSource;
                }
            }

            else
            {
                // Resetting the mode to None is needed because the editing control is reused
                // across columns. Without it, the Suggest setting applied in column 1 would carry
                // over into other columns.
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.None;
                }
            }

        }

        #region لنموذج الفاتورة في الادخال في شاشة الفاتورة
        /// <summary>
        /// Handles key presses from the cell editor, wired up in EditingControlShowing. It does
        /// nothing unless edit is non-zero. In order, it handles function-key shortcuts, then
        /// product lookup on Enter in column 1, then Ctrl+S to set the Enter stop column, then
        /// Enter navigation. That navigation moves across visible columns, wraps to the next row,
        /// and adds rows to dt1 as needed.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            string c = "";
            // c holds the product cell's text before the EndEdit calls below run. Later
            // comparisons against column 1 use it to decide whether the product changed, so units
            // and price are reloaded only for a different product.
            c =  DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();

        
            int rowIndx;
            int rowIndx2;
            int colid;
            // If there is no current cell, the index reads throw, and all three indices fall back
            // to 0. rowIndx2 is the row index that every later row write in this method uses.
            try
            {
                rowIndx = DGV_voucher.CurrentCell.RowIndex;
                rowIndx2 = DGV_voucher.CurrentCell.RowIndex;
                colid = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                rowIndx = 0;
                rowIndx2 = 0;
                colid = 0;
            }
            #region  ضفط أزرار إدراج وحذف في المكتبة والمستندات
            // F12 reuses the cell double-click handler, passing in the current cell's column and
            // row as if that cell had been double-clicked.
            if (e.KeyCode == Keys.F12)
            {

                dataGridView1_CellDoubleClick(DGV_voucher, new System.Windows.Forms.DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }

            // F4, F5 and Insert go through the delete-row, duplicate-cell and insert-row buttons.
            // That way the delete confirmation and the edit-mode checks inside those handlers also
            // apply to the keys.
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }

            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }

            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }
            #endregion

            // EndEdit commits the editor's pending text into the cell, so the lookups below read
            // the value the user just typed.
            if (e.KeyCode == Keys.Return)
                DGV_voucher.EndEdit();
            // Product lookup runs for Enter in column 1 while editing with a non-empty product
            // cell. If search_get_prd returns exactly one row, that row fills the grid row
            // directly. Zero or several rows open the product search dialog, pre-filled with the
            // typed text.
            if (e.KeyCode == Keys.Return && colid == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    // Column 3 of the matched row becomes the unit index that unit and price
                    // loading use. A value there that is not an integer makes Convert.ToInt32
                    // throw.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][3].ToString());

                    // Column 1 of the match goes into cell 2. Column 0 then replaces the typed
                    // text in the product cell, so a partial entry is turned into the stored code.
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[PrdID].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString()).Rows[0][0].ToString();

                    // An empty cell 4 is set to "1" before its text is passed to FNgetPrdUnits.
                    if (DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[rowIndx2].Cells[4].Value = "1";
                    

                    
                    
                    // Units are reloaded only when column 1 now differs from c. Pressing Enter
                    // again on an unchanged product therefore keeps the row's current unit columns
                    // 3 to 6.
                    if (DGV_voucher.Rows[rowIndx2].Cells[1].FormattedValue.ToString() != c)
                        str.FNgetPrdUnits(DGV_voucher.Rows[rowIndx2].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString(), DGV_voucher, rowIndx2, 3, 4, 5,6,1);

                    // cmbDefultPrice index 0 means no automatic price. Index n reads column n-1 of
                    // the price table into cell 7. For example, SelectedIndex 2 reads column 1.
                    // The c comparison again skips unchanged products.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowIndx2].Cells[1].FormattedValue.ToString() != c)
                    {
                        DGV_voucher.Rows[rowIndx2].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }

                    // After the row is filled, rows are renumbered, column 0 is resized, and the
                    // cursor moves to column 3 of the same row.
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    DGV_voucher.CurrentCell = DGV_voucher[3, rowIndx2];
                }
                else
                {

                    #region فتح نافذة بحث في الاصناف
                    if (DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                    {
                        // The dialog's select field is read after ShowDialog returns. Only the
                        // value 1 copies the chosen row's cells 0 and 1 into cells 1 and 2 of the
                        // edited row.
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {

                            DGV_voucher.Rows[rowIndx2].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowIndx2].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            if (DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[rowIndx2].Cells[4].Value = "1";

                            // Unlike the exact-match path, this path uses unit index 1 for both
                            // units and price. Units are also reloaded without checking c.
                            str.FNgetPrdUnits(DGV_voucher.Rows[rowIndx2].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[rowIndx2].Cells[4].FormattedValue.ToString(), DGV_voucher, rowIndx2, 3, 4, 5, 6, 1);

                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowIndx2].Cells[1].FormattedValue.ToString() != c)
                            {
                                DGV_voucher.Rows[rowIndx2].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }

                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, rowIndx2];
                        }
                    }
                    #endregion
                }
            }



            #region تعليم الاعمدة المطلوبة للمفتاح اينتر
            int i, j;
            // Ctrl+S marks the current column as the last one Enter visits. All columns are first
            // reset to white, then every column after the stop column is tinted orange. stopCol is
            // kept in the field and read by the Enter navigation below.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (j = stopCol + 1; j < DGV_voucher.ColumnCount; j++)
                        DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.Orange;

                }
                catch
                {
                    // On failure, stopCol falls back to 0, which the Enter navigation treats as
                    // having no stop column.
                    stopCol = 0;
                }
            }
            #endregion

            // Enter navigation runs only while editing, and only when the cursor is not on the
            // grid's last row. KeyData is compared exactly, so Enter with a modifier such as Shift
            // does not trigger it.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int ll = 0;
                // ll is an exclusive column limit. With no stop column it is the column count,
                // otherwise stopCol + 1. For example, stopCol 5 gives ll 6: Enter moves right
                // while cc is below 5 and wraps once the cursor reaches column 5.
                if (stopCol == 0)
                    ll = DGV_voucher.ColumnCount;
                else
                    ll = stopCol + 1;
                int cc = DGV_voucher.CurrentCell.ColumnIndex;
                int rr = DGV_voucher.CurrentCell.RowIndex;
                int rr2 = DGV_voucher.CurrentCell.RowIndex;
                if (cc < (ll - 1))
                {
                    // The check always looks at column cc + 1, so it skips only a consecutive run
                    // of hidden columns directly to the right. The final cc++ then steps onto the
                    // next column. For example, starting at column 2 with column 3 hidden, cc
                    // becomes 3 and then 4.
                    for (j = cc; j < DGV_voucher.ColumnCount - 1; j++) if (!DGV_voucher.Columns[cc + 1].Visible)
                        {
                            cc++;
                        }
                    cc++;
                }
                else
                {
                    // At or past the limit, the cursor wraps to column 1 of the next row.
                    cc = 1;
                    rr++;




                }
                // When the target row is the grid's last row, a row is added to dt1 and the grid
                // is rebound before the cursor moves. This keeps a row below the cursor for the
                // next Enter.
                if (rr == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                // Setting CurrentCell throws for a cell that cannot become current, such as one
                // that is hidden or out of range. The fallback adds a row when the starting row
                // was second to last, then moves to column 1 of the row after rr.
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[cc, rr];
                }
                catch
                {
                    if (rr2 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, rr + 1];
                }

            }

            // Keys.Return and Keys.Enter have the same value. This final EndEdit commits any edit
            // still pending after navigation.
            if (e.KeyCode == Keys.Return
                || e.KeyCode == Keys.Enter)
            {
                DGV_voucher.EndEdit();
            }

        }

        /// <summary>
        /// Every user delete from the grid is cancelled. Row removal therefore happens only through
        /// btnDelRow, which asks for confirmation and keeps the last row.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion
        /// <summary>
        /// Resolves a cost-center code, but only when CostID has focus. If the search returns
        /// exactly one row, the code and name are taken from its columns 0 and 1. Otherwise the
        /// cost search dialog opens in mode 1 with the typed text, and a selection (select == 1)
        /// copies the dialog row's cells 0 and 1 back. Empty text also opens the dialog.
        /// </summary>
        private void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {

                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    // CostID.Text has already been replaced by this point, so this query searches
                    // by the stored code rather than the typed text.
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    Account.frmSearchCoast.get_Coast.mode = 1;
                    Account.frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (Account.frmSearchCoast.get_Coast.select == 1)
                    {

                        CostID.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                    }

                }
            }
        }

        /// <summary>
        /// Form-level key handler. On plain Enter it resolves whichever header code box has focus:
        /// first the cost center, then five account boxes. It then either moves focus forward or
        /// suppresses the key in the grid. Any key then maps to toolbar shortcuts, and arrow keys
        /// page between vouchers while the navigation buttons are enabled.
        /// </summary>
        private void frmPrushReturn_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {


                // Each lookup block checks Focused, so only the box the user is in is resolved on
                // this key press.
                ApplyCostSearch(txtCostCenterID, txtCostCenterName);
                #region فتح نافذة بحث في حساب الطرف العربي
                // Any exception from the account lookups or dialogs is swallowed, leaving the
                // boxes as they were when it was thrown.
                try
                {
                    if (txtAccID.Focused)
                    {

                        // For a single match, the name is written first, so the second query for
                        // the code still searches by the typed text. The code in column 0 then
                        // replaces what was typed.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();

                            #region تقيد البيانات بالاصناف العامة التفصيلية فقط
                            try
                            {
                                // Only accounts whose column 2 from searach_acc_by_ID equals the
                                // literal type label are kept. Any other type shows a red message
                                // through frmOK and clears both boxes. A failed lookup, such as
                                // one with no rows, clears them too.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch
                            {
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                            #endregion
                        }
                        else
                        {
                            // Zero or several matches open the account search dialog in mode 1,
                            // pre-filled with the typed text. An empty box opens nothing.
                            if (txtAccID.Text != string.Empty)
                            {

                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;

                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();


                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                #endregion
                #region فتح نافذة بحث في حساب قيمة النفدي
                // The cash account boxes use the same single-match, type-check and dialog flow as
                // the account boxes above.
                try
                {
                    if (txtCashID.Focused)
                    {

                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != string.Empty)
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();


                            #region تقيد البيانات بالاصناف العامة التفصيلية فقط
                            try
                            {
                                if (rec.searach_acc_by_ID(txtCashID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtCashName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtCashName.Clear();
                                    txtCashID.Clear();
                                }
                            }
                            catch
                            {
                                txtCashName.Clear();
                                txtCashID.Clear();
                            }
                            #endregion
                        }
                        else
                        {
                            if (txtCashID.Text != string.Empty)
                            {

                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCashID.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();


                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtCashID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtCashName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                #endregion
                if (e.KeyData == Keys.Return)
                {

                    #region فتح نافذة بحث في حساب القبض المبيعات
                    // The sales, discount and second discount boxes each repeat that flow. Each
                    // block has its own try, so a failure in one does not skip the others.
                    try
                    {
                        if (txtSalesID.Focused)
                        {

                            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 1 && txtSalesID.Text != string.Empty)
                            {
                                txtSalesName.Text = rec.Search_acc_name(txtSalesID.Text).Rows[0][1].ToString();
                                txtSalesID.Text = rec.Search_acc_name(txtSalesID.Text).Rows[0][0].ToString();


                                #region تقيد البيانات بالاصناف العامة التفصيلية فقط
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtSalesID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalesName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtSalesName.Clear();
                                        txtSalesID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtSalesName.Clear();
                                    txtSalesID.Clear();
                                }
                                #endregion
                            }
                            else
                            {

                                if (txtSalesID.Text != string.Empty)
                                {

                                    Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalesID.Text;
                                    Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();


                                    if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtSalesID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtSalesName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    #endregion
                    #region فتح نافذة بحث في حساب قيمة الخصم
                    try
                    {
                        if (txtDescounID.Focused)
                        {

                            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 1 && txtDescounID.Text != string.Empty)
                            {
                                txtDescounName.Text = rec.Search_acc_name(txtDescounID.Text).Rows[0][1].ToString();
                                txtDescounID.Text = rec.Search_acc_name(txtDescounID.Text).Rows[0][0].ToString();


                                #region تقيد البيانات بالاصناف العامة التفصيلية فقط
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtDescounID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtDescounName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtDescounName.Clear();
                                        txtDescounID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtDescounName.Clear();
                                    txtDescounID.Clear();
                                }
                                #endregion
                            }
                            else
                            {

                                if (txtDescounID.Text != string.Empty)
                                {

                                    Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtDescounID.Text;
                                    Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();


                                    if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtDescounID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtDescounName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    #endregion
                    #region فتح نافذة بحث في حساب قيمة خصم تجاري
                    try
                    {
                        if (txtRDescounID.Focused)
                        {

                            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 1 && txtRDescounID.Text != string.Empty)
                            {
                                txtRDescounName.Text = rec.Search_acc_name(txtRDescounID.Text).Rows[0][1].ToString();
                                txtRDescounID.Text = rec.Search_acc_name(txtRDescounID.Text).Rows[0][0].ToString();


                                #region تقيد البيانات بالاصناف العامة التفصيلية فقط
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtRDescounID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtRDescounName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtRDescounName.Clear();
                                        txtRDescounID.Clear();
                                    }
                                }
                                catch
                                {
                                    txtRDescounName.Clear();
                                    txtRDescounID.Clear();
                                }
                                #endregion
                            }
                            else
                            {

                                if (txtRDescounID.Text != string.Empty)
                                {

                                    Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtRDescounID.Text;
                                    Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();


                                    if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        txtRDescounID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txtRDescounName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    #endregion
                }
                #region تنفيذ الانتقال من الادخال بالاينتر 
                // Outside the grid, Enter moves focus forward in tab order. The null-conditional
                // call covers the case where no next control exists. SuppressKeyPress stops the
                // focused box from also processing the key.
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                #endregion
                #region تنفيذ الانتقال من الادخال بالاينتر في الشبكة
                // Inside the grid the key is also suppressed, so the cursor moves only by the
                // navigation logic in PreviewKeyDown and not by the grid's own Enter handling.
                if (e.KeyData == Keys.Return && DGV_voucher.Focused) e.SuppressKeyPress = true;
                #endregion
            }
            #region تنفيذ الامر تكرار الفاتورة 
            // Ctrl+D triggers btnDuplicatVocher. The exact KeyData comparison means extra
            // modifiers do not match.
            if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();
            #endregion

            #region تنفيذ الامر لاضافة صف جديد 
            // F9, Escape, F6, F7, F8 and F10 route to the add-row, exit, new, edit, save and print
            // buttons. PerformClick raises Click only when the button can be selected, so a
            // disabled button also disables its shortcut.
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            #endregion

            #region تنفيذ الامر لخروج من الفاتورة 
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            #endregion

            #region تنفيذ الامر لضغط زر جديد فاتورة 
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            #endregion

            #region تنفيذ الامر لتنفيذ التعديل على فاتورة 
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            #endregion

            #region تنفيذ الامر لتنفيذ الحفظ للفاتورة 
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            #endregion

            #region تنفيذ الامر لتنفيذ طباعة فاتورة 
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            #endregion

            #region تنفيذ الامر للسند التالي 
            // Right and Left page to the next and previous voucher only while btnNext and btnBack
            // are enabled. btnReload_Click disables both.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {

                btnNext.PerformClick();
            }
            #endregion

            #region تنفيذ الامر للسند السابق 
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            #endregion
            // When edit is 0, arrow keys are marked handled, so the focused control does not also
            // act on them.
            if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && edit == 0) e.Handled = true;

        }

        /// <summary>
        ///  تحديد الخيارات
        /// </summary>
        void btnReload_Click(object sender, EventArgs e)
        {
            // Refreshes the tax table and owner data, disables all four navigation buttons, and
            // reapplies options. It then calls load() when not editing, or only read_col_option()
            // while editing. Finally it selects the first tab and resizes column 0.
            taxDT = frmMain.get_main.taxDT;
            Point_DT = gen.get_owner();

            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;

            set_optons();

            if (edit == 0)
                load();
            else
                read_col_option();

            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }

   #region الدوال التي تعالج زر إضافة صف جديد
        /// <summary>
        /// Works only while editing. It adds a row to dt1, rebinds, and puts the cursor in column 1
        /// of the row at Count - 2, the row just above the grid's last row. It then renumbers rows,
        /// calls call_balance and focuses the grid.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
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
        #endregion
        #region الدوال التي تعالج زر حذف الصف
        /// <summary>
        /// Deletes the selected rows after a frmTowBtn confirmation, where select 0 means cancel. A
        /// grid with a single row returns at once, and the grid's last row is never removed even
        /// when selected.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            
                if (DGV_voucher.Rows.Count == 1)
                    return;
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 0)
                {

                }
                else
                {
                    try
                    {
                        foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                        {
                            if (r.Index == DGV_voucher.Rows.Count - 1)
                            {
                            }
                            else
                                DGV_voucher.Rows.Remove(r);

                        }
                        // Any exception in the removal loop is swallowed. AcceptChanges on the
                        // bound table still runs afterwards, so rows removed before the exception
                        // stay removed.
                        row_num(DGV_voucher);

                    }
                    catch { }
                    (DGV_voucher.DataSource as DataTable).AcceptChanges();
                }
            
        }
        #endregion
        #region الدوال التي تعالج زر تكرار خلية
        /// <summary>
        /// While editing, copies into the current cell the value from the nearest row above that is
        /// non-empty in the same column. In column 1, cell 2 is also copied from that same source
        /// row. Any exception, such as from stepping above row 0, is swallowed and leaves the cell
        /// unchanged.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int rid = DGV_voucher.CurrentCell.RowIndex;
                    int cid = DGV_voucher.CurrentCell.ColumnIndex;
                    // حذف الخلايا الفارغة من تكرار الخلية
                    for (int j = 0; j < DGV_voucher.Rows.Count; j++)
                    {
                        // Each pass checks row rid - 1 and decrements only while that row is
                        // empty, so the loop climbs past a run of empty cells and then stays put.
                        // For example, from row 5 with rows 4 and 3 empty and row 2 filled, rid
                        // goes 5 to 4 to 3 and the copy reads row 2.
                        if (DGV_voucher.Rows[rid - 1].Cells[cid].Value.ToString() == string.Empty)
                            rid--;
                    }
                    DGV_voucher.CurrentRow.Cells[cid].Value = (DGV_voucher.Rows[rid - 1].Cells[cid]).Value;
                    if (cid == 1)
                    {

                        DGV_voucher.CurrentRow.Cells[cid].Value = (DGV_voucher.Rows[rid - 1].Cells[cid]).Value;
                        DGV_voucher.CurrentRow.Cells[cid + 1].Value = (DGV_voucher.Rows[rid - 1].Cells[cid + 1]).Value;
                    }
                }
            }
            catch { }
        }
        #endregion
        #region الدوال التي تعالج زر تكرار كل خلية
        /// <summary>
        /// While editing, copies the current cell's value down into the same column of every row
        /// below it, including the grid's last row. An exception stops the loop and keeps the rows
        /// already written.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int rid = DGV_voucher.CurrentCell.RowIndex;
            int cid = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = rid + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[cid].Value = (DGV_voucher.Rows[rid]).Cells[cid].Value;


                }
            }
            catch { }
        }
        #endregion
        #region الدوال التي تعالج زر حشر صف
        /// <summary>
        /// Inserts a blank row at the cursor. A row is first added to dt1, then each row from the
        /// bottom up to the cursor is shifted down one, copying bottom-up so no row is overwritten
        /// before it has moved. Values are copied as formatted text. Columns 1 and up of the cursor
        /// row are then blanked, and row_num renumbers the rows.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int rid = DGV_voucher.CurrentCell.RowIndex;
                // For example, with 5 rows and the cursor on row 1 after the add, j runs 4, 3, 2,
                // copying row j - 1 into row j. Row 1's old contents end up in row 2.
                for (int j = DGV_voucher.RowCount - 1; j > rid; j--)
                {
                    for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                    {
                        DGV_voucher.Rows[j].Cells[i].Value = DGV_voucher.Rows[j - 1].Cells[i].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[rid].Cells[i].Value = "";
                }
                row_num(DGV_voucher);
            }
        }
        #endregion
        #region الدوال التي تعالج زر نقل الصف الى اعلى او اسفل
        /// <summary>
        /// row_num runs whether or not editing is on. Any exception, for example when no row is
        /// selected, is swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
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
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }

        /// <summary>
        /// Swaps every column value of the first selected row with the row above it. The selection
        /// then moves up with the row, so repeated clicks keep moving the same row. Row 0 does not
        /// move.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    object selectedValue = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = selectedValue;
                }
                int selrw = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[selrw - 1].Selected = true;
            }
        }
        /// <summary>
        /// Mirrors row_up. The row at Count - 2 is the lowest row that can move, so no row is
        /// swapped into the grid's last row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    object selectedValue = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = selectedValue;
                }
                int selrw = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[selrw + 1].Selected = true;
            }
        }
        #endregion

        #region تنفيذ أوامر للقائمة نموذج الفاتورة
        /// <summary>
        /// These context-menu entries call PerformClick on the row buttons, so the delete
        /// confirmation and the edit-mode checks apply to menu use as well.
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
        #endregion



    }
}
