/*
 * Keyboard, menu and row-editing handlers for a voucher form whose lines are entered in
 * dataGridView1, which is bound to the table dt1. dataGridView1_PreviewKeyDown maps shortcut keys
 * to button clicks. On Enter it turns a typed code in the account, cost-centre or project column
 * into a stored code and name, through a lookup or a modal search dialog, and then moves the
 * current cell forward, adding rows to dt1 near the end of the grid. chash_KeyDown resolves three
 * header account boxes in the same way, moves focus, and maps function and arrow keys to buttons.
 * The row helpers move, insert, duplicate and delete lines, and most of them finish with row_num
 * to renumber. They share the edit flag (most changes require 1), stopCol, and singleton dialog
 * forms whose select field holds the user's choice after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher

{
    public partial class chash : Form
    {
        /// <summary>
        /// Does nothing while edit is 0, so shortcuts and Enter resolution only work in edit mode.
        /// It handles single keys and Ctrl chords by delegating to buttons, then runs the Enter
        /// steps in a fixed order. Commit, resolve the column-1, 3, 7 or 9 value, apply the Ctrl+S
        /// stop column, then move the cell. Resolution runs before the move, so lookups read the
        /// row the user just typed in.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return;

            int row, y, x;
            // CurrentCell is null when the grid has no current cell, and reading RowIndex then
            // throws. The catch falls back to cell (0,0) so the key checks below can still run.
            try
            {
                row = dataGridView1.CurrentCell.RowIndex;
                y = dataGridView1.CurrentCell.RowIndex;
                x = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                y = 0;
                x = 0;
            }

            // Sets the minimum width of the notes column (index 5) to the pixel width of the
            // current row's text, measured in the grid font. An empty note leaves the width
            // unchanged.
            if (dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString() != string.Empty)      // تصحية حجم عمود الملاحظات 
                dataGridView1.Columns[5].MinimumWidth =
                    TextRenderer.MeasureText(dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString(),
                        dataGridView1.Font).Width;
            ////////////////////////// Shortcat Keys
            if (e.KeyCode == Keys.F12)
            {
                // F12 replays a double-click on the current cell, so it does whatever
                // dataGridView1_CellDoubleClick does for that column.
                dataGridView1_CellDoubleClick(dataGridView1,
                    new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
            }

            // KeyData compares the whole chord, so Ctrl+R matches only with no Shift or Alt added.
            // The KeyCode checks for F2, F4, F5 and Insert below match those keys whatever
            // modifiers are held.
            if (e.KeyData == (Keys.R | Keys.Control))
                btnReturnAmount.PerformClick();

            if (e.KeyData == (Keys.T | Keys.Control))
                btnInsertTax.PerformClick();
            if (e.KeyCode == Keys.F2)
            {
                btnCellCopy.PerformClick();
            }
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


            // Commits the editing control's text into the cell, so the FormattedValue reads below
            // see what was just typed rather than the old value.
            if (e.KeyCode == Keys.Return)
                dataGridView1.EndEdit();

            // Enter on a non-empty column 1 jumps straight to column 2 of the same row. The
            // general move further down then starts from column 2.
            if (e.KeyCode == Keys.Return && x == 1 && edit == 1 &&
                dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty) /// عمود نوع الحركة  
            {
                dataGridView1.EndEdit();
                dataGridView1.CurrentCell = dataGridView1[2, row];
            }

            // Resolves the account column (3) when it holds text. If the lookup returns exactly
            // one row, its field 0 becomes the code and field 1 the name in column 4. Zero or
            // several matches open the account search dialog instead.
            if (e.KeyCode == Keys.Return && x == 3 && edit == 1 &&
                dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty) /// عمود رقم الحساب   
            {
                dataGridView1.EndEdit();

                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1 &&
                    dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    // Column 4 is filled before column 3 is overwritten, because this lookup still
                    // uses the text the user typed. Once column 3 holds field 0, the project
                    // lookups below search with that stored code.
                    dataGridView1.CurrentRow.Cells[4].Value =
                        rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1]
                            .ToString();
                    dataGridView1.CurrentRow.Cells[3].Value =
                        rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0]
                            .ToString();

                    // Column 13 gets the first field of gen.get_Acc_Tax_no for the resolved code,
                    // but only when that call returns a row. Otherwise column 13 keeps its
                    // previous value.
                    if (gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[3].Value.ToString()).Rows.Count > 0)
                        dataGridView1.Rows[row].Cells[13].Value =
                            gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[3].Value.ToString()).Rows[0][0].ToString();

                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);

                    // With exactly one row from acc.get_prj_Acc_in_Dely_in for the account, column
                    // 9 takes that row's field 1 with no prompt. With none, column 9 is left
                    // alone.
                    if (
                        acc.get_prj_Acc_in_Dely_in(
                            rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString())
                                .Rows[0][0].ToString()).Rows.Count == 1)
                        dataGridView1.Rows[row].Cells[9].Value =
                            acc.get_prj_Acc_in_Dely_in(
                                rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString())
                                    .Rows[0][0]
                                    .ToString()).Rows[0][1].ToString();


                    // With more than one row, a message dialog opens, then a two-button dialog.
                    // Only select == 1 on it opens the project search. That search's prjName goes
                    // into column 9 only when its own select is 1.
                    if (
                        acc.get_prj_Acc_in_Dely_in(
                            rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString())
                                .Rows[0][0].ToString()).Rows.Count > 1)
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
                                    // Commits any pending edit in the current cell before column 9
                                    // is written from code, then resizes the columns for the new
                                    // text.
                                    dataGridView1.NotifyCurrentCellDirty(true);
                                    dataGridView1.EndEdit();
                                    dataGridView1.Rows[row].Cells[9].Value =
                                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                    auto_size_col(dataGridView1, 0);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                else
                {
                    // Reached for zero or several account matches. An empty column 3 skips the
                    // search dialog completely.
                    if (dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Sets the search dialog's mode to 1 and seeds its search box with the
                        // typed text before showing it modally. After it closes, select == 1 means
                        // a row was picked. Code and name are then read from columns 0 and 1 of
                        // that dialog grid's current row.
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text =
                            dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            // Writes through Rows[row], the row index captured on entry, rather
                            // than through CurrentRow.
                            dataGridView1.Rows[row].Cells[3].Value =
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0]
                                    .FormattedValue.ToString();
                            dataGridView1.Rows[row].Cells[4].Value =
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1]
                                    .FormattedValue.ToString();
                            if (gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[3].Value.ToString()).Rows.Count > 0)
                                dataGridView1.Rows[row].Cells[13].Value =
                                    gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[3].Value.ToString()).Rows[0][0]
                                        .ToString();
                            // The project rules match the single-match branch. They are keyed by
                            // the code chosen in the dialog: one project row fills column 9, and
                            // several rows lead to the prompt sequence.
                            if (
                                acc.get_prj_Acc_in_Dely_in(
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].
                                        FormattedValue.ToString()).Rows.Count == 1)
                                dataGridView1.Rows[row].Cells[9].Value =
                                    acc.get_prj_Acc_in_Dely_in(
                                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow
                                                .Cells[0].
                                                FormattedValue.ToString()).Rows[0][1].ToString();

                            if (
                                acc.get_prj_Acc_in_Dely_in(
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].
                                        FormattedValue.ToString()).Rows.Count > 1)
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
                                            dataGridView1.NotifyCurrentCellDirty(true);
                                            dataGridView1.EndEdit();
                                            dataGridView1.Rows[row].Cells[9].Value =
                                                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(dataGridView1, 0);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // Renumbers and resizes only when a row was picked. Cancelling the
                            // search leaves the typed text as it was.
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                    }
            }


            // Resolves the cost-centre column (7). The check against Rows.Count - 1 skips this on
            // the grid's last row. A single match from cst.get_coast_search writes field 0 to
            // column 7 and field 1 to column 8.
            if (e.KeyCode == Keys.Return && x == 7 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 &&
                dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty) /// عمود رقم مركز الكلفة  
            {
                dataGridView1.EndEdit();
                if (cst.get_coast_search(dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString()).Rows.Count == 1 &&
                    dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[7].Value =
                        cst.get_coast_search(dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][0]
                            .ToString();
                    // This lookup runs after column 7 was already replaced by field 0, so it
                    // searches with the stored code, not the typed text.
                    dataGridView1.CurrentRow.Cells[8].Value =
                        cst.get_coast_search(dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][1]
                            .ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    // Zero or several cost-centre matches open the cost-centre search with mode 1
                    // and the typed text. The picked row's columns 0 and 1 are written to columns
                    // 7 and 8 of the current row.
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text =
                        dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[7].Value =
                            ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue
                                .ToString();
                        dataGridView1.CurrentRow.Cells[8].Value =
                            ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue
                                .ToString();
                        row_num(dataGridView1);
                        auto_size_col(dataGridView1, 0);
                    }
                }
            }
            // Resolves the project column (9) by name, also skipped on the last row. A single
            // match from prj.get_all_prj_gen_search replaces the text with field 0. Otherwise the
            // project search dialog opens, and its prjName is used when select is 1.
            if (e.KeyCode == Keys.Return && x == 9 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 &&
                dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty) /// عمود اسم المشروع  
            {
                dataGridView1.EndEdit();

                if (prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString()).Rows.Count ==
                    1 && dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                {
                    if (dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                    {
                        dataGridView1.CurrentRow.Cells[9].Value =
                            prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString())
                                .Rows[0][0].ToString();
                        row_num(dataGridView1);
                        auto_size_col(dataGridView1, 0);
                    }
                }

                else
                {
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text =
                        dataGridView1.CurrentRow.Cells[9].FormattedValue.ToString();
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                    if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[9].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                        row_num(dataGridView1);
                        auto_size_col(dataGridView1, 0);
                    }
                }
            }


            // Ctrl+S makes the current column the stop column. All columns are reset to white, and
            // each column to its right is painted orange. stopCol 0 means no stop, so the catch
            // falling back to 0 switches the feature off.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)  /// Stop column
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;

                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    dataGridView1.Columns[j].DefaultCellStyle.BackColor = Color.White;
                }

                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }

            // Plain Enter (no modifiers) moves the cell forward, except on the last grid row.
            // endCol is the column count when stopCol is 0, and stopCol + 1 otherwise, so the stop
            // column is the last one visited. Example: stopCol 6 gives endCol 7. From column 6 the
            // test 6 < 6 fails, so the cursor wraps to column 1 of the next row.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int endCol = 0;
                if (stopCol == 0)
                    endCol = dataGridView1.ColumnCount;
                else
                    endCol = stopCol + 1;

                int x2 = dataGridView1.CurrentCell.ColumnIndex;
                int y2 = dataGridView1.CurrentCell.RowIndex;
                int y3 = dataGridView1.CurrentCell.RowIndex;

                // Skips hidden columns: each pass that finds the column after x2 hidden advances
                // x2, and the final x2++ lands on the next visible one. Example: from column 4
                // with column 5 hidden and column 6 visible, x2 becomes 5 and then 6.
                if (x2 < endCol - 1)
                {
                    for (int i = x2; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[x2 + 1].Visible)
                        {
                            x2++;
                        }
                    x2++;
                }
                else
                {
                    // Wrapping goes to column 1, not 0, so column 0 is never targeted.
                    x2 = 1; y2++;
                }


                // When the target row is the grid's last row, a blank row is appended to dt1 and
                // the grid is rebound and renumbered before the cell moves. Typing can therefore
                // go on past the end.
                if (y2 == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                // If the computed cell can't be made current, for example because the index is out
                // of range, the fallback is column 1 of the row after y2. A row is added first
                // when the start row was second-to-last.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[x2, y2];
                }
                catch
                {
                    if (y3 == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = (dataGridView1[1, y2 + 1]);
                }
            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// Handles keys at form level. Enter resolves whichever of the three header code boxes
        /// (account, tax, cash) has focus, updates the balance label, then moves focus. Other keys
        /// map to toolbar buttons. Each box uses its own try block, so a failure in one doesn't
        /// stop the others.
        /// </summary>
        private void chash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (txtAccID.Focused)
                    {
                        // Exactly one match fills the name box from field 1 before the code box is
                        // replaced by field 0. The name lookup still uses the typed text.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // Field 2 of searach_acc_by_ID must equal the fixed account-type
                                // label. Otherwise a red message is shown and both boxes are
                                // cleared. A failing lookup, such as no row 0, also clears both
                                // boxes.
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
                        }
                        else
                        {
                            // Zero or several matches with non-empty text open the shared account
                            // search with mode 1. The picked row's columns 0 and 1 fill the code
                            // and name boxes.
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

                    // Runs on every Enter handled here, whichever box has focus, and uses
                    // txtAccID's current text. An empty first field shows a zero-balance text. An
                    // exception earlier in this try block skips the update.
                    if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                    {
                        lblBalance.Visible = true;
                        lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty)
                            lblBalance.Text = "الرصيد صفر";
                    }
                }
                catch
                {
                }

                try
                {
                    if (txtTaxID.Focused)
                    {
                        // Same pattern as the account box, applied to txtTaxID and txtTaxName:
                        // single match, account-type check, or search dialog.
                        if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 1 && txtTaxID.Text != string.Empty)
                        {
                            txtTaxName.Text = rec.Search_acc_name(txtTaxID.Text).Rows[0][1].ToString();
                            txtTaxID.Text = rec.Search_acc_name(txtTaxID.Text).Rows[0][0].ToString();

                            try
                            {
                                if (rec.searach_acc_by_ID(txtTaxID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtTaxName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtTaxName.Clear();
                                    txtTaxID.Clear();
                                }
                            }
                            catch
                            {
                                txtTaxName.Clear();
                                txtTaxID.Clear();
                            }

                        }
                        else
                        {
                            if (txtTaxID.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtTaxID.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (txtCashID.Focused)
                    {
                        // Same pattern again, for txtCashID and txtCashName.
                        if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 1 && txtCashID.Text != string.Empty)
                        {
                            txtCashName.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][1].ToString();
                            txtCashID.Text = rec.Search_acc_name(txtCashID.Text).Rows[0][0].ToString();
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
                        }
                        else
                        {
                            if (txtCashID.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtCashID.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtCashID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtCashName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // Outside the grid, Enter moves focus to the next control in tab order, and the key
            // press is suppressed. Inside the grid Enter is only suppressed, and cell movement
            // comes from dataGridView1_PreviewKeyDown.
            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                GetNextControl(ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }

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
            // Right and Left step to the next or previous record only while those buttons are
            // enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // && binds tighter than ||, so this reads (Left and edit 0) or (Right and edit 0).
            // Arrow keys are then marked handled while the form is not editing.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;
        }

        /// <summary>
        /// Swaps every column value between the first selected row and the row above it, then moves
        /// the selection up one row. It does nothing at row 0. It needs a selected row:
        /// SelectedRows[0] throws otherwise, and btnMoveUp_Click catches that.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    object d = dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value;
                    // SelectedRows[0] is read again on each pass, and the selection doesn't change
                    // inside the loop, so every column swaps the same two rows.
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[j, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index - 1].Value = d;
                }

                int rowIndex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[rowIndex - 1].Selected = true;

            }
        }
        /// <summary>
        /// Like row_up but moves the row down. A row at index Rows.Count - 2 stays put, so the
        /// final grid row is never swapped into. Example: with 5 rows, a row at index 2 swaps with
        /// 3, and a row at index 3 doesn't move.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {

                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    object d = dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[j, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[j, dataGridView1.SelectedRows[0].Index + 1].Value = d;
                }

                int rowIndex = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[rowIndex + 1].Selected = true;

            }
        }

        /// <summary>
        /// Moves the row only in edit mode, but renumbers either way. Any exception, such as no
        /// selected row, is swallowed.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts a blank line at the current row in edit mode. A row is appended to dt1, values
        /// are shifted down from the bottom, and columns 1 onward of row k are blanked, with column
        /// 0 left for row_num. Example: k = 2 and RowCount 6 copy row 4 into 5, 3 into 4, and 2
        /// into 3, then clear row 2.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;

                int k = dataGridView1.CurrentCell.RowIndex;
                for (int i = dataGridView1.RowCount - 1; i > k; i--)
                {
                    for (int y = 0; y < dataGridView1.Columns.Count; y++)
                    {
                        // Values are copied as their formatted strings, so shifted cells hold text
                        // rather than their original typed values.
                        dataGridView1.Rows[i].Cells[y].Value = dataGridView1.Rows[i - 1].Cells[y].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Rows[k].Cells[i].Value = "";
                }
                row_num(dataGridView1);
            }
        }

        /// <summary>
        /// Fills the current cell from the nearest row above whose value in the same column is
        /// non-empty. Example: on row 5 with rows 4 and 3 empty and row 2 filled, x1 drops from 5
        /// to 3 and row 2's value is copied. If no filled cell is found, the lookup goes out of
        /// range, the catch ends the method, and nothing is copied.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int x1 = dataGridView1.CurrentCell.RowIndex;
                    int y1 = dataGridView1.CurrentCell.ColumnIndex;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[x1 - 1].Cells[y1].Value.ToString() == string.Empty)
                            x1--;
                    }
                    dataGridView1.CurrentRow.Cells[y1].Value = dataGridView1.Rows[x1 - 1].Cells[y1].Value;

                    // Code and name columns are copied as pairs (3 with 4, 7 with 8), so a
                    // duplicated code always carries its matching name, and the other way round.
                    if (y1 == 3)            ////// رقم و اسم الحساب      
                    {
                        dataGridView1.CurrentRow.Cells[y1].Value = dataGridView1.Rows[x1 - 1].Cells[y1].Value;
                        dataGridView1.CurrentRow.Cells[y1 + 1].Value = dataGridView1.Rows[x1 - 1].Cells[y1 + 1].Value;

                    }
                    if (y1 == 4)            ////// اسم و رقم الحساب      
                    {
                        dataGridView1.CurrentRow.Cells[y1].Value = dataGridView1.Rows[x1 - 1].Cells[y1].Value;
                        dataGridView1.CurrentRow.Cells[y1 - 1].Value = dataGridView1.Rows[x1 - 1].Cells[y1 - 1].Value;
                    }
                    if (y1 == 7)           // رقم و اسم مركز الكلفة 
                    {
                        dataGridView1.CurrentRow.Cells[y1].Value = dataGridView1.Rows[x1 - 1].Cells[y1].Value;
                        dataGridView1.CurrentRow.Cells[y1 + 1].Value = dataGridView1.Rows[x1 - 1].Cells[y1 + 1].Value;
                    }

                    if (y1 == 8)            // اسم ورقم مركز الكلفة
                    {
                        dataGridView1.CurrentRow.Cells[y1].Value = dataGridView1.Rows[x1 - 1].Cells[y1].Value;
                        dataGridView1.CurrentRow.Cells[y1 - 1].Value = dataGridView1.Rows[x1 - 1].Cells[y1 - 1].Value;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the selected rows after confirmation. It does nothing when the grid has a single
        /// row. select 0 on the two-button dialog cancels.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;

            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
                return;
            try
            {
                foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                {
                    // The grid's last row is never removed, even when selected.
                    if (r.Index == dataGridView1.Rows.Count - 1)
                    {
                    }
                    else dataGridView1.Rows.Remove(r);
                }
                row_num(dataGridView1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// In edit mode, appends a blank row to dt1 and rebinds. The cursor moves to column 1 of
        /// the row at Rows.Count - 2, then rows are renumbered, call_balance runs, and focus
        /// returns to the grid.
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
        /// set_option always runs first, even when closing is then cancelled. In edit mode, any
        /// answer other than select 1 cancels the close. Answer 1 sets edit to 0 and lets the form
        /// close.
        /// </summary>
        private void chash_FormClosing(object sender, FormClosingEventArgs e)
        {
         
            set_option();

            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;

                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        /// <summary>
        /// Each context-menu item delegates to its button through PerformClick, so the button
        /// handler's edit checks and confirmations apply to the menu path too.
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
        /// Opens the go-to-record dialog seeded with the current position. select 0 aborts. The
        /// typed number is clamped to 1..dt.Rows.Count and the four navigation buttons are enabled
        /// to match. Non-numeric text makes Convert throw, and the catch leaves position unchanged.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;

            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // Example with dt.Rows.Count 10: entering 15 sets the text to 10, disables next
                // and last, and enables back and first. Entering 0 sets it to 1, disables back and
                // first, and enables next and last.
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

                // position is zero-based, one less than the shown number. It must be set before
                // the two loaders below, which reload the voucher header and its lines.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_cach_no();
                get_last_cash_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disables all four navigation buttons and runs set_option. It then calls load() only when
        /// not editing; in edit mode only read_col_option runs. Afterwards the first tab is shown
        /// and the columns are resized.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_option();

            if (edit == 0)
                load();
            else
                read_col_option();

            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }
    }
}
