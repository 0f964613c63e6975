/*
 * Runs the voucher entry grid's interactive editing and record navigation. A double-click on a
 * cell in an editable row opens a lookup dialog for that column and writes the choice back into
 * the row. Buttons move, duplicate, insert, append and delete rows, or balance the current row.
 * Most lookups use shared dialog instances reached through static get_ accessors; after ShowDialog
 * returns, the code reads the dialog's select flag and the current row of its grid. Every lookup
 * requires edit to equal 1 and skips the grid's last row, and book selection and navigation move
 * position over the dt table and reload the shown voucher.
 */
using ALTENIX.PL.Account;
using ALTENIX.PL.Stock;
using System;
using System.Windows.Forms;
namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form

    {
        /// <summary>
        /// Picks one branch by e.ColumnIndex, not by the current cell. So when a branch moves
        /// CurrentCell to another column, the later branch for that column does not fire in the
        /// same click. Each branch requires edit == 1 and skips the grid's last row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // With no rows, CurrentCell would be unusable, so nothing is done.
            if (DGV_voucher.RowCount == 0) return ; // إلقاء الأمر إذا كان الجدول خالي
            // The target row comes from the current cell rather than e.RowIndex, and every later
            // write goes to this row.
            int i = DGV_voucher.CurrentCell.RowIndex; // رقم السطر لخلية العمل
            // A RowIndex of -1 is a header click, so no lookup runs for it.
            if (e.RowIndex != -1)
            {
                // Account lookup, opened in mode 1 with the search box cleared.
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1) // البحث باسم الحساب
                {
                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                    frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    // Any account text already in the cell is passed to the dialog through the
                    // AccID setting. An empty cell leaves the previous setting in place.
                    if (DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    ALTENIX.Properties.Settings.Default.AccID = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    // A select flag of 1 means a row was chosen. Any other value leaves the row
                    // unchanged.
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                       
                        try
                        {


                            // Any open cell edit is closed before the cells are written, so the
                            // values below are not mixed with text still in the editor.
                            DGV_voucher.NotifyCurrentCellDirty(true);//اجراء عنصر التحقق من صحة القيمة في خلية العميل الحالية
                            DGV_voucher.EndEdit();
                            // Column 0 of the dialog's current row supplies the account number for
                            // column 3, and column 1 supplies the name for column 4.
                            DGV_voucher.Rows[i].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(); // رقم الحساب
                            DGV_voucher.Rows[i].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString(); // اسم الحساب
                            // The tax-number query runs a second time to read its first row, first
                            // column into column 23. When it returns no rows, column 23 keeps its
                            // old value.
                            if (gen.get_Acc_Tax_no(DGV_voucher.Rows[i].Cells[3].Value.ToString()).Rows.Count > 0)
                                DGV_voucher.Rows[i].Cells[23].Value = gen.get_Acc_Tax_no(DGV_voucher.Rows[i].Cells[3].Value.ToString()).Rows[0][0].ToString();
                            // When the account maps to exactly one project, column 1 of that row
                            // fills column 9. The same query is called again for each check rather
                            // than stored.
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1) // الرقم التعريفي للمشروع
                            DGV_voucher.Rows[i].Cells[9].Value = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            // Moves the cursor to column 5. Column 5's branch does not fire here,
                            // because the branch is chosen by e.ColumnIndex.
                            DGV_voucher.CurrentCell = DGV_voucher[5, i];
                            // With more than one project, the user is told so and then asked
                            // whether to pick one. Column 9 is written only if both the confirm
                            // and the project search return select == 1.
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                            {
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            DGV_voucher.NotifyCurrentCellDirty(true);//اجراء عنصر التحقق من صحة القيمة في خلية العميل الحالية
                                            DGV_voucher.EndEdit();
                                            DGV_voucher.Rows[i].Cells[9].Value = frmPrjGenSearch.get_GenSearch.prjName;// الرقم التعريفي للمشروع
                                            auto_size_col(DGV_voucher, 0);
                                         }
                                    }
                                    catch { }
                                }

                              
                            }
                            // Column widths are refit on every successful account pick. Any
                            // exception in this block is swallowed and leaves the partly written
                            // row as it is.
                            auto_size_col(DGV_voucher, 0);
                         }
                        catch { }

                    }
                  
                }
                // Cost-centre lookup in mode 1. Column 0 of the chosen row goes to column 7,
                // column 1 goes to column 8, and the cursor then moves on to column 9.
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1) // مراكز التكلفة
                {
                    try
                    {
                        frmSearchCoast.get_Coast.mode = 1;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            DGV_voucher.NotifyCurrentCellDirty(true);//اجراء عنصر التحقق من صحة القيمة في خلية العميل الحالية
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[i].Cells[7].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[i].Cells[8].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(DGV_voucher, 0); 
                            DGV_voucher.CurrentCell = DGV_voucher[9, i];
                        }
                    }
                    catch { }

                }
                // Project lookup. A non-empty column 9 is passed to the dialog through the GenPrj
                // setting, and the dialog's prjName is written back.
                if (e.ColumnIndex == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1) // البحث باسم المشروع
                {
                    if (DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString() != string.Empty)
                    ALTENIX.Properties.Settings.Default.GenPrj = DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString();
                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                    try
                    {
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            DGV_voucher.NotifyCurrentCellDirty(true);//اجراء عنصر التحقق من صحة القيمة في خلية العميل الحالية
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[i].Cells[9].Value = frmPrjGenSearch.get_GenSearch.prjName;//اسم المشروع
                            auto_size_col(DGV_voucher, 0);
                         }
                    }
                    catch { }


                }
                // Product lookup, seeded through the PrdID setting from column 10 when that cell
                // is not empty.
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)// البحث باسم الصنف
                {
                    try
                    {
                        if (DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString() != string.Empty)
                        ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {

                            DGV_voucher.NotifyCurrentCellDirty(true);//اجراء عنصر التحقق من صحة القيمة في خلية العميل الحالية
                            DGV_voucher.EndEdit();

                            // Column 0 of the chosen product row fills column 10 and column 1
                            // fills column 11. The code in column 10 is the key that the unit,
                            // price, store and shelf branches below rely on.
                            DGV_voucher.Rows[i].Cells[10].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(); //Prd_Bar_Code
                            DGV_voucher.Rows[i].Cells[11].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString(); // اسم الصنف
                            // A blank column 13 is set to "1" before the unit call, so
                            // FNgetPrdUnits always receives a value in that column.
                            if (DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[i].Cells[13].Value = "1";
                            // Calls FNgetPrdUnits with unit index 1, the product code, column 13's
                            // text, this row and columns 12 to 15. Focus then moves to column 13.
                            str.FNgetPrdUnits(DGV_voucher.Rows[i].Cells[10].Value.ToString(), 1, DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString(),
                                DGV_voucher, i, 12, 13, 14, 15, 1);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[13, i];
                        }

                    }
                    catch { }

                }

                // Cycles the unit shown in column 12. FNgetUnitIndex returns the current unit's
                // index and the product's UnitRdb setting through the ref arguments.
                if (e.ColumnIndex == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    str.FNgetUnitIndex(DGV_voucher.Rows[i].Cells[12].Value.ToString(), DGV_voucher.Rows[i].Cells[10].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    // With UnitRdb equal to 1 the index stays the same. Otherwise it advances by
                    // one step.
                    if (UnitRdb != 1) UnitIndex++;
                    // UnitRdb 2 or 4 wraps after two units and UnitRdb 3 or 5 wraps after three.
                    // For example, UnitRdb 3 at index 3 becomes 4 and then wraps to 1, while
                    // UnitRdb 2 at index 2 becomes 3 and wraps to 1.
                    if ((UnitRdb == 2 | UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 | UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
                    str.FNgetPrdUnits(DGV_voucher.Rows[i].Cells[10].Value.ToString(), UnitIndex, DGV_voucher.Rows[i].Cells[13].Value.ToString(),
                        DGV_voucher, i, 12, 13, 14, 15, 1);
                    // Columns 13, 14 and 15 are passed through Decimal_Point with 19, and the
                    // balance is then recomputed, since these columns can change after a unit
                    // switch.
                    Decimal_Point(13, 19); Decimal_Point(14, 19); Decimal_Point(15, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                 }

                // Price choice needs a product code in column 10. call_balance runs even when the
                // dialog is cancelled.
                if (e.ColumnIndex == 16 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty) // اختيار سعر
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[16].Value = frmSelectPrice.get_SelectPrice.selectedPrice;

                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);

                 }
                // Store and shelf choices also need a product code. Each writes column 0 of the
                // dialog's chosen row into column 19 or column 18.
                if (e.ColumnIndex == 19 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty) // المخزن
                {
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1) DGV_voucher.CurrentRow.Cells[19].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }

                if (e.ColumnIndex == 18 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty)// الرف
                {
                    frmRak.get_Rak.ShowDialog();
                    if (frmRak.get_Rak.select == 1) DGV_voucher.CurrentRow.Cells[18].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                // Each double-click writes ItemType[type] and then advances type, wrapping after
                // 2. For example, type 2 writes ItemType[2] and resets to 0. type is a form-level
                // field, so the cycle continues from row to row instead of starting over for each
                // row.
                if (e.ColumnIndex == 21 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && edit == 1) // حقل نوع الصنف
                {
                    {
                        DGV_voucher.CurrentRow.Cells[21].Value = ItemType[type].ToString(); type++;
                        if (type > 2) type = 0;
                    }
                }
                if (e.ColumnIndex == 22 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && edit == 1) // حقل بلد المنشأ
                {
                    {
                        // The origin dialog has two result flags. select takes the name from
                        // column 1 of its grid, and select1 takes its Orgin value. If both flags
                        // are 1, Orgin wins because it is written last.
                        frm_ItemOrigin.get_ItemOrigin.isTrans = true;
                        frm_ItemOrigin.get_ItemOrigin.ShowDialog();
                        if (frm_ItemOrigin.get_ItemOrigin.select == 1)
                        {
                            DGV_voucher.CurrentRow.Cells[22].Value = frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                        if (frm_ItemOrigin.get_ItemOrigin.select1 == 1)
                        {
                            DGV_voucher.CurrentRow.Cells[22].Value = frm_ItemOrigin.get_ItemOrigin.Orgin;
                        }
                    }
                }
                if (e.ColumnIndex == 20 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && edit == 1) // حقل نوع الضريبة
                {
                    {
                        // Tax type comes from column 0 of the chosen row. The tax number below
                        // comes from column 1 of the tax-number list.
                        frmTaxType.get_TaxType.ShowDialog();
                        if (frmTaxType.get_TaxType.select == 1)
                            DGV_voucher.CurrentRow.Cells[20].Value = frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    }
                }
                if (e.ColumnIndex == 23 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && edit == 1) // حقل رقم ضريبة المبيعات
                {
                    {
                        frmTaxNoList.get_TaxNoList.ShowDialog();
                        if (frmTaxNoList.get_TaxNoList.select == 1)
                        {
                            DGV_voucher.EndEdit();
                            DGV_voucher.CurrentRow.Cells[23].Value = frmTaxNoList.get_TaxNoList.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                }


                // The picked date is cut to a short date string and parsed back, so column 25
                // holds the chosen day at midnight. Both steps use the current culture.
                if (e.ColumnIndex == 25 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1) // تاريخ العملية
                {
                    frmSelectDate.get_SelectDate.lblDate.Text = "تاريخ العملية";
                    frmSelectDate.get_SelectDate.ShowDialog();
                    if (frmSelectDate.get_SelectDate.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[25].Value = Convert.ToDateTime(frmSelectDate.get_SelectDate.dtpDate.Value.ToShortDateString());
                        auto_size_col( DGV_voucher, 0);
                    }
                }
                // Columns 0 and 2 of the chosen list row fill columns 26 and 27. The balance is
                // then recomputed and the cursor moves to column 28.
                if (e.ColumnIndex == 26 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    crnList.ShowDialog();
                    if (crnList.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[26].Value = crnList.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.CurrentRow.Cells[27].Value = crnList.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        call_balance();
                        DGV_voucher.CurrentCell = DGV_voucher[28,i];
                        auto_size_col(DGV_voucher, 0);
                    }
                }

                // Remarks are picked from column 0 of a list. This branch is reached only by
                // double-clicking column 5 itself, not through the cursor move made by the account
                // branch.
                if (e.ColumnIndex == 5 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    Remarks.ShowDialog();
                    if (Remarks.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[5].Value = Remarks.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col( DGV_voucher, 0);

                    }

                }
                // Unlike the other lookups, the serial search creates a new form for each
                // double-click, and its select flag is a bool. The value comes from column 2 of
                // its grid.
                if (e.ColumnIndex == 30 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSearchPrdSerial frm = new frmSearchPrdSerial();
                    frm.ShowDialog();
                    if (frm.select)
                    {
                        DGV_voucher.CurrentRow.Cells[30].Value = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
             }
        }

        /// <summary>
        /// Moves the selected row up by swapping every cell value with the row above, rather than
        /// moving the row object. Row 0 is left alone, and with no selected row SelectedRows[0]
        /// throws.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object myobj = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = myobj;
                }
                // The swap does not change the selected row's index, so indx is still the original
                // position, and the selection is moved up one to follow the values.
                int indx = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[indx - 1].Selected = true;
            }
        }
        /// <summary>
        /// Works like row_up in the other direction. It stops at Rows.Count - 2, so values are
        /// never swapped into the last grid row.
        /// </summary>
        private void row_down()
        {
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    Object myobj = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = myobj;
                }
                int indx = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[indx + 1].Selected = true;
            }
        }





        /// <summary>
        /// Renumbering runs even when edit is not 1. Any failure, such as having no selected row,
        /// is swallowed.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e) //  نقل السطر إلى أسفل
        {
            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)        //  نقل السطر إلى أعلى
        {
            try
            {
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch { }
        }

        /// <summary>
        /// Copies the current cell's value from the nearest row above whose value in the same
        /// column is not empty.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e) // استنساخ القيم
        {
            try
            {
                if (edit == 1)
                {
                    int r = DGV_voucher.CurrentCell.RowIndex;
                    int c = DGV_voucher.CurrentCell.ColumnIndex;
                    // Each pass checks the row above r and steps r up while that row's value is
                    // empty. Once a filled row is found, later passes leave r unchanged. If r runs
                    // off the top, the exception ends the copy silently.
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[r - 1].Cells[c].Value.ToString() == string.Empty)  // منع الاستنساخ في حال كانت القيمة فارغة
                            r--;
                    }
                    DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                    // Account number and name (columns 3 and 4) are copied as a pair, and so are
                    // columns 7 and 8, so that copying one never leaves its partner mismatched.
                    // Both cells come from the same source row r - 1.
                    if (c == 3)
                    {
                        DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                        DGV_voucher.CurrentRow.Cells[c + 1].Value = DGV_voucher.Rows[r - 1].Cells[c + 1].Value;
                    }
                    if (c == 4)
                    {
                        DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                        DGV_voucher.CurrentRow.Cells[c - 1].Value = DGV_voucher.Rows[r - 1].Cells[c - 1].Value;
                    }
                    if (c == 7)
                    {
                        DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                        DGV_voucher.CurrentRow.Cells[c + 1].Value = DGV_voucher.Rows[r - 1].Cells[c + 1].Value;
                    }
                    if (c == 8)
                    {
                        DGV_voucher.CurrentRow.Cells[c].Value = DGV_voucher.Rows[r - 1].Cells[c].Value;
                        DGV_voucher.CurrentRow.Cells[c - 1].Value = DGV_voucher.Rows[r - 1].Cells[c - 1].Value;
                    }
                }
            }
            catch { }

        }

        private void btnDelRow_Click(object sender, EventArgs e) // Remove Rows
        {
            // A grid with only one row has nothing that can be deleted, because the last row is
            // always kept.
            if (DGV_voucher.Rows.Count == 1)return ;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // select == 0 means the user declined the red confirmation.
            if (frmTowBtn.get_TowBtn.select == 0) { return; }
            else
            {
                try
                {
                    // The last grid row is skipped even when it is selected. Rows are then
                    // renumbered.
                    foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                    {
                        if (r.Index == DGV_voucher.Rows.Count - 1)
                        {

                        }
                        else DGV_voucher.Rows.Remove(r);
                    }
                    row_num(DGV_voucher);
                }
                catch { }
            }
        }

        /// <summary>
        /// Balances the voucher on the current row by clearing its two amount cells, recomputing,
        /// and putting the remaining difference in whichever cell closes it. The same steps then
        /// repeat for columns 28/29 using txtBalance1.
        /// </summary>
        private void txtCloseBalance_Click(object sender, EventArgs e) // Sum debit and Credit  and correct complite zero
        {
            int r = 0;
            try
            {
                r = DGV_voucher.CurrentCell.RowIndex;
                // Setting both cells to "0" removes this row's own amount, so the balance that
                // call_balance reports comes from the other rows only.
                if (edit == 1) DGV_voucher.Rows[r].Cells[1].Value = "0";
                if (edit == 1) DGV_voucher.Rows[r].Cells[2].Value = "0";
                call_balance();
                if (edit == 1)
                {
                    call_balance();
                    // A negative balance, for example -250, puts "250" in column 1 and blanks
                    // column 2. A positive one copies the balance text into column 2 and blanks
                    // column 1. A zero balance leaves both cells at "0".
                    if (Convert.ToDecimal(txtBalance.Text) < 0)
                    {
                        DGV_voucher.Rows[r].Cells[2].Value = "";
                        DGV_voucher.Rows[r].Cells[1].Value = (Convert.ToDecimal(txtBalance.Text) * -1).ToString();
                    }
                    if (Convert.ToDecimal(txtBalance.Text) > 0)
                    {
                        DGV_voucher.Rows[r].Cells[1].Value = "";
                        DGV_voucher.Rows[r].Cells[2].Value = txtBalance.Text;
                    }
                    call_balance();
                }
            }
            catch { }
            // A separate try block lets the second pair be balanced even when the first block
            // fails.
            try
            {
                r = DGV_voucher.CurrentCell.RowIndex;
                if (edit == 1) DGV_voucher.Rows[r].Cells[28].Value = "0";
                if (edit == 1) DGV_voucher.Rows[r].Cells[29].Value = "0";
                call_balance();
                if (edit == 1)
                {
                    call_balance();
                    if (Convert.ToDecimal(txtBalance1.Text) < 0)
                    {
                        DGV_voucher.Rows[r].Cells[29].Value = "";
                        DGV_voucher.Rows[r].Cells[28].Value = (Convert.ToDecimal(txtBalance1.Text) * -1).ToString();
                    }
                    if (Convert.ToDecimal(txtBalance1.Text) > 0)
                    {
                        DGV_voucher.Rows[r].Cells[28].Value = "";
                        DGV_voucher.Rows[r].Cells[29].Value = txtBalance1.Text;
                    }
                    call_balance();
               }
            }
            catch { }
        }




        /// <summary>
        /// Adds a blank row at the end of dt1 and then shifts the contents of every row below the
        /// cursor down by one, copying formatted text.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e) // Insert Rows
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int row = DGV_voucher.CurrentCell.RowIndex;
                // For example, with the cursor on row 2 and the new row at index 5, rows 5←4, 4←3
                // and 3←2 are copied in that order, so no value is overwritten before it has been
                // moved.
                for (int i = DGV_voucher.RowCount - 1; i > row; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                // Columns 1 and up of the cursor row are blanked. Column 0 is kept, and row_num
                // then renumbers the rows.
                for (int j = 1; j < DGV_voucher.Columns.Count; j++)
                {
                    DGV_voucher.Rows[row].Cells[j].Value = "";
                }
                row_num(DGV_voucher);
            }
        }

        /// <summary>
        /// Adds a row to dt1, rebinds, and puts the cursor on column 1 of the row just above the
        /// last grid row. The totals are then recomputed.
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
        /// These menu items only forward to the buttons, so the buttons' edit checks and
        /// confirmations still apply.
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
        /// Jumps to the first entry. Because position is 0, txtPosition becomes 1 and the check
        /// against position + 2 always passes, so Next and Last are always enabled here.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = (Convert.ToInt32(position + 1).ToString());
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // The two loaders run after position is set, and Back and First are disabled only
                // after the entry has loaded.
                get_last_ent_no();
                get_last_ent_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last entry of dt. With an empty dt, position is -1, txtPosition shows 0,
        /// and Back and First stay as they were.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = ((position + 1).ToString());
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
                get_last_ent_no();
                get_last_ent_deteles();
                // A position number past the entry count keeps Next and Last disabled after the
                // reload.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// The current book number is saved to the EntBook setting before the book list opens, so
        /// the dialog can use it.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmEntBook frm = new frmEntBook();
            ALTENIX.Properties.Settings.Default.EntBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // If the chosen book's password check fails, the handler returns before anything
                // on the form changes, including the button states below.
                if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Ent"))
                {
                    return;
                }
                restorColName(DGV_voucher);
                // The book label shows the chosen book's number (column 0) and name (column 1).
                // Column 2 holds the first voucher number.
                txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString() +
                    "" + " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString(); // رقم أول سند قيد
                txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString(); // اسم دفتر قيد
               btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnAddAttach.Enabled = true;
                // dt is reloaded with the entries of the chosen book. Options and column settings
                // are read after the first voucher has loaded.
                dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
                get_last_ent_deteles();
                read_option();
                read_col_option();
            }
            try
            {
                if (frm.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // Starts on the last entry. An empty book gives position -1, whose text "0" is
                    // shown as "1".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = ((position + 1).ToString());
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    // All four navigation buttons are cleared first, then enabled only where there
                    // are entries beyond the current position on that side.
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
                    get_last_ent_no();
                    get_last_ent_deteles();
                }
            }
            catch
            { }

            // Runs whether or not a book was picked, so it reflects the dt that is loaded at that
            // point.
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
                // With no entries, the record buttons are disabled and the form is reset to a
                // blank, unposted voucher whose grid has two empty rows.
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                txtRemarks.Clear();
                txtEntNo.Clear();
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                DGV_voucher.DataSource = dt1;
                lblPost.BackColor = System.Drawing.Color.Yellow;
                lblPost.Text = "غير مرحل";
            }
        }

    }
}
