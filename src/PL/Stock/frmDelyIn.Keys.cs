/*
 * Handles keyboard input and row commands for a delivery-in voucher entry form, built around the
 * DGV_voucher grid and its DataTable dt1. When a text cell starts editing, EditingControlShowing
 * hooks the grid's PreviewKeyDown handler onto the editor and loads a suggestion list for lookup
 * columns. PreviewKeyDown then resolves typed codes or names on Enter, opening search dialogs when
 * there is no single match, and moves the current cell along visible columns, adding rows at the
 * bottom. The form-level KeyDown maps function keys to toolbar buttons, and row commands edit dt1
 * directly. Most grid actions run only while the shared edit flag equals 1.
 */
using Greensoft.TlvLib;
using Microsoft.VisualBasic;
using ALTENIX.BL;
using ALTENIX.PL.Stock;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {
        #region Events

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control is reused across cells, so the handler is removed before it is
            // added; otherwise each new edit would stack one more subscription and every key would
            // run the handler several times.
            DataGridViewTextBoxEditingControl c;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                c = (e.Control as DataGridViewTextBoxEditingControl);
                c.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                c.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }

            // Starts as an empty table so the loop below adds nothing for columns that have no
            // lookup source.
            DataTable dv1 = new DataTable();
            // Column-to-source map: 1 products, 10 account names, 12 the cost table, 14 projects,
            // 15 remarks. Columns 1, 10 and 12 suggest the second field of each row, while 14 and
            // 15 suggest the first.
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
                dv1 = prd.get_prd();
            if (DGV_voucher.CurrentCell.ColumnIndex == 15)
                dv1 = rec.get_remarks();
            if (DGV_voucher.CurrentCell.ColumnIndex == 10)
                dv1 = rec.get_acc_name();
            if (DGV_voucher.CurrentCell.ColumnIndex == 12)
                dv1 = cst.get_coast();
            if (DGV_voucher.CurrentCell.ColumnIndex == 14)
                dv1 = prj.get_all_prj_gen();

            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow dr in dv1.Rows)
            {
                if (DGV_voucher.CurrentCell.ColumnIndex == 1)
                    col.Add(dr[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 15)
                    col.Add(dr[0].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 10)
                    col.Add(dr[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 12)
                    col.Add(dr[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 14)
                    col.Add(dr[0].ToString());
            }

            TextBox tb;

            // Suggestions are switched off for every other column. Because the same TextBox is
            // reused, a list set for column 1 would otherwise still appear while typing in, say, a
            // numeric column.
            if (DGV_voucher.CurrentCell.ColumnIndex == 1 || DGV_voucher.CurrentCell.ColumnIndex == 15 || DGV_voucher.CurrentCell.ColumnIndex == 10 || DGV_voucher.CurrentCell.ColumnIndex == 12 || DGV_voucher.CurrentCell.ColumnIndex == 14)
            {

                tb = (e.Control as TextBox);
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                tb = (e.Control as TextBox);
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }
        /// <summary>
        /// Runs for keys pressed inside a grid text editor. Nothing here acts unless the form is in
        /// edit mode (edit == 1). r and p both hold the current row, and p is the row every lookup
        /// writes back to.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            int r, p, c;

            #region PreviewKeyDown
            // CurrentCell can be null, for example on an empty grid. Falling back to 0 leaves c
            // matching none of the lookup columns below.
            try
            {
                r = DGV_voucher.CurrentCell.RowIndex;
                p = DGV_voucher.CurrentCell.RowIndex;
                c = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { r = 0; p = 0; c = 0; }


            // F12 reuses the double-click handler for the current cell, and F4, F5 and Insert
            // press the matching toolbar buttons. Every key branch below is tested separately, so
            // Enter can trigger a lookup and then the navigation further down.
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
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
            if (e.KeyCode == Keys.Return)
                this.DGV_voucher.EndEdit();

            #region Auto Complete
            // Product lookup on Enter in column 1. A single search match is filled in directly;
            // zero or several matches open the product search dialog, pre-filled with the typed
            // text.
            if (e.KeyCode == Keys.Return & c == 1 & edit == 1)
            {
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != String.Empty)
                {
                    DGV_voucher.EndEdit();

                    if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 & DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != String.Empty)
                    {

                        DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                        DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                        DGV_voucher.Rows[p].Cells[6].Value = str.get_unit_and_price(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][21].ToString();
                        // Resets index before change_unit so that the unit handling starts from
                        // the new product rather than from the previous row's state.
                        index = -1;
                        change_unit();

                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                        // After a product is resolved, the cursor jumps to column 3 on the same
                        // row, skipping the name column that was just filled.
                        DGV_voucher.CurrentCell = DGV_voucher[3, p];
                    }
                    else
                    {
                        if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != String.Empty)
                        {

                            ALTENIX.PL.frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                            ALTENIX.PL.frmPrdSearch.get_PrdSearch.ShowDialog();
                            // select == 1 is how the dialog reports that a row was chosen. Any
                            // other value leaves the typed text in column 1 unchanged.
                            if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.select == 1)
                            {
                                DGV_voucher.Rows[p].Cells[1].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                DGV_voucher.Rows[p].Cells[2].Value = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                DGV_voucher.Rows[p].Cells[6].Value = str.get_unit_and_price(ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][21].ToString();
                                index = -1;
                                change_unit();

                                row_num(DGV_voucher);
                                auto_size_col(DGV_voucher, 0);
                                DGV_voucher.CurrentCell = DGV_voucher[3, p];
                            }
                        }
                    }
                }

            }
            // Account lookup on Enter in column 10. Column 10 receives the account code and column
            // 11 the name. Project column 14 is then filled from the account's linked projects.
            if (e.KeyCode == Keys.Return & c == 10 & edit == 1)
            {

                if (DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != String.Empty)
                {
                    this.DGV_voucher.EndEdit();

                    if (rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows.Count == 1 & DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != String.Empty)
                    {

                        DGV_voucher.CurrentRow.Cells[11].Value = rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][1].ToString();
                        DGV_voucher.CurrentRow.Cells[10].Value = rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][0].ToString();

                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                        // By this point column 10 holds the code, so the account search here runs
                        // on the code rather than on the typed text. Exactly one linked project
                        // fills column 14 directly; more than one asks the user.
                        if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count == 1)
                            DGV_voucher.Rows[p].Cells[14].Value = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][0].ToString()).Rows[0][1].ToString();
                        // Several projects are linked to the account: a notice is shown, then a
                        // yes/no prompt. The project dialog opens only if the user confirms, and
                        // column 14 stays unchanged otherwise.
                        if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count > 1)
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
                                        // Marks the cell dirty and commits the edit before
                                        // writing, so the pending editor value does not overwrite
                                        // the project name set on the next line.
                                        DGV_voucher.NotifyCurrentCellDirty(true);
                                        this.DGV_voucher.EndEdit();
                                        DGV_voucher.Rows[p].Cells[14].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                        auto_size_col(DGV_voucher, 0);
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
                        // No single account matched, so the account search dialog opens in mode 1
                        // with the typed text. The chosen row's code and name go to columns 10 and
                        // 11, then the same project resolution as above runs on the chosen code.
                        if (DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != String.Empty)
                        {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                DGV_voucher.Rows[p].Cells[10].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                DGV_voucher.Rows[p].Cells[11].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                                if (acc.get_prj_Acc_in_Dely_in(ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                    DGV_voucher.Rows[p].Cells[14].Value = acc.get_prj_Acc_in_Dely_in(ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                                if (acc.get_prj_Acc_in_Dely_in(ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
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
                                                this.DGV_voucher.EndEdit();
                                                DGV_voucher.Rows[p].Cells[14].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                                auto_size_col(DGV_voucher, 0);
                                            }


                                        }
                                        catch
                                        {
                                        }

                                    }


                                }
                                row_num(DGV_voucher);
                                auto_size_col(DGV_voucher, 0);
                            }
                        }
                    }
                }

            }
            // Cost lookup on Enter in column 12, skipped on the grid's last row. Column 12 gets
            // the code and column 13 the name, taken either from a single search match or from the
            // search dialog in mode 1.
            if (e.KeyCode == Keys.Return && c == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                if (DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString() != String.Empty)
                {
                    this.DGV_voucher.EndEdit();
                    if (cst.get_coast_search(DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString()).Rows.Count == 1 & DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString() != String.Empty)
                    {

                        DGV_voucher.CurrentRow.Cells[12].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString()).Rows[0][0].ToString();
                        DGV_voucher.CurrentRow.Cells[13].Value = cst.get_coast_search(DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString()).Rows[0][1].ToString();
                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                    else
                    {


                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString();
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            DGV_voucher.CurrentRow.Cells[12].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.CurrentRow.Cells[13].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                        }


                    }
                }
            }

            // Project lookup on Enter in column 14, also skipped on the last row. A single match
            // stores its first field, and otherwise the dialog's prjName is used. Only column 14
            // is written.
            if (e.KeyCode == Keys.Return && c == 14 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {

                if (DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString() != String.Empty)
                {
                    this.DGV_voucher.EndEdit();
                    if (prj.get_all_prj_gen_search(DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString()).Rows.Count == 1 & DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString() != String.Empty)
                    {
                        if (DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString() != String.Empty)
                        {
                            DGV_voucher.CurrentRow.Cells[14].Value = prj.get_all_prj_gen_search(DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString()).Rows[0][0].ToString();
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                        }
                    }
                    else
                    {
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString();
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            DGV_voucher.CurrentRow.Cells[14].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                        }

                    }
                }
            }
            #endregion

            // Ctrl+S sets stopCol, the last column that Enter visits before wrapping to the next
            // row. Columns after it are painted orange to show they will be skipped. For example,
            // with the cursor in column 5, columns 6 and up turn orange.
            if (e.KeyData == (Keys.Control | Keys.S) & edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    // The loop only reads the column count, so stopCol = 0 in the catch is a
                    // fallback that makes Enter use the full column range.
                    for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                        DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }

            }
            #region Enter CellChanged
            // Enter moves the cursor. m is one past the last visited column: ColumnCount when
            // stopCol is 0, else stopCol + 1. With stopCol 5, m is 6, so Enter walks up to column
            // 5 and then wraps to column 1 of the next row.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int m = 0;
                if (stopCol == 0) m = DGV_voucher.ColumnCount;
                else m = stopCol + 1;
                int o = DGV_voucher.CurrentCell.ColumnIndex;
                int p1 = DGV_voucher.CurrentCell.RowIndex;
                int r1 = DGV_voucher.CurrentCell.RowIndex;
                // Before stepping right, hidden columns are skipped. For example, at o = 3 with
                // column 4 hidden and column 5 visible, the loop raises o to 4, then the final o++
                // lands on 5.
                if (o < m - 1)
                {
                    for (int i = o; i < DGV_voucher.ColumnCount - 1; i++)
                        if (!DGV_voucher.Columns[o + 1].Visible)
                        {
                            o++;

                        }
                    o++;
                }
                else
                {
                    // Wrapping goes to column 1 rather than 0, so the first column is never
                    // entered by keyboard navigation.
                    o = 1;
                    p1++;
                }
                // Arriving at the last grid row adds a new row to dt1 and rebinds the grid, so
                // there is always a row below the one being filled.
                if (p1 == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[o, p1];

                }
                catch
                {
                    // If the target cell cannot become current, for example because it lies past
                    // the last column, the cursor moves to column 1 of the next row instead. A row
                    // is added first when the starting row was the second to last.
                    if (r1 == DGV_voucher.RowCount - 2) { dt1.Rows.Add(); DGV_voucher.DataSource = dt1; row_num(DGV_voucher); }
                    DGV_voucher.CurrentCell = DGV_voucher[1, p1 + 1];
                }
            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.DGV_voucher.EndEdit();
            }

            #endregion
            #endregion
        }

        /// <summary>
        /// Form-level key handling for the header fields and shortcuts that work outside the grid
        /// editor. Enter in the account code box resolves the account the same way the grid does
        /// for column 10.
        /// </summary>
        private void frmDelyIn_KeyDown(object sender, KeyEventArgs e)
        {
            #region 1- KeyDown ShortCuts


            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (txtAccID.Focused)
                    {
                        // Exactly one match fills the name first, then replaces the typed text
                        // with the code. The order matters because each search call reads
                        // txtAccID.Text as it stands at that moment.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 & txtAccID.Text != String.Empty)
                        {

                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();

                            try
                            {
                                // The account found by ID must have a fixed type label in its
                                // third field. Any other type shows a message and clears both
                                // boxes. A failed lookup, such as one returning no rows, also
                                // clears them through the catch.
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
                            if (txtAccID.Text != String.Empty)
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

                // Outside the grid, Enter acts like Tab: focus moves to the next control and the
                // key is suppressed. Inside the grid the key is also suppressed, leaving cell
                // movement to the grid's PreviewKeyDown logic.
                if (e.KeyData == Keys.Return & !DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return & DGV_voucher.Focused)
                    e.SuppressKeyPress = true;

            }
            // Shortcuts: Ctrl+D duplicates the voucher, F9 adds a row, Esc exits, F6 new, F7 edit,
            // F8 save and F10 print. Right and Left page to the next and previous voucher only
            // while those buttons are enabled.
            if (e.KeyData == (Keys.Control | Keys.D))
                btnDuplicatVocher.PerformClick();


            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();

            }
            if (e.KeyCode == Keys.Escape) { btnExit.PerformClick(); }
            if (e.KeyCode == Keys.F6) { btnNew.PerformClick(); }
            if (e.KeyCode == Keys.F7) { btnEdit.PerformClick(); }
            if (e.KeyCode == Keys.F8) { btnSave.PerformClick(); }
            if (e.KeyCode == Keys.F10) { btnPrint.PerformClick(); }
            if (e.KeyCode == Keys.Right && btnNext.Enabled) { btnNext.PerformClick(); }
            if (e.KeyCode == Keys.Left && btnBack.Enabled) { btnBack.PerformClick(); }

            // In view mode the arrow keys are marked handled after any paging click, so they do
            // nothing else on the form.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0)) e.Handled = true;
            #endregion
        }
        /// <summary>
        /// set_optons runs on every close attempt, even one the user then cancels. While editing,
        /// the close goes ahead only after the prompt returns select == 1, and edit is reset to 0
        /// so that nothing else asks again.
        /// </summary>
        private void frmDelyIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else edit = 0;
            }
        }
        /// <summary>
        /// Opens the account search in mode 1 with no pre-filled text and copies the chosen code
        /// and name into the header boxes. Unlike the Enter path, it reads the cells' raw Value
        /// rather than FormattedValue.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }
        #endregion

        #region Call Functions

        #region Row
        /// <summary>
        /// Appends an empty row to dt1 and rebinds the grid. The current cell is then set to column
        /// 1 of Rows.Count - 2, the newly added row just above the grid's last row. The balance is
        /// recalculated and focus returns to the grid.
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
        /// <summary>
        /// Removes the selected rows after a confirm prompt (select == 0 means cancel). The grid's
        /// last row is kept even when it is selected, and a grid of one row is left alone.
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
                return;
            }
            try
            {
                // Any exception during removal or renumbering is swallowed, but AcceptChanges
                // below still runs, committing whatever deletions reached the DataTable.
                foreach (DataGridViewRow dr in DGV_voucher.SelectedRows)
                {
                    if (dr.Index == DGV_voucher.Rows.Count - 1)
                    {

                    }
                    else DGV_voucher.Rows.Remove(dr);
                }
                row_num(DGV_voucher);
            }
            catch
            {
            }

            (DGV_voucher.DataSource as DataTable).AcceptChanges();
        }
        /// <summary>
        /// Fills the current cell from the nearest non-empty cell above it in the same column. For
        /// example, on row 5 with row 4 empty and row 3 holding X, r drops to 4 and the value comes
        /// from row 3.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int r = DGV_voucher.CurrentCell.RowIndex;
                    int c = DGV_voucher.CurrentCell.ColumnIndex;
                    for (var i = 0; i < DGV_voucher.Rows.Count; ++i)
                    {
                        if (DGV_voucher.Rows[r - 1].Cells[c].Value.ToString() == String.Empty) r = r - 1;

                    }
                    DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                    // In the product column the name in column 2 is copied along with the code, so
                    // the pair stays consistent.
                    if (c == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                        DGV_voucher.CurrentRow.Cells[c + 1].Value = DGV_voucher.Rows[r - 1].Cells[c + 1].Value;
                    }

                }

            }
            catch
            {
            }

        }
        /// <summary>
        /// Copies the current cell's value down into every later row of the same column, the last
        /// grid row included. Outside edit mode it does nothing.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int r = DGV_voucher.CurrentCell.RowIndex;
            int c = DGV_voucher.CurrentCell.ColumnIndex;

            try
            {
                if (edit == 1)
                {
                    for (int i = r + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[c].Value = DGV_voucher.Rows[r].Cells[c].Value;

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts a blank line below the cursor by appending a row to dt1 and then shifting values
        /// down. The loop runs from the bottom up so each row is copied before it is overwritten.
        /// For example, with rows 0 to 4 and r = 1, row 4 takes row 3, row 3 takes row 2, and row 2
        /// takes row 1.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();

                DGV_voucher.DataSource = dt1;
                int r = DGV_voucher.CurrentCell.RowIndex;

                for (int i = DGV_voucher.RowCount - 1; i > r; i = i - 1)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        // Values are copied as their formatted strings, so shifted cells hold text
                        // rather than their original typed values.
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();

                    }
                }
                row_num(DGV_voucher);

            }
        }
        /// <summary>
        /// The move buttons act only in edit mode, but the rows are renumbered either way. Errors,
        /// such as having no selected row, are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(DGV_voucher);

            }
            catch
            {
            }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Swaps every cell of the selected row with the row above, then moves the selection up so
        /// repeated clicks keep moving the same line. The first row is left in place.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;

                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = value;
                }

                int rowindes = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[rowindes - 1].Selected = true;
            }
        }
        /// <summary>
        /// Swaps the selected row with the row below. It stops at Rows.Count - 2, so a data row is
        /// never swapped into the grid's last row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != (DGV_voucher.Rows.Count - 2))
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = value;


                }
                int rowindes = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[rowindes + 1].Selected = true;
            }
        }

        /// <summary>
        /// The context menu items only press the matching buttons, so each row command keeps its
        /// logic and edit-mode checks in one handler.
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

        /// <summary>
        /// Save path. An empty Item_orgin defaults to "1", and the balance is recalculated before
        /// any check. A true result from chk_OP_Count stops the save without a message, while the
        /// second check shows a message first.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Item_orgin == String.Empty) Item_orgin = "1";
            call_balance();

            var dl = new DonglePermmision();
            if (dl.chk_OP_Count(dtpDate.Value)) return;
            if (!dl.Cont() && dl.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // A blank or whitespace-only document name stops the save with a message.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + "\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable dt = new DataTable("mydata");

            // Each row returned is another voucher that already uses this special number, and each
            // is reported in its own message. These messages are warnings only: call_save still
            // runs afterwards.
            dt = gen.chk_sNo_inDelyIn(txtSnum.Text, txtLastIntID.Text, "DelyIn");
            for (int i = 0; i < dt.Rows.Count; i = i + 1)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSnum.Text + " موجود بالسند رقم " + dt.Rows[i][0].ToString() + " للمورد " + dt.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
            call_save();
        }
        #endregion
    }
}
