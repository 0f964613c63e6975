/*
 * Grid editing and saving for the purchase order form. An item code typed or picked in column 1 is
 * resolved to a name, a unit in column 3 and linked quantities in columns 4 to 6 through
 * str.FNgetPrdUnits, with an optional default price in column 7. The last grid row is painted as a
 * totals row fed by amt1 to amt4. Nearly every handler acts only while edit is 1, and most end
 * with call_balance. save validates, rewrites the order header, deletes and re-adds every detail
 * row, then reloads the saved order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmPurchesOrder : Form
    {  
        #region User defined functions and variables

        /// <summary>
        /// Order matters here. The header is updated and the old details deleted before any row is
        /// re-added, so the stored details come entirely from the grid, and a row whose insert
        /// throws is missing from the stored order. When any row fails, the method returns after
        /// the loop without reloading, and the form stays in edit mode.
        /// </summary>
        private void save()
        {
            // e is a local flag that silences further error dialogs once the user declines more
            // warnings. error, the form field, records that at least one row failed.
            int e = 0;
            error = 0;

            check_error();
            if (error == 1)
            {
                frmLoading1.get_loading.Close();
                return;
            }

            // With chkGetSNo on, an empty serial number defaults to the entry number.
            if (txtSnum.Text == string.Empty && chkGetSNo.Checked)
                txtSnum.Text = txtEntNo.Text;

            acc.update_PurchasOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text, "0", Item_orgin, txtSalerID.Text, lblTax.Text, chkTax1.Checked);

            acc.delete_PurchasOrder_for_update(Convert.ToString(txtDoc.Text));



            // The progress maximum leaves out the last grid row, matching the loop below.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            // حفظ تفاصيل الفاتورة
            for (int f = 0; f < DGV_voucher.Rows.Count - 1; f++)
            {
                try
                {
                    // Rows with an empty item code are skipped without error. In the argument
                    // list, cell 7 comes before cell 6, and the store is taken from btnStor rather
                    // than from the row.
                    if (DGV_voucher.Rows[f].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.add_PurchasOrder_deteles(DGV_voucher.Rows[f].Cells[1].FormattedValue.ToString(),
                        DGV_voucher.Rows[f].Cells[3].FormattedValue.ToString(), btnStor.Text, DGV_voucher.Rows[f].Cells[4].FormattedValue.ToString(),
                        DGV_voucher.Rows[f].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[f].Cells[7].FormattedValue.ToString(),
                        DGV_voucher.Rows[f].Cells[6].FormattedValue.ToString(), txtBookNo.Text,
                        DGV_voucher.Rows[f].Cells[9].FormattedValue.ToString(), dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[f].Cells[10].FormattedValue.ToString(),
                        Item_orgin);

                    frmLoading1.get_loading.progressBar1.Value = f + 1;
                    frmLoading1.get_loading.lblCounter.Text = (f + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // Only the first failure shows its row number, counted from 1 as f + 1.
                    // Answering anything but 1 to the follow-up question stops further dialogs,
                    // but every failing row still sets error.
                    if (e == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (f + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();


                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();

                        if (frmTowBtn.get_TowBtn.select != 1)
                            e = 1;
                    }
                    error = 1;
                }
            }
            call_balance();
            // This runs before the error check, so it also runs when some rows failed to save.
            gen.updateUnitIndexInTable(txtDoc.Text);
            frmLoading1.get_loading.Close();

            if (error == 1)
                return;

            Disable_btn();

            // dt is reloaded with the book's order numbers. position is txtPosition minus one, the
            // zero-based index that decides the Back and First buttons below.
            dt = acc.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));
            position = Convert.ToInt32(txtPosition.Text) - 1;


            get_last_pruch_no();
            get_last_pruch_deteles();

            // Edit and Delete are enabled here when the reloaded order has detail rows.
            if (acc.get_last_PurchasOrder_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }

            edit = 0;
            read();
            Disable_btn();

            // تفعيل زر الرجوع

            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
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

        /// <summary>
        /// Only the supplier account is checked. An empty txtAccID sets error to 1 and shows a
        /// message, which makes save stop before anything is written.
        /// </summary>
        private void check_error()
        {

            if (txtAccID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المورد غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
          


        }

        /// <summary>
        /// In edit mode, a click in column 0 switches to full-row selection; a click in any other
        /// column switches back to row-header selection. Outside edit mode the selection mode is
        /// left as it is. A null CurrentCell leaves index at 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = 0;

            try
            {
                index = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { } 

            if (index == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }

            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }


        }


        /// <summary>
        /// A double-click, or F12 from PreviewKeyDown, opens a picker for the clicked column in
        /// edit mode, never on the last grid row. Column 1 opens the product search, column 3 steps
        /// to the next unit, column 9 opens the shelf list and column 7 the price list. The last
        /// two open only when the row has an item code.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (DGV_voucher.RowCount == 0)
                return;
            int index = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {

                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        // The existing code is stored in the PrdID setting before the shared
                        // search opens. Exceptions in this branch are swallowed.
                        if (DGV_voucher.Rows[index].Cells[1].FormattedValue.ToString() != string.Empty)
                            Properties.Settings.Default.PrdID = DGV_voucher.Rows[index].Cells[1].FormattedValue.ToString();
                
                       frmPrdSearch.get_PrdSearch.ShowDialog();
                    
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();

                            DGV_voucher.Rows[index].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[index].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            // A new line starts with quantity 1 in column 4. FNgetPrdUnits is
                            // called with unit index 1 and a last argument of 1, the same value
                            // CellEndEdit passes after column 4 is edited.
                            if (DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[index].Cells[4].Value = "1";

                            str.FNgetPrdUnits(DGV_voucher.Rows[index].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString(),
                                                DGV_voucher, index, 3, 4, 5, 6, 1);

                            auto_size_col(DGV_voucher, 0);

                            DGV_voucher.CurrentCell = DGV_voucher[4, index];

                        }

                    }
                    catch { }
                }

                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // FNgetUnitIndex returns the current UnitIndex and UnitRdb. With UnitRdb 1 the
                    // index stays the same, 2 and 4 cycle through two units, and 3 and 5 cycle
                    // through three. Example: UnitRdb 3 with UnitIndex 3 goes to 4, which wraps to
                    // 1. UnitRdb 2 with UnitIndex 1 goes to 2.
                    str.FNgetUnitIndex(DGV_voucher.Rows[index].Cells[3].Value.ToString(), DGV_voucher.Rows[index].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);

                    if (UnitRdb != 1)
                        UnitIndex++;

                    if (UnitRdb == 2 || UnitRdb == 4)
                        if (UnitIndex > 2)
                            UnitIndex = 1;

                    if (UnitRdb == 3 || UnitRdb == 5)
                        if (UnitIndex > 3)
                            UnitIndex = 1;

                    str.FNgetPrdUnits(DGV_voucher.Rows[index].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[index].Cells[4].Value.ToString(),
                                                DGV_voucher, index, 3, 4, 5, 6, 1);

                    // Columns 4 to 6 were rewritten by the unit change, so they are reformatted
                    // with the decimal places held in Point_DT column 19.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);

                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                if (e.ColumnIndex == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    frmRak.get_Rak.ShowDialog();

                    if (frmRak.get_Rak.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[9].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    }
                }

                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // The price dialog is shared, so its PrdCode is set before it is shown.
                    // call_balance runs even when no price was chosen.
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
            }
        }

        /// <summary>
        /// In edit mode, entering any column but 0 colours its header orange and the cell yellow.
        /// CellLeave restores the colours.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int column_index = DGV_voucher.CurrentCell.ColumnIndex;
            int row_index = DGV_voucher.CurrentCell.RowIndex;

            if (column_index != 0 && edit == 1)
            {
                DataGridViewColumn col = DGV_voucher.Columns[column_index];
                col.HeaderCell.Style.BackColor = Color.Orange;
                col.HeaderCell.Style.ForeColor = Color.Blue;

                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;

            }
        }

        /// <summary>
        /// After an edit, row numbers are refreshed. For columns 4 to 6, the edited value is first
        /// blanked if it is not numeric, then passed to FNgetPrdUnits with the row's current unit
        /// and a cellEdit of 1, 2 or 3 naming the edited column. Example: a value typed in column 5
        /// gives cellEdit 2. Other columns only lead to call_balance.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;

            row_num(DGV_voucher);
            

            int col = DGV_voucher.CurrentCell.ColumnIndex, row = DGV_voucher.CurrentCell.RowIndex;
  
            bool numeric;
            if (edit == 1)
            {
                 // numeric is false exactly for columns 4 to 6, and only those columns take the
                 // unit branch below.
                 numeric = (col != 4 && col != 5 && col != 6);
            }
            
            else
                numeric = true;


            if (!numeric)
            {
                int cellEdit = 0;

                if (col == 4)
                    cellEdit = 1;

                if (col == 5)
                    cellEdit = 2;

                if (col == 6)
                    cellEdit = 3;

                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);

                chk_numiric(col);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[col].Value.ToString(),
                           DGV_voucher, row, 3, 4, 5, 6, cellEdit);

            }

            call_balance();
            if (edit == 1)
            {
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
            }
        }

        /// <summary>
        /// Each cell's tooltip shows its value. A null value throws, and the empty catch skips that
        /// cell.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Commits the edit, then blanks the given cell of the current row when its shown text does
        /// not parse as a decimal in the current culture. decimal.TryParse accepts group
        /// separators, so text such as 1,234.50 written by Decimal_Point is kept in a culture that
        /// uses comma grouping.
        /// </summary>
        private void chk_numiric(int cell)
        {

            DGV_voucher.EndEdit();
            decimal val;
            bool result = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (!result)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";

        }


        /// <summary>
        /// Leaving a cell commits the edit, restores the colours, reformats columns 4 to 7 in edit
        /// mode and clears every cell style in the grid. It then blanks code, name and unit when
        /// the item code is not in frmMain's PrdCard table, and blanks non-numeric values in
        /// columns 4 to 8. When column 1 is left in edit mode with an item but no price, column 7
        /// gets the default price. Everything except the formatting and the default price also runs
        /// outside edit mode.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }

            DGV_voucher.EndEdit();

            try
            {
                int column_index = DGV_voucher.CurrentCell.ColumnIndex, row_index = DGV_voucher.CurrentCell.RowIndex;

                if (column_index != 0)
                {
                    DataGridViewColumn col = DGV_voucher.Columns[column_index];
                    col.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    col.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }

                if (edit == 1)
                {
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    Decimal_Point(7, 18);
                }

            }
            catch { }
            for (int c = 0; c < DGV_voucher.RowCount; c++)
            {
                for (int b = 0; b < DGV_voucher.ColumnCount; b++)
                {
                    if (DGV_voucher.Rows[c].Cells[b].HasStyle)
                    {
                        DGV_voucher.Rows[c].Cells[b].Style = null;
                    }
                }
            }

            // Single quotes in the code are doubled so the DataTable.Select filter stays a valid
            // string literal. The lookup is an exact match on the item-code column.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }

            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);

            if (edit == 1 && e.ColumnIndex == 1)
            {
                // cmbDefultPrice index 0 means no default price. Index n reads column n - 1 of the
                // first row that get_Price_For_Multi_Units returns for unit 1. Example: index 2
                // reads column 1.
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString() == string.Empty && cmbDefultPrice.SelectedIndex != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();

                }
            }

            call_balance();
        }


        /// <summary>
        /// Rewrites the current row's cell with group separators and with the decimal pattern from
        /// Point_DT column col placed after "0.". Example: if that column held "00", 1234.5 would
        /// become 1,234.50. A cell whose text is not a decimal is left unchanged.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal val;
            bool result = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (result)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));

        }

        /// <summary>
        /// Paints three kinds of cell. Header cells get a background image, and while editing the
        /// current column is drawn in blue on the selected image. Column 0 cells show the row's
        /// cell 0 value. Every cell of the last row is drawn as the totals row, with the label in
        /// column 1 and amt1, amt2, amt3 and amt4 under columns 4, 5, 6 and 8. Text is drawn 5
        /// pixels below the cell top. Errors, including a null CurrentCell, are swallowed and leave
        /// the default drawing.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            
           
            try
            {
                SolidBrush drawBrush = new SolidBrush(Color.Black);

                int index = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat drawFormat = new StringFormat();

                drawFormat.Alignment = StringAlignment.Center;

                int x;

                int y = e.CellBounds.Y;
                x = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int height = e.CellBounds.Height;
                RectangleF rec = new RectangleF(x, y + 5, width, height);

                Pen pen = new Pen(DGV_voucher.GridColor, 1);
                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == j)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        if (j == index && edit == 1)
                            drawBrush = new SolidBrush(Color.Blue);
                        else
                            drawBrush = new SolidBrush(Color.Black);

                        if (j == index && edit == 1)
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);


                        e.Graphics.DrawString(DGV_voucher.Columns[j].HeaderText, font, drawBrush, rec, drawFormat);
                        e.Graphics.DrawRectangle(pen, x, y, width, height);

                        e.Handled = true;
                        drawBrush.Dispose();

                    }
                }

                for (int r = 0; r < DGV_voucher.RowCount; r++)
                {
                    if (e.RowIndex == r && e.ColumnIndex == 0)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brushColor = new SolidBrush(Color.Black);

                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Rows[r].Cells[0].Value.ToString(), font, brushColor, e.CellBounds, drawFormat);

                        e.Handled = true;
                        brushColor.Dispose();

                    }
                }

                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == j)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brushColor = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        if (j == 4)
                            e.Graphics.DrawString(amt1, font, brushColor, rec, drawFormat);

                        if (j == 5)
                            e.Graphics.DrawString(amt2, font, brushColor, rec, drawFormat);

                        if (j == 6)
                            e.Graphics.DrawString(amt3, font, brushColor, rec, drawFormat);

                        if (j == 8)
                            e.Graphics.DrawString(amt4, font, brushColor, rec, drawFormat);

                        if (j == 1)
                            e.Graphics.DrawString("مجـــاميــع", font, brushColor, rec, drawFormat);



                        e.Graphics.DrawRectangle(pen, x, y, width, height);

                        e.Handled = true;
                        brushColor.Dispose();

                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Opens the shared account search in mode 1 and first stores any current ID in the AccID
        /// setting. A chosen row fills the supplier ID and name.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtAccID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();

            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }

        }

        /// <summary>
        /// When Search_acc_name finds no row for the typed ID, both ID and name are cleared, and
        /// check_error then rejects the save.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = Color.White;

            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();

            }

        }

        /// <summary>
        /// The editing control is reused between cells, so the key handler is removed before being
        /// added to keep a single subscription, and autocomplete is turned off for every column but
        /// 1. Column 1 suggests the values in column 1 of get_prd's rows, and that list is reloaded
        /// each time editing starts.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;

                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);


            }

            DataTable dt = new DataTable();

            dt = prd.get_prd();

            AutoCompleteStringCollection namesCollection = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
            {
                namesCollection.Add(row[1].ToString());

            }

            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                TextBox autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                    autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    autoText.AutoCompleteCustomSource = namesCollection;

                }
            }
            else
            {
                TextBox autoText = e.Control as TextBox;
                if (autoText != null)
                {
                    autoText.AutoCompleteMode = AutoCompleteMode.None;

                }
            }
        }
        /// <summary>
        /// Keys in the editing control while edit is 1. F12 runs the double-click picker for the
        /// current cell. F4, F5 and Insert press the delete, duplicate and insert-row buttons.
        /// Ctrl+S sets the stop column. Return commits the edit, resolves an item code typed in
        /// column 1 and moves to the next cell.
        /// </summary>
        void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return;

            string val = "";

            // FormattedValue still holds column 1's committed value before Return commits the new
            // text. Units and the default price are therefore refilled only when the code actually
            // changed.
            if(e.KeyCode == Keys.Return)
                val = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();

            int CurrentRow, rowid,col;
            

            try
            {
                CurrentRow = DGV_voucher.CurrentCell.RowIndex;
                rowid = DGV_voucher.CurrentCell.RowIndex;
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                // With no current cell, the row and column fall back to 0.
                CurrentRow = 0;
                rowid = 0;
                col = 0;
            }

            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher,
                    new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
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
            {
                DGV_voucher.EndEdit();
            }

            if (e.KeyCode == Keys.Return && col==1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();

                    // With exactly one match from search_get_prd, the unit index comes from its
                    // column 3, and name and code are rewritten from columns 1 and 0, so the cell
                    // shows the stored code; the cursor then moves to the unit column. With zero
                    // or several matches, the product search opens seeded with the typed text.
                    if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 &&
                    DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());

                        DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                        DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();

                        if (DGV_voucher.Rows[CurrentRow].Cells[4].FormattedValue.ToString() == string.Empty)
                            DGV_voucher.Rows[CurrentRow].Cells[4].Value = "1";

                        if (DGV_voucher.Rows[CurrentRow].Cells[1].FormattedValue.ToString() != val)
                            str.FNgetPrdUnits(DGV_voucher.Rows[CurrentRow].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[CurrentRow].Cells[4].FormattedValue.ToString(),
                                                        DGV_voucher, CurrentRow, 3, 4, 5, 6, 1);


                        if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[CurrentRow].Cells[1].FormattedValue.ToString() != val)
                        {
                            DGV_voucher.Rows[CurrentRow].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                        }
                       
                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);

                        DGV_voucher.CurrentCell = DGV_voucher[3, CurrentRow];
                        
                     
                       

                    }
                    else
                    {
                        if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                            frmPrdSearch.get_PrdSearch.ShowDialog();
                            if (frmPrdSearch.get_PrdSearch.select == 1)
                            {
                                DGV_voucher.Rows[CurrentRow].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                DGV_voucher.Rows[CurrentRow].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                                if (DGV_voucher.Rows[CurrentRow].Cells[4].FormattedValue.ToString() == string.Empty)
                                    DGV_voucher.Rows[CurrentRow].Cells[4].Value = "1";

                                // A product picked here starts at unit index 1.
                                str.FNgetPrdUnits(DGV_voucher.Rows[CurrentRow].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[CurrentRow].Cells[4].FormattedValue.ToString(),
                                                        DGV_voucher, CurrentRow, 3, 4, 5, 6, 1);

                                if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[CurrentRow].Cells[1].FormattedValue.ToString() != val)
                                {
                                    DGV_voucher.Rows[CurrentRow].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                                }

                          
                                row_num(DGV_voucher);
                                auto_size_col(DGV_voucher, 0);


                                DGV_voucher.CurrentCell = DGV_voucher[3, CurrentRow];

                        
                            }
                        }
                    }

            }

            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {

                // Ctrl+S records the current column as stopCol and tints every later column
                // orange. Return then wraps to the next row after that column. An exception resets
                // stopCol to 0, which means no stop column.
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int hiddecol = stopCol + 1; hiddecol < DGV_voucher.ColumnCount; hiddecol++)
                        DGV_voucher.Columns[hiddecol].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }

            }

            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();

                int EndCol;

                // EndCol is one past the last column Return may reach: all columns when stopCol is
                // 0, otherwise stopCol + 1. Example: stopCol 7 gives EndCol 8, so Return in column
                // 7 wraps to column 1 of the next row.
                if (stopCol == 0)
                    EndCol = DGV_voucher.ColumnCount;
                else
                    EndCol = stopCol + 1;

                int CurrentCol,CurrentCol1,i1;

                CurrentCol = DGV_voucher.CurrentCell.ColumnIndex;
                // CurrentCol2 is the target row. CurrentCol3 keeps the starting row for the
                // fallback below.
                int CurrentCol2 = DGV_voucher.CurrentCell.RowIndex;
                int CurrentCol3 = DGV_voucher.CurrentCell.RowIndex;

             




                if (CurrentCol < EndCol - 1)
                {
                    CurrentCol1=CurrentCol;
                    // Each pass checks the column after CurrentCol and advances when it is hidden.
                    // The single increment after the loop then steps onto the next column.
                    // Example: from column 2, with column 3 hidden and column 4 visible,
                    // CurrentCol becomes 3 and then 4.
                    for (i1 = CurrentCol1; i1<DGV_voucher.ColumnCount - 1; i1++)
                        if (!DGV_voucher.Columns[CurrentCol + 1].Visible)
                        {
                            CurrentCol++;
                        }
                        CurrentCol++;
                }
                else
                {
                    CurrentCol = 1;
                    CurrentCol2++;
                }

                // Moving onto the grid's final row first adds a row to dt1 and rebinds the grid,
                // so the cursor lands in a new data row.
                if (CurrentCol2 == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                try
                {
                    // If the target cell cannot be made current, the catch moves to column 1 of
                    // the row after CurrentCol2. It adds a row first when the starting row was
                    // second to last.
                    DGV_voucher.CurrentCell = DGV_voucher[CurrentCol, CurrentCol2];

                }
                catch
                {
                    if (CurrentCol3 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, CurrentCol2 + 1];
                }
            }


            if (e.KeyCode == Keys.Return || e.KeyCode==Keys.Return)
            {
                DGV_voucher.EndEdit();

            }
        }

  

        #endregion

    }
}
