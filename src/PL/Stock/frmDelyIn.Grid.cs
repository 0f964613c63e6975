/*
 * Handles events for the voucher-line grid DGV_voucher: custom painting, pickers on double-click,
 * unit conversion between three quantity columns, and checks when a cell is left. Painting draws
 * the column headers, the row-number column 0 and the last row, which holds the totals from amt1
 * to amt7. That last row is never filled by the pickers. The fields index, UnitChange, rdb and
 * unitValue to unitValue2 hold the unit state of whichever row was last loaded. change_unit writes
 * them, CellEnter reloads them before editing, and CellEndEdit reads them to convert quantities.
 * Edits and conversions run only while the shared edit flag is 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using Microsoft.VisualBasic;
using System.Media;
using ZedGraph;
using System.Net.NetworkInformation;
using System.Management;







namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {

        /// <summary>
        /// Paints three kinds of cell itself and sets e.Handled so the grid skips its default
        /// drawing for them: header cells, column 0 of each data row, and every cell of the final
        /// totals row. Any exception is swallowed and leaves that cell to default painting. For
        /// example, with no current cell, reading its column throws and every cell falls back to
        /// default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            
            try
            {
                SolidBrush Linebrush = new SolidBrush(Color.Black);

                int col = DGV_voucher.CurrentCell.ColumnIndex;

                StringFormat DrawFormat = new StringFormat();

               
                DrawFormat.Alignment = StringAlignment.Center;
                int top = e.CellBounds.Y;
                int left = e.CellBounds.X;
                int colWith = e.CellBounds.Width;
                int colHeigth = e.CellBounds.Height;
                // Header and totals text is drawn 5 pixels below the cell top. The row-number text
                // in column 0 uses the full cell bounds with no offset.
                RectangleF textRect = new RectangleF(left, top + 5,
                            colWith, colHeigth);
                Pen p = new Pen(DGV_voucher.GridColor, 1);
          
                // The loop matches only the i equal to e.ColumnIndex, so at most one pass draws.
                // It runs only for the header row, where RowIndex is -1.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font HeaderFont = new Font("Times New Roman", 11, FontStyle.Bold,
                      GraphicsUnit.Point);
                        // In edit mode the current column's header gets the selectedColumn image
                        // and blue text; every other header is drawn black on the plain background
                        // image.
                        if (i == col && edit == 1)
                            Linebrush = new SolidBrush(Color.Blue);
                        else
                            Linebrush = new SolidBrush(Color.Black);

                        if (i == col && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, HeaderFont, Linebrush,
                             textRect, DrawFormat);
                        e.Graphics.DrawRectangle(p, left, top, colWith, colHeigth);
                        // Marking the event handled stops the grid from drawing its own header
                        // over the image and text drawn here.
                        e.Handled = true;
                        Linebrush.Dispose();
                    }
                }
                

                // Draws column 0 of each data row from the cell's own value, which row_num fills
                // elsewhere. A null value throws, and that cell is then painted by default.
                for (int x = 0; x < DGV_voucher.RowCount; x++)
                {
                    if (e.RowIndex == x && e.ColumnIndex == 0)
                    {
                        Font HeaderFont = new Font("Times New Roman", 11, FontStyle.Bold,
                                    GraphicsUnit.Point);
                        SolidBrush Linebrush1 = new SolidBrush(Color.Black);
                         e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                         e.Graphics.DrawString(DGV_voucher.Rows[x].Cells[0].Value.ToString(), HeaderFont, Linebrush1,
                                 e.CellBounds, DrawFormat);
                        e.Handled = true;
                        Linebrush1.Dispose();

                    }
                }


                // The last grid row is the totals row. Its cells are redrawn after the row-number
                // loop, so in column 0 of this row the background image covers the number just
                // drawn, and only the border remains.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font HeaderFont = new Font("Times New Roman", 11, FontStyle.Bold,
                      GraphicsUnit.Point);
                        SolidBrush Linebrush1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        // Only columns 4, 5, 6, 8, 16, 18 and 19 show a total, and column 1 shows
                        // a label. Column 18 shows amt6 and column 19 shows amt5. Any other column
                        // in this row shows only the background and border.
                        if (i==4)
                              e.Graphics.DrawString(amt1, HeaderFont, Linebrush1,
                                  textRect, DrawFormat);
                        if (i == 5)
                            e.Graphics.DrawString(amt2, HeaderFont, Linebrush1,
                                 textRect, DrawFormat);
                        if (i == 6)
                            e.Graphics.DrawString(amt3, HeaderFont, Linebrush1,
                                 textRect, DrawFormat);
                        if (i == 8)
                            e.Graphics.DrawString(amt4, HeaderFont, Linebrush1,
                                 textRect, DrawFormat);
                        if (i == 18)
                            e.Graphics.DrawString(amt6, HeaderFont, Linebrush1,
                                textRect, DrawFormat);
                        if (i == 19)
                            e.Graphics.DrawString(amt5, HeaderFont, Linebrush1,
                                 textRect, DrawFormat);
                        if (i == 16)
                            e.Graphics.DrawString(amt7, HeaderFont, Linebrush1,
                                textRect, DrawFormat);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", HeaderFont, Linebrush1,
                                      textRect, DrawFormat);
                        
                        
                        e.Graphics.DrawRectangle(p, left, top, colWith, colHeigth);
                        e.Handled = true;
                        Linebrush1.Dispose();

                    }
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Cancels every row deletion started by the user from the keyboard, so lines can only be
        /// removed by code.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// In edit mode a click in column 0 switches the grid to whole-row selection, and a click
        /// in any other column switches back to row-header selection. With no current cell, c stays
        /// 0 and full-row selection is chosen.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
            int c=0;
            try { c = DGV_voucher.CurrentCell.ColumnIndex; }
            catch {  }
            if (c == 0 && edit == 1)
            { 
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if(edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        #region change_unit
        /// <summary>
        /// Moves the current row to its next unit and, for unit kinds "2" and "3", recomputes the
        /// other quantity columns from column 4. It does nothing when edit is 0. UnitChange set to
        /// 1 by CellEnter means "reload the current index without advancing". Every exception is
        /// swallowed, after which the three quantity columns are still reformatted.
        /// </summary>
        private void change_unit()
        {
            if (edit == 0) 
                return;
         
            try
            {
                // This return and the empty-quantity returns below leave the method entirely, so
                // the Decimal_Point calls at the end are skipped.
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty)
                    return;
               
                // rdb is the first cell of the lookup for the product code in column 1. The
                // branches below treat it as the text "1" to "5"; any other value changes no cell.
                rdb = str.get_unist_rdb(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();

                // index advances by one on each call unless CellEnter has just set it from the
                // unit stored in the row. The flag is cleared right away so the next call advances
                // again.
                if(UnitChange==0)
                index++;
                UnitChange = 0;

                // CellDoubleClick sets index to -1 after choosing a product. The increment then
                // makes it 0, so a new product starts on its first unit. A negative index left
                // with no increment is also clamped to 0.
                if (index < 0) index = 0;
                // Each kind wraps index back to 0 past its last unit: kind "1" has only index 0,
                // kinds "2" and "4" cycle 0 to 1, and kinds "3" and "5" cycle 0 to 2. Column 3
                // always receives the first field of the unit row.
                if (rdb == "2")
                {
                    if (index > 1) index = 0;
                    DGV_voucher.CurrentRow.Cells[3].Value = str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][0];
                    // The unit lookup is repeated for each field. Fields 1 and 2 become the
                    // factors that CellEndEdit later uses to convert between columns 4 and 5.
                    unitValue = Convert.ToDouble(str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][1].ToString());
                    unitValue1 = Convert.ToDouble(str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][2].ToString());
                   
                    if (DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() == string.Empty) 
                        return;
                    // Column 5 equals column 4 times unitValue. For example, 3 in column 4 with
                    // unitValue 12 gives 36.
                    DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * unitValue).ToString();
                
                }
                if (rdb == "1")
                {
                    if (index > 0) index = 0;
                    DGV_voucher.CurrentRow.Cells[3].Value = str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][0];


                }

                if (rdb == "4")
                {
                    if (index > 1) index = 0;
                    DGV_voucher.CurrentRow.Cells[3].Value = str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][0];


                }

                if (rdb == "5")
                {
                    if (index > 2) index = 0;
                    DGV_voucher.CurrentRow.Cells[3].Value = str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][0];


                }


                // Kind "3" loads three factors. Whichever factor equals 1 picks the formula for
                // columns 5 and 6. If more than one equals 1, the later block overwrites the
                // earlier one.
                if (rdb == "3")
                {
                    if (index > 2) index = 0;
                    DGV_voucher.CurrentRow.Cells[3].Value = str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][0];
                    unitValue  =   Convert.ToDouble(str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][1].ToString());
                    unitValue1 = Convert.ToDouble(str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][2].ToString());
                    unitValue2 = Convert.ToDouble(str.get_unit_value(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), index.ToString(), rdb).Rows[0][3].ToString());
                   
                    // Example: factors 1, 12 and 10 with 24 in column 4 give column 5 = 24 ×
                    // (1/12) = 2 and column 6 = 2 / 10 = 0.2.
                    if (unitValue == 1)
                    {
                        if (DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() == string.Empty) 
                            return;
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * (unitValue / unitValue1));
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * (unitValue / unitValue1 / unitValue2));
                    }

                    // Example: factors 12, 1 and 10 with 24 in column 4 give column 5 = 24 × 12 =
                    // 288 and column 6 = 24 / 10 = 2.4.
                    if (unitValue1 == 1)
                    {
                        if (DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() == string.Empty) 
                            return;
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * (unitValue / unitValue1));
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) / unitValue2);
                    }

                    // Example: factors 10, 12 and 1 with 24 in column 4 give column 5 = 240 and
                    // column 6 = 24 / (1/10/12) = 2880.
                    if (unitValue2 == 1)
                    {
                        if (DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() == string.Empty) 
                            return;
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * unitValue);
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) / (unitValue2 / unitValue / unitValue1));
                    }
                }

            }
            catch { }
            // Runs even after a swallowed exception, reformatting the three quantity columns with
            // the precision stored in setting column 19.
            if (edit == 1)
            {
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
            }
            UnitChange = 0;

        }
        #endregion
        /// <summary>
        /// Opens the picker dialog that matches the double-clicked column and writes the choice
        /// into the row that was current before the dialog opened. Every picker needs edit mode and
        /// a row other than the totals row, so the totals can never be overwritten here. Header
        /// double-clicks, which have RowIndex -1, are handled by the column-header handler instead.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (DGV_voucher.RowCount == 0)
                return;

             // rowIndex is taken before any dialog opens, so values go to this row even if the
             // grid's current cell changes while the dialog is shown.
             int rowIndex = DGV_voucher.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                #region choose_prd
                if (e.ColumnIndex == 1 && edit== 1 && DGV_voucher.CurrentCell.RowIndex!=DGV_voucher.Rows.Count-1)
                {


                    try
                    {

                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Ends any open edit in the grid before the picked values are written
                            // into the row.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rowIndex].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowIndex].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // Column 6 is filled from field 21 of the product's unit-and-price
                            // lookup. For kind "3" products with a quantity already in column 4,
                            // the change_unit call just after recomputes column 6.
                            DGV_voucher.Rows[rowIndex].Cells[6].Value = str.get_unit_and_price(frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][21].ToString();
                            // Setting -1 with UnitChange at 0 makes change_unit land on unit 0 and
                            // load that unit's factors for the new product.
                            index = -1;
                            change_unit();
                            auto_size_col(DGV_voucher,0);
                            // Moves the cursor to column 4 so the first quantity can be typed
                            // next.
                            DGV_voucher.CurrentCell = DGV_voucher[4, rowIndex];

                        }
                    }
                    catch { }
                }
                #endregion

                #region change_unit
                // Double-clicking the unit column advances to the next unit, following the wrap
                // rules in change_unit.
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {

                    change_unit();
                    auto_size_col(DGV_voucher, 0);
                }
                #endregion

                #region choose_acc
                // Picks an account with the search form in mode 1 and fills columns 10 and 11 with
                // its code and name. The account's project list is then queried again for each
                // check.
                if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                    frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                             DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rowIndex].Cells[10].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowIndex].Cells[11].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // Exactly one project for the account fills column 14 with field 1 of
                            // that project row.
                            if(acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                            DGV_voucher.Rows[rowIndex].Cells[14].Value = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            DGV_voucher.CurrentCell = DGV_voucher[11, rowIndex];

                            // With several projects, column 14 is left as it was. The user is
                            // told, then asked whether to pick a project; a yes opens the project
                            // search and writes the chosen project name.
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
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
                                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                             DGV_voucher.NotifyCurrentCellDirty(true);
                                            DGV_voucher.EndEdit();
                                            DGV_voucher.Rows[rowIndex].Cells[14].Value = frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(DGV_voucher, 0);
                                            DGV_voucher.CurrentCell = DGV_voucher[11, rowIndex];
                                        }
                                    }
                                    catch { }
                                }
                            }
                            auto_size_col(DGV_voucher, 0);
                        }
                        catch { }
                    }
                }
                #endregion

                #region choose_cost
                // Picks a cost centre with its search form in mode 1, fills code and name into
                // columns 12 and 13, and moves to column 13.
                if (e.ColumnIndex == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
             
                    try
                    {
                        frmSearchCoast.get_Coast.mode = 1;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rowIndex].Cells[12].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowIndex].Cells[13].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[13, rowIndex];
                        }
                    }
                    catch { } 
                }
                #endregion

                #region choose_prj
                // Picks a project and writes its name into column 14. The cursor is not moved.
                if (e.ColumnIndex == 14 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                    try
                    {
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[rowIndex].Cells[14].Value = frmPrjGenSearch.get_GenSearch.prjName;
                            auto_size_col(DGV_voucher, 0);


                        }
                    }
                    catch { }
                }
                #endregion

                #region selectPrice
                // Opens the price chooser only when column 1 holds a product code, because the
                // chooser is given that code.
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()!=string.Empty)
                {
                        frmSelectPrice.get_SelectPrice.PrdCode=DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmSelectPrice.get_SelectPrice.ShowDialog();
                        if (frmSelectPrice.get_SelectPrice.select == 1)
                        {
                            DGV_voucher.EndEdit();
                            DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                        }
                        
                    // Recomputes the balance even when the price dialog was closed without a
                    // choice.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);

                }
                #endregion
            }
        }

        /// <summary>
        /// After an edit ends, renumbers the rows, recomputes the balance, and converts the edited
        /// quantity into the other quantity columns. It uses the unit factors last loaded by
        /// change_unit. The balance call runs before these conversions.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;
            row_num(DGV_voucher);
            call_balance();
            // This local index hides the field of the same name, so the unit index used by
            // change_unit is not touched here. The first test below reads the edited column from
            // e; the later ones read the grid's current column.
            int index = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (e.ColumnIndex == 5 && rdb== "2")
                {
                    // Kind "2" converts both ways: an edit in column 5 sets column 4 = column 5 ×
                    // unitValue1, and an edit in column 4 sets column 5 = column 4 × unitValue.
                    DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) * unitValue1).ToString();
                }
                if (index == 4 && rdb == "2")
                {
                    DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * unitValue).ToString();
                }


                // These are the same kind "3" formulas that change_unit uses to fill columns 5 and
                // 6 from column 4.
                if (index == 4 && rdb == "3")
                {
                    if (unitValue == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString())*(unitValue/unitValue1));
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * (unitValue / unitValue1 / unitValue2));
                    }

                    if (unitValue1 == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString())*(unitValue/unitValue1));
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) / unitValue2);
                    }
                    if (unitValue2 == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) * unitValue);
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) / (unitValue2 / unitValue / unitValue1));
                    }
 
                }

                // Converts an edit in column 5 back to columns 4 and 6. Example with factors 1, 12
                // and 10 and 2 in column 5: column 4 = 24 and column 6 = 0.2, which reverses the
                // change_unit example.
                if (index == 5 && rdb == "3")
                {
                    if (unitValue == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) * unitValue1);
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) / unitValue2);
                    }

                    if (unitValue1 == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) / unitValue);
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) * (unitValue1 / unitValue / unitValue2));
                    }
                    if (unitValue2 == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) / unitValue);
                        DGV_voucher.CurrentRow.Cells[6].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[5].FormattedValue.ToString()) * unitValue1);
                    }


                }

                // Converts an edit in column 6 back to columns 4 and 5. Example with factors 1, 12
                // and 10 and 0.2 in column 6: column 4 = 0.2 × 120 = 24 and column 5 = 0.2 × 10 =
                // 2.
                if (index == 6 && rdb == "3")
                {
                    if (unitValue == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[6].FormattedValue.ToString()) * (unitValue1 * unitValue2));
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[6].FormattedValue.ToString()) * unitValue2);
                    }

                    if (unitValue1 == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[6].FormattedValue.ToString()) * unitValue2);
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[6].FormattedValue.ToString()) * (unitValue * unitValue2 ));
                    }
                    if (unitValue2 == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[4].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[6].FormattedValue.ToString()) * (unitValue2 / unitValue / unitValue1));
                        DGV_voucher.CurrentRow.Cells[5].Value = (Convert.ToDouble(DGV_voucher.CurrentRow.Cells[6].FormattedValue.ToString()) / unitValue1);
                    }


                }
                // Formatting runs inside the try, so a failed conversion, such as text in a
                // quantity cell, also skips it.
                if (edit == 1)
                {
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                }
            }
            catch { }
        }
        /// <summary>
        /// When a cell is entered in edit mode, highlights it and its header. For the unit and
        /// quantity columns it reloads that row's unit factors, because the factor fields are
        /// shared across all rows.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int column = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            #region makeCellColor

            if (column != 0 && edit == 1)
            {
                DataGridViewColumn cel = DGV_voucher.Columns[column];
                cel.HeaderCell.Style.BackColor = Color.Orange;
                cel.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }

            #endregion

            #region change unit

            // Columns 3 to 6 share one branch so that any of them reloads factors before
            // CellEndEdit converts between them.
            switch (column)
            {
                case 3: // unit
                case 4: // qty1
                case 5: // qty2
                case 6: // qty3
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty
                        && DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Looks up the position of the row's stored unit in the product's unit
                        // list. No match returns with nothing reloaded, and the factors of the
                        // previous row stay in the fields.
                        if (str.unit_index(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(),
                                           DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 0)
                            return;
                        index = Convert.ToInt32(str.unit_index(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString());
                        // The flag makes change_unit keep this index rather than advance it. The
                        // call then refreshes the factor fields and recomputes columns 5 and 6 for
                        // this row.
                        UnitChange = 1;
                        change_unit();
                    }
                    break;
            }

            #endregion
        }
        /// <summary>
        /// Sets each cell's tooltip to its value as text. A null value or a header row index
        /// throws, and the tooltip is then left as it was.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cel = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cel.ToolTipText = e.Value.ToString();
            }
            catch { }
            
        }
        /// <summary>
        /// Runs when the cursor leaves a cell. It commits the edit, restores colours, reformats
        /// numbers, and clears lookup columns whose code is not found in the cached tables on the
        /// main form. It then blanks non-numeric amounts and recomputes the balance.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            // Moves focus back to the grid itself when an editing control is open, before the edit
            // is committed.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();

            }
            DGV_voucher.EndEdit();
            try
            {
                int column = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                if (column != 0)
                {
                    DataGridViewColumn cel = DGV_voucher.Columns[column];
                    cel.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    cel.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                // The column indexes held in Qty1 to Qty3 use the precision in setting column 19;
                // Price1 and RowDescount1 use setting column 18.
                if (edit == 1)
                {
                    Decimal_Point(Qty1, 19);
                    Decimal_Point(Qty2, 19);
                    Decimal_Point(Qty3, 19);
                    Decimal_Point(Price1, 18);
                    Decimal_Point(RowDescount1, 18);
                }
            }
            catch { }
            // Clears the style of every cell in the grid that has one, which removes the yellow
            // highlight set in CellEnter along with any other per-cell style.
            for (int rows = 0; rows < DGV_voucher.RowCount; rows++)
            {

                for (int col = 0; col < DGV_voucher.ColumnCount; col++)
                {
                    if (DGV_voucher.Rows[rows].Cells[col].HasStyle)
                    {
                        DGV_voucher.Rows[rows].Cells[col].Style = null;
                    }
                }

            }
            // Emptying the lines (another book, an empty note) leaves the current row with no line behind it.
            if (DGV_voucher.CurrentRow == null || DGV_voucher.CurrentRow.DataBoundItem == null) return;
            #region checkItems
            // The code is placed inside a quoted filter literal, so each single quote is doubled
            // for DataTable.Select. An unknown account code blanks both code and name.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {

                DGV_voucher.CurrentRow.Cells[10].Value = "";

                DGV_voucher.CurrentRow.Cells[11].Value = "";
            }
            // An unknown product code blanks code, name and unit, but leaves the quantities as
            // they are.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }

            if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[12].Value = "";
                DGV_voucher.CurrentRow.Cells[13].Value = "";
            }

            // A project name is kept if it matches a name in the project table, or that name
            // followed by '#'. Otherwise column 14 is blanked.
            if (frmMain.get_main.prjCard.Select("[اسم المشروع] = '" + DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0 && frmMain.get_main.prjCard.Select("[اسم المشروع]+'#' = '" + DGV_voucher.CurrentRow.Cells[14].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {

                DGV_voucher.CurrentRow.Cells[14].Value = "";

            }
            #endregion
 
            // Blanks any amount cell whose text does not parse as a decimal. Text formatted by
            // Decimal_Point with thousands separators still parses, so it is kept.
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
           
            chk_numiric(7);
            chk_numiric(8);
            chk_numiric(RowDescount1);

            #region calc

            // Recomputes the balance after the checks, so cleared or blanked cells are already
            // left out.
            call_balance();

            #endregion

        }

        /// <summary>
        /// Commits the open edit, then replaces the given column of the current row with an empty
        /// string unless its displayed text parses as a decimal. An empty cell fails the parse and
        /// is set to empty again.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal d;
            bool success = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!success)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// Rewrites the given column of the current row with thousands separators, using the
        /// decimal digit pattern stored in row 0 of Point_DT at setting column col. For example, a
        /// stored pattern "00" turns 1234.5 into "1,234.50". Text that does not parse is left
        /// unchanged.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {

            DGV_voucher.EndEdit();
            decimal d;
            bool success = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            // The parse check reads the displayed text, but the conversion reads the stored value,
            // so both must be numeric for the call to succeed.
            if (success)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

   

        /// <summary>
        /// Double-clicking a column header opens a column search form for that column, bound to
        /// this grid, the selected row and the column index.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = DGV_voucher.Columns[e.ColumnIndex].Index; 
                frmColumnsSearch frm = new frmColumnsSearch();
                switch (index)
                {
                    case 4://qty1
                    case 5://qty2
                    case 6://qty3
                    case 7://price
                        
                        // The three quantity columns and the price column are flagged as numeric
                        // for the search form.
                        frm.isNum = true;
                        break;
                          
                }
                 
                 // enable_replace is set to 1 only for read-only columns.
                 if(DGV_voucher.Columns[index].ReadOnly)
                 frm.enable_replace = 1;


                frm.lblColName.Text = DGV_voucher.Columns[index].Name;
                frm.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) frm.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frm.col = DGV_voucher.Columns[e.ColumnIndex].Index;

                // Application.OpenForms is searched by form name, so any column search form
                // already open is closed. This leaves a single one at a time, shown modeless and
                // owned by this form.
                Form check_if_open = Application.OpenForms["frmColumnsSearch"];
                if (check_if_open != null)
                    check_if_open.Close();
                frm.Show(this);
 
            }
        }
    }
}
