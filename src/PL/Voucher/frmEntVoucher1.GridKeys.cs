/*
 * Handles keyboard input for the voucher entry form, mapping shortcut keys to button clicks and
 * resolving codes typed into the voucher grid and the tax account box. The grid's PreviewKeyDown
 * handler runs only while edit is 1. On Return it looks up what was typed in the product, account,
 * cost and project columns and fills in the matching code and name: one match is applied directly,
 * anything else opens a shared search dialog seeded with the text. It then moves the current cell
 * onward, adding a row to dt1 when needed and wrapping at the column chosen with Ctrl+S (stopCol).
 * The exit handler either closes the form or, after confirmation, leaves edit mode by reloading
 * the voucher and resetting the navigation buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    {

        #region DGV

        /// <summary>
        /// Several independent checks can fire on one keystroke, in this order: shortcut keys, the
        /// per-column Return lookups, Ctrl+S, then the move to the next cell. The move block reads
        /// CurrentCell again rather than ColInd. So after a product lookup has moved the cell to
        /// column 11, the same Return steps on from column 11.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // With edit at 0 none of the grid's own shortcuts run, not even F4 or F12; the
            // form-level KeyDown handler still sees the key.
            if (edit == 0) return;
            // bc keeps the product column's text from before this keystroke's edit is committed.
            // The product block uses it to skip refetching units and price when the resolved code
            // is unchanged.
            string bc = "";
            bc = DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
            int idRow;
            int RowInd;
            int ColInd;

            // If there is no current cell, the property access throws and all three indices fall
            // back to 0.
            try
            {
                idRow = DGV_voucher.CurrentCell.RowIndex;
                RowInd = DGV_voucher.CurrentCell.RowIndex;
                ColInd = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                idRow = 0;
                RowInd = 0;
                ColInd = 0;
            }

            // F12 reuses the double-click handler, passing the current cell's column and row as if
            // that cell had been double-clicked.
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }

            // The KeyData comparisons match only the exact combination, with no extra Shift or
            // Alt. The KeyCode checks below match whatever modifiers are held.
            if (e.KeyData == (Keys.R | Keys.Control)) btnReturnAmount.PerformClick();

            if (e.KeyData == (Keys.T | Keys.Control)) btnInsertTax.PerformClick();

            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }

            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }

            if (e.KeyCode == Keys.F2)
            {
                btnCellCopy.PerformClick();
            }

            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }

            if (e.KeyCode == Keys.F3)
            {
                txtCloseBalance.PerformClick();
            }

            // Committing the edit first lets the FormattedValue reads below see the text just
            // typed.
            if (e.KeyCode == Keys.Return) DGV_voucher.EndEdit();

            #region For F2 Cell

            // In column 1, Return with any text just moves to column 2 of the same row, with no
            // lookup.
            if (e.KeyCode == Keys.Return && ColInd == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                DGV_voucher.CurrentCell = DGV_voucher[2, RowInd];
               
            }
            #endregion

            #region For F2 Cell 10 (Product Name)

            // For the product column, exactly one search hit fills code and name directly; zero or
            // several hits open the product search dialog.
            if (e.KeyCode == Keys.Return && ColInd == 10 && edit == 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
                {
                    // Column 3 of the hit becomes UnitIndex, which is passed to both the unit and
                    // the price lookups below; Convert.ToInt32 throws if it is not numeric.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[11].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[10].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][0].ToString();
                    // An empty cell 13 is set to "1" before being passed to FNgetPrdUnits.
                    if (DGV_voucher.Rows[RowInd].Cells[13].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[RowInd].Cells[13].Value = "1";
                    // Unit columns 12 to 15 are refilled only when the resolved code differs from
                    // bc. Re-entering the same product leaves them as they were.
                    if (DGV_voucher.Rows[RowInd].Cells[10].FormattedValue.ToString() != bc) str.FNgetPrdUnits(DGV_voucher.Rows[RowInd].Cells[10].Value.ToString(), UnitIndex, DGV_voucher.Rows[RowInd].Cells[13].FormattedValue.ToString(), DGV_voucher, RowInd, 12, 13, 14, 15, 1);
                    // cmbDefultPrice index 0 means no price is written to cell 16. Index k picks
                    // column k-1 of the price row; for example, index 2 reads column 1.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[RowInd].Cells[10].FormattedValue.ToString() != bc)
                    {
                        DGV_voucher.Rows[RowInd].Cells[16].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // Focus goes to the name column of the same row.
                    DGV_voucher.CurrentCell = DGV_voucher[11, RowInd];
                }
                else
                {
                    // When the match is not unique, the shared product search form opens. Its
                    // select flag, read after ShowDialog, must be 1 before the current row of its
                    // grid is copied in.
                    if (DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)
                    {
                        ALTENIX.PL.frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
                        ALTENIX.PL.frmPrdSearch.get_PrdSearch.ShowDialog();

                        if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[RowInd].Cells[10].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[RowInd].Cells[11].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[RowInd].Cells[13].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[RowInd].Cells[13].Value = "1";
                            // This branch always passes unit index 1 to the unit and price calls.
                            // FNgetPrdUnits runs whether or not the code changed.
                            str.FNgetPrdUnits(DGV_voucher.Rows[RowInd].Cells[10].Value.ToString(), 1, DGV_voucher.Rows[RowInd].Cells[13].FormattedValue.ToString(), DGV_voucher, RowInd, 12, 13, 14, 15, 1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[RowInd].Cells[10].FormattedValue.ToString() != bc)
                            {
                                DGV_voucher.Rows[RowInd].Cells[16].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[11, RowInd];
                        }
                    }
                }
            }
            #endregion

            #region For F2 Cell 3 (ͺŠ…)

            // For the account column, a unique match fills cell 4 with the name and cell 3 with
            // the code. It also fills cell 23 with the first tax number that get_Acc_Tax_no
            // returns, and tries to fill the project in cell 9.
            if (e.KeyCode == Keys.Return && ColInd == 3 && edit == 1 && DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    DGV_voucher.CurrentRow.Cells[4].Value = rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    // Cell 3 is overwritten with column 0 of the match. The project lookup further
                    // down therefore runs Search_acc_name on this resolved code rather than on the
                    // typed text.
                    DGV_voucher.CurrentRow.Cells[3].Value = rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    if (gen.get_Acc_Tax_no(DGV_voucher.Rows[RowInd].Cells[3].Value.ToString()).Rows.Count > 0) DGV_voucher.Rows[RowInd].Cells[23].Value = gen.get_Acc_Tax_no(DGV_voucher.Rows[RowInd].Cells[3].Value.ToString()).Rows[0][0].ToString();
                    
                        row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);

                    // One project row for the account puts that row's column 1 into cell 9.
                    // Several rows show a notice that the account belongs to more than one project
                    // and offer the project search. No rows leave cell 9 untouched.
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count == 1) DGV_voucher.Rows[RowInd].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows[0][1].ToString();
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count > 1)
                    {
                        frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;

                        //select Project Code 
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                            // Any exception while reading the project dialog or writing cell 9 is
                            // swallowed, and cell 9 keeps its previous value.
                            try
                            {
                                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                {
                                    // Marking the current cell dirty and ending the edit commits
                                    // any open edit before cell 9 is written by row index. This
                                    // keeps a pending edit from overwriting the chosen project.
                                    DGV_voucher.NotifyCurrentCellDirty(true);
                                    DGV_voucher.EndEdit();
                                    DGV_voucher.Rows[RowInd].Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                    auto_size_col(DGV_voucher, 0);
                                }

                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    // With no unique match, the shared account search form opens with mode 1,
                    // seeded with the typed text. When select is 1, its current row supplies code
                    // and name. The tax number and project steps then repeat, using the picked
                    // code.
                    if (DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();
                        Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();

                        if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            DGV_voucher.Rows[RowInd].Cells[3].Value = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[RowInd].Cells[4].Value = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (gen.get_Acc_Tax_no(DGV_voucher.Rows[RowInd].Cells[3].Value.ToString()).Rows.Count > 0) DGV_voucher.Rows[RowInd].Cells[23].Value = gen.get_Acc_Tax_no(DGV_voucher.Rows[RowInd].Cells[3].Value.ToString()).Rows[0][0].ToString();

                            if (acc.get_prj_Acc_in_Dely_in(Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1) DGV_voucher.Rows[RowInd].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            if (acc.get_prj_Acc_in_Dely_in(Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                            {
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            DGV_voucher.NotifyCurrentCellDirty(true);
                                            DGV_voucher.EndEdit();
                                            DGV_voucher.Rows[RowInd].Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(DGV_voucher, 0);
                                        }

                                    }
                                    catch { }
                                }
                            }

                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                        }
                    }
                }
            }
            #endregion

            #region For F2 Cell 7 (الرمز)

            // This block and the project block below skip the grid's last row, which the column 1,
            // 3 and 10 blocks do not. A unique result from cst.get_coast_search fills cells 7 and
            // 8 from columns 0 and 1.
            if (e.KeyCode == Keys.Return && ColInd == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (cst.get_coast_search(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][0].ToString();
                    DGV_voucher.CurrentRow.Cells[8].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][1].ToString();
                    
                        row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                }
                else
                {
                    // Otherwise the shared search form for this column opens in mode 1 with the
                    // typed text. A selection writes columns 0 and 1 of its current row into cells
                    // 7 and 8.
                    Account.frmSearchCoast.get_Coast.mode = 1;
                    Account.frmSearchCoast.get_Coast.txtSearch.Text = DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString();
                    Account.frmSearchCoast.get_Coast.ShowDialog();

                    if (Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[7].Value = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.CurrentRow.Cells[8].Value = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        
                            row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
            }
            #endregion

            #region For F2 Cell 9 (المشروع)

            // The project column holds a single value. A unique hit replaces the typed text with
            // column 0 of the result; otherwise the project search form's prjName is used when
            // select is 1.
            if (e.KeyCode == Keys.Return && ColInd == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                if (prj.get_all_prj_gen_search(DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                {
                    if (DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.CurrentRow.Cells[9].Value = prj.get_all_prj_gen_search(DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString()).Rows[0][0].ToString();
                        
                            row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                else
                {
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString();
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();

                    if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName; ;
                            row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
            }
            #endregion

            // Ctrl+S sets stopCol to the current column, paints every later column orange and the
            // rest white. Return navigation below then wraps after stopCol. For example, with
            // stopCol 5, Return in column 5 jumps to column 1 of the next row. Pressing Ctrl+S in
            // column 0 gives stopCol 0, which navigation treats as no stop.
            if (e.KeyData == (Keys.S | Keys.Control)&& edit==1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;

                for (int col = 0; col < DGV_voucher.ColumnCount; col++)
                {
                    DGV_voucher.Columns[col].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int col = stopCol + 1; col < DGV_voucher.ColumnCount; col++) DGV_voucher.Columns[col].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }
            }

            #region Add New Row

            // A plain Return, not on the last row, moves to the next cell. StopCol is ColumnCount
            // when no stop is set, otherwise stopCol + 1. With 25 columns and no stop, every
            // column up to 23 advances. With stopCol 5, columns 0 to 4 advance and column 5 wraps.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int StopCol=0;
                if (stopCol == 0) StopCol = DGV_voucher.ColumnCount; else StopCol = stopCol + 1;
                int columnIndex = DGV_voucher.CurrentCell.ColumnIndex;
                int rowIndex = DGV_voucher.CurrentCell.RowIndex;
                int rowIndex2 = DGV_voucher.CurrentCell.RowIndex;

                if (columnIndex < StopCol - 1)
                {
                    // Each pass checks the column right after columnIndex and steps onto it if
                    // hidden, so a run of hidden columns is crossed one at a time; the final
                    // increment lands past them. For example, from 2 with column 3 hidden and 4
                    // visible, the loop reaches 3 and stops, then the increment gives 4.
                    for (int i = columnIndex; i < DGV_voucher.ColumnCount - 1; i++)
                        if (!DGV_voucher.Columns[columnIndex + 1].Visible)
                        {
                            columnIndex++;
                        }

                    columnIndex++;
                }
                else
                {
                    columnIndex = 1;
                    rowIndex++;
                }

                // When the target row is the grid's last row, dt1 gets one more row and is bound
                // again, so a row always remains below the one being filled.
                if (rowIndex == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                // If setting the target cell fails (an out-of-range index or a hidden cell makes
                // the setter throw), the cell falls back to column 1 of the row after rowIndex. A
                // row is added first when navigation started on the second-to-last row.
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[columnIndex, rowIndex];
                }
                catch
                {
                    if (rowIndex2 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, rowIndex + 1];
                }
            }

            // Any edit still open after the moves above is committed before the key is handled
            // further.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }

            #endregion

        }

        #endregion

        #region FormFunction

        /// <summary>
        /// On Return with the tax ID box focused, the typed text is resolved to an account. A
        /// unique match fills the name and the code. The account is then kept only if column 2 of
        /// searach_acc_by_ID reads as a detail account. Otherwise a red message is shown and both
        /// boxes are cleared.
        /// </summary>
        private void frmEntVoucher1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                // The outer catch discards any exception from the lookups or the dialogs, leaving
                // the two boxes as they stood.
                try
                {
                    
                    if (txtTaxID.Focused)
                    {

                        if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 1 && txtTaxID.Text != string.Empty)
                        {
                            txtTaxName.Text = rec.Search_acc_name(txtTaxID.Text).Rows[0][1].ToString();
                            txtTaxID.Text = rec.Search_acc_name(txtTaxID.Text).Rows[0][0].ToString();
                            {
                                try
                                {
                                    if (rec.searach_acc_by_ID(txtTaxID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                    {
                                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtTaxName.Text + " ليست من نوع حساب عام تفصيلي ";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        txtTaxName.Clear(); txtTaxID.Clear();
                                    }
                                }
                                catch { txtTaxName.Clear(); txtTaxID.Clear(); }
                            }

                        }
                        else
                        {
                            // With no unique match, the account search form opens in mode 1, and a
                            // selection copies columns 0 and 1 of its current row into ID and
                            // name.
                            if (txtTaxID.Text != string.Empty)
                            {
                                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtTaxID.Text;
                                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();

                                if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtTaxID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtTaxName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();

            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }

            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }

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

            // Arrow paging runs only while the matching button is enabled, so it stops at the ends
            // of the voucher list.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }

            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }

            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }

            // Return outside the grid moves focus to the next control in tab order and suppresses
            // the key. Inside the grid the key is only suppressed, leaving cell movement to the
            // grid's PreviewKeyDown handler.
            if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
            {
                GetNextControl(ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.Return && DGV_voucher.Focused)
                e.SuppressKeyPress = true;

            // When not editing, Left and Right are marked handled after any paging above has run.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0))
                e.Handled = true;
        }

        #endregion

        #region buttons

        /// <summary>
        /// When not editing, Escape and the exit button simply close the form. When editing, the
        /// user confirms leaving without saving. Yes reloads the entries for the book number in
        /// txtBookNo, sets edit to 0, re-reads and disables the edit buttons, then recomputes the
        /// navigation buttons. No leaves the form in edit mode.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; ;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // dt is refilled here because the enable checks below compare the position
                    // with its row count; Convert.ToInt32 throws if txtBookNo is not numeric.
                    dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
                    edit = 0;
                    read();
                    Disable_btn();

                    // txtPosition is one-based and position is zero-based, so position 1 in the
                    // box gives 0, which disables Back and First.
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // These two checks overlap when the position equals dt.Rows.Count - 1, and the
                    // second one wins. With 5 rows, position 4 leaves Next enabled, while position
                    // 5 meets only the first check and disables Next and Last.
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
                }
                else { }
            }
            else Close();
        }



        #endregion

    }
}
