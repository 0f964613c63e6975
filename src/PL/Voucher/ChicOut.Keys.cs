/*
 * Handles keyboard input, custom grid painting, autocomplete and record paging for the ChicOut
 * form, whose dataGridView1 holds entry lines and whose txtBankID/txtBankName pair holds one
 * account. Keys typed in the grid's text editor reach dataGridView1_PreviewKeyDown, which replaces
 * codes typed in columns 2, 5 and 7 with looked-up values, opening a search dialog when there is
 * not exactly one match, and then moves the current cell, adding rows to dt1 above the last grid
 * row, which is painted as a totals row. Form-level keys are mapped to toolbar buttons through
 * ChicOut_KeyDown. The shared edit field gates most editing actions, which run only when it is 1.
 * The paging handlers keep position and txtPosition in step and each ends by calling
 * get_last_ent_no and then get_last_checquOut_deteles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using System.Data;
using ALTENIX.PL;
using ALTENIX.Properties;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Printing;
using FastReport;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Data.SqlTypes;
using System.Data.Sql;
using ALTENIX;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits the pending edit and, if the cell's formatted text parses as a decimal, rewrites
        /// the cell as a grouped string whose fraction part comes from row 0, column 18 of
        /// Point_DT. For example, if that entry is "00" and the cell holds 1234.5, the format
        /// becomes "{0:#,0.00}" and the cell gets "1,234.50". If parsing fails, the cell is left
        /// unchanged.
        /// </summary>
        void Decimal_Point(int cell)
        {

            // EndEdit first, so that FormattedValue reflects what the user just typed rather than
            // the value from before the edit.
            dataGridView1.EndEdit();


            decimal result;
            // TryParse acts as the guard, so the Convert.ToDecimal below runs only on text that
            // already parsed as a decimal.
            bool success = Decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out result);
            if (success)
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));


        }

        

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(Color.Black);
                // The current cell's column decides which header is highlighted. This line throws
                // when CurrentCell is null, which ends the custom painting for this call.
                int cc_edit = dataGridView1.CurrentCell.ColumnIndex;

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                int x;
                int y = e.CellBounds.Y;
                x = e.CellBounds.X;
                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height;


                // The text rectangle is shifted 5 pixels down so the centred text sits lower in
                // the cell. Inside this method, this local rec hides the rec field that the other
                // handlers use for lookups.
                RectangleF rec = new RectangleF(x, y + 5, w, h);

                Pen border = new Pen(dataGridView1.GridColor, 1);
                // Only the pass where i equals e.ColumnIndex does anything, so this loop amounts
                // to a single check for a header cell (RowIndex -1). The top-left corner cell has
                // ColumnIndex -1 and matches no pass.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        System.Drawing.Font nfont = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        // A blue brush and the selectedColumn image are used only for the header
                        // of the current cell's column while edit is 1. Every other header gets
                        // black text on ColuomBackGround.
                        if (i == cc_edit && edit == 1) b = new SolidBrush(Color.Blue);
                        else
                            b = new SolidBrush(Color.Black);

                        if (i == cc_edit && edit == 1)
                            e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, nfont, b, rec, format);


                        e.Graphics.DrawRectangle(border, x, y, w, h);

                        // Marking the event handled keeps the grid from drawing its own header
                        // over the image and text.
                        e.Handled = true;
                        // Only the brush is disposed here. The font and the StringFormat created
                        // in this method are not disposed.
                        b.Dispose();
                    }

                }

              

                //number
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Column 0 of every row gets the background image and its value as centred
                    // text. Because the last row also passes the loop below, which redraws the
                    // image without any text, the last row shows no number.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        System.Drawing.Font nfonte = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b2 = new SolidBrush(Color.Black);
                        //paint the cell
                        e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        //set the text to cell
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), nfonte, b2, e.CellBounds, format);
                        e.Handled = true;
                        b2.Dispose();
                    }
                }

                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    // Every cell of the last grid row is painted as a footer. Column 1 shows
                    // txtDebitTotal.Text and column 4 shows a fixed Arabic label. All other cells
                    // get only the background and a border.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        System.Drawing.Font nfonte = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b2 = new SolidBrush(Color.Black);
                        //paint the cell
                        e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        if (i == 1)
                        {
                            e.Graphics.DrawString(txtDebitTotal.Text, nfonte, b2, rec, format);
                        }

                        if (i == 4)
                        {
                            e.Graphics.DrawString("مجـــاميــع", nfonte, b2, rec, format);
                        }

                        e.Graphics.DrawRectangle(border, x, y, w, h);
                        e.Handled = true;
                        b2.Dispose();
                    }
                }

            }
            catch
           {
            }

            // This runs after every paint call, including header cells and calls that failed
            // inside the try, so the last row is made editable again each time any cell is
            // painted.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].ReadOnly = false;
        }

        /// <summary>
        /// On a header double-click, opens a fresh frmColumnsSearch for that column. It passes the
        /// grid, the column index and the current row, and sets isNum for column 1 and
        /// enable_replace to 1 for read-only columns. Any form already open under the name
        /// "frmColumnsSearch" is closed first, so only the new one stays open. It is shown modeless
        /// and owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = dataGridView1.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frm = new frmColumnsSearch();
                if (index == 1)
                    frm.isNum = true;
                if (dataGridView1.Columns[index].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[index].Name;
                frm.dgv = dataGridView1;
                // When the grid has no current cell, selectedRow is left at whatever default
                // frmColumnsSearch gives it.
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;

                Form fColl = Application.OpenForms["frmColumnsSearch"];
                if (fColl != null)
                {
                    fColl.Close();
                }

                frm.Show(this);

            }
        }

        /// <summary>
        /// The grid reuses one editing control across cells, so the handler is removed before it is
        /// added. This keeps PreviewKeyDown subscribed once, however many times editing starts. The
        /// method then builds an autocomplete list that depends on the column being edited.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= dataGridView1_PreviewKeyDown;
                tb.PreviewKeyDown += dataGridView1_PreviewKeyDown;
            }
            
            // Columns other than 2, 4, 5 and 7 keep this empty table, so the loop below adds
            // nothing for them.
            DataTable coll = new DataTable();
            if (dataGridView1.CurrentCell.ColumnIndex == 4)
              coll = rec.get_remarks();
            if (dataGridView1.CurrentCell.ColumnIndex ==2)
                coll = rec.get_acc_name();

            if (dataGridView1.CurrentCell.ColumnIndex == 5)
                coll = cst.get_coast();
            if (dataGridView1.CurrentCell.ColumnIndex == 7)
            {
                    coll = prj.get_all_prj_gen();
            }
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();

            // Column 4 takes the remarks from field 0, column 2 the account names from field 1,
            // column 5 the names from field 1 of cst.get_coast, and column 7 field 0 of
            // prj.get_all_prj_gen.
            foreach (DataRow dr in coll.Rows)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 4)
                    col.Add(dr[0].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex ==2)
                      col.Add(dr[1].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 5)
                      col.Add(dr[1].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 7)
                    col.Add(dr[0].ToString());
            }

            if (dataGridView1.CurrentCell.ColumnIndex == 4 || dataGridView1.CurrentCell.ColumnIndex == 2 ||
                dataGridView1.CurrentCell.ColumnIndex == 5 || dataGridView1.CurrentCell.ColumnIndex ==7)
            {
                // DataGridViewTextBoxEditingControl derives from TextBox, so this cast succeeds
                // for text cells and yields null for other editor types.
                TextBox t = e.Control as TextBox;
                if (t != null)
                {
                    t.AutoCompleteMode = AutoCompleteMode.Suggest;
                    t.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    t.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                // Autocomplete is switched off explicitly for all other columns. Otherwise the
                // reused TextBox would keep the suggestion list from the last column that set one.
                TextBox t = e.Control as TextBox;
                if (t != null)
                {
                    t.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        /// <summary>
        /// Key handler for the grid's text editor, wired up in dataGridView1_EditingControlShowing.
        /// It maps shortcut keys to buttons, resolves typed codes on Enter in columns 2, 5 and 7,
        /// and then moves the current cell, with wrap-around limited by stopCol. It returns at once
        /// when edit is 0.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (edit == 0) return;

           

            int r;
            int rr;
            int col;
            try
            {
                // Row and column are captured before any lookup or navigation moves the current
                // cell. rr keeps results written to the row where Enter was pressed. With no
                // current cell, all three fall back to 0.
                r = dataGridView1.CurrentCell.RowIndex;
                rr = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                r = 0;
                rr = 0;
                col = 0;
            }

            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
                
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
            // KeyData is compared with the exact combination, so Ctrl+R or Ctrl+T with Shift or
            // Alt also held does not match.
            if (e.KeyData == (Keys.R | Keys.Control))
                btnReturnAmount.PerformClick();

            if (e.KeyData == (Keys.T | Keys.Control))
                btnInsertTax.PerformClick();
              
            // Enter commits the edit before the lookups below read FormattedValue. Several later
            // branches call EndEdit again, which does no harm.
            if (e.KeyCode == Keys.Return)
                dataGridView1.EndEdit();


          
           
            // Enter on a non-empty account cell (column 2). Exactly one match from
            // rec.Search_acc_name fills the cell with field 0 and column 3 with field 1. Otherwise
            // the account search dialog opens, prefilled with the typed text.
            if (e.KeyCode == Keys.Return && col == 2 && edit == 1 &&
                dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    // Column 3 is written before column 2 because both lookups search on column
                    // 2's current text. Writing column 2 first would make the second search run on
                    // the code that was just written.
                    dataGridView1.CurrentRow.Cells[3].Value = rec.Search_acc_name(
                        dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[2].Value = rec.Search_acc_name(
                        dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1,0);

                    // If gen.get_Acc_Tax_no returns any row for the account, field 0 of its first
                    // row goes into column 12. With no rows, column 12 is left as it was.
                    if (gen.get_Acc_Tax_no(dataGridView1.Rows[rr].Cells[2].Value.ToString()).Rows.Count >0)
                            dataGridView1.Rows[rr].Cells[12].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[rr].Cells[2].Value.ToString()).Rows[0][0].ToString();

                    // Exactly one row from acc.get_prj_Acc_in_Dely_in puts its field 1 into column
                    // 7. With more than one row, the user is told, asked whether to choose from
                    // frmPrjGenSearch, and the chosen prjName goes into column 7. With none,
                    // column 7 is unchanged.
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(
                        dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count == 1)
                        dataGridView1.Rows[rr].Cells[7].Value = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(
                            dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows[0][0].ToString()).Rows[0][1].ToString();
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(
                        dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count > 1)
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
                                    // The pending edit of the current cell is marked dirty and
                                    // committed before column 7 of row rr is set from the dialog.
                                    dataGridView1.NotifyCurrentCellDirty(true);
                                    dataGridView1.EndEdit();
                                    dataGridView1.Rows[rr].Cells[7].Value = frmPrjGenSearch.get_GenSearch.prjName;

                                    auto_size_col(dataGridView1,0);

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
                    // No single match: the account search dialog opens in mode 1 with the typed
                    // text. Only a confirmed choice (select 1) changes the row.
                    if (dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;
                        frmAccNameSearch.get_AccNameSearch.txtSearch.Text =  dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        frmAccNameSearch.get_AccNameSearch.ShowDialog();

                        if (frmAccNameSearch.get_AccNameSearch.select ==1)
                        {
                            // Id and name are copied from the dialog's current row. The tax and
                            // column 7 steps below repeat the single-match logic, keyed on the
                            // chosen id.
                            dataGridView1.Rows[rr].Cells[2].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[rr].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();


                            if (gen.get_Acc_Tax_no(dataGridView1.Rows[rr].Cells[2].Value.ToString()).Rows.Count > 0)
                                    dataGridView1.Rows[rr].Cells[12].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[rr].Cells[2].Value.ToString()).Rows[0][0].ToString();

                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                dataGridView1.Rows[rr].Cells[7].Value = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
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
                                            dataGridView1.NotifyCurrentCellDirty(true);
                                            dataGridView1.EndEdit();
                                            dataGridView1.Rows[rr].Cells[7].Value = frmPrjGenSearch.get_GenSearch.prjName;

                                            auto_size_col(dataGridView1,0);

                                        }
                                    }
                                    catch
                                    {
                                    }
                                }


                            }
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1,0);


                        }

                      
                    }
                }
              
            }

          
            // Enter in column 5 on any row except the last (footer) row. Exactly one match from
            // cst.get_coast_search fills column 6 with field 1 and column 5 with field 0.
            // Otherwise frmSearchCoast opens with the typed text.
            if (e.KeyCode == Keys.Return && col == 5 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    dataGridView1.EndEdit();
                    if (cst.get_coast_search(dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString()).Rows.Count == 1  && dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString() != string.Empty)
                    {
                        // Column 6 is set before column 5 for the same reason as columns 3 and 2
                        // above: both searches read column 5's text, which the next line replaces.
                        dataGridView1.CurrentRow.Cells[6].Value = cst.get_coast_search(dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString()).Rows[0][1].ToString();
                        dataGridView1.CurrentRow.Cells[5].Value = cst.get_coast_search(dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString()).Rows[0][0].ToString();
                        row_num(dataGridView1);
                        auto_size_col(dataGridView1,0);
                    }
                    else
                    {
                    
                        if (dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString() != string.Empty)
                        {
                            frmSearchCoast.get_Coast.mode = 1;
                            frmSearchCoast.get_Coast.txtSearch.Text =  dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString();
                            frmSearchCoast.get_Coast.ShowDialog();

                            if (frmSearchCoast.get_Coast.select == 1)
                            {
                                dataGridView1.CurrentRow.Cells[5].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                dataGridView1.CurrentRow.Cells[6].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                row_num(dataGridView1);
                                auto_size_col(dataGridView1,0);
                            }
                        }
                    }
                }

                // Enter in column 7 on any row except the footer. Exactly one match from
                // prj.get_all_prj_gen_search replaces the text with field 0. Otherwise
                // frmPrjGenSearch opens prefilled, and a confirmed choice writes its prjName.
                if (e.KeyCode == Keys.Return && col == 7 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    dataGridView1.EndEdit();
                    if (prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                    {
                        if (dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                        {
                            dataGridView1.CurrentRow.Cells[7].Value = prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString()).Rows[0][0].ToString();
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1,0);
                        }

                    }
                    else
                    {

                        if (dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString() != string.Empty)
                        {
                            frmPrjGenSearch.get_GenSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString();
                            frmPrjGenSearch.get_GenSearch.ShowDialog();

                            if (frmPrjGenSearch.get_GenSearch.select == 1)
                            {
                                dataGridView1.CurrentRow.Cells[7].Value = frmPrjGenSearch.get_GenSearch.prjName;
                                row_num(dataGridView1);
                                auto_size_col(dataGridView1,0);
                            }
                        }
                    }
                }
          

         
            // Ctrl+S records the current column as stopCol and colours every later column orange,
            // with the rest white. Enter navigation then wraps to the next row after stopCol
            // instead of after the last column.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int c = 0; c < dataGridView1.ColumnCount; c++)
                {
                    dataGridView1.Columns[c].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }


                try
                {
                    for (int c = stopCol + 1; c < dataGridView1.ColumnCount; c++)
                        dataGridView1.Columns[c].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            // Plain Enter (no modifiers) on any row but the footer moves to the next visible
            // column, or wraps to column 1 of the next row. Column 0 holds the row number, so
            // wrapping skips it.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 )
            {
                dataGridView1.EndEdit();

                int max_col = 0;

                // stopCol 0 means there is no limit. For example, with stopCol 5, max_col is 6:
                // Enter in column 3 moves to column 4, while Enter in column 5 wraps to column 1
                // of the next row.
                if (stopCol == 0)
                    max_col = dataGridView1.ColumnCount;
                else
                    max_col = stopCol + 1;

                int currcol = dataGridView1.CurrentCell.ColumnIndex ;
                int currrow = dataGridView1.CurrentCell.RowIndex;
              

                int startRow = dataGridView1.CurrentCell.RowIndex;

                if (currcol < max_col - 1)
                {
                    // Steps past hidden columns. Example: from column 2 with column 3 hidden and
                    // column 4 visible, the first pass raises currcol to 3, later passes find
                    // column 4 visible, and the increment below lands on 4.
                    for (int j = currcol; j < dataGridView1.ColumnCount - 1; j++)
                        if (!dataGridView1.Columns[currcol + 1].Visible)
                        {

                            currcol += 1;
                        }
                    currcol++;

                   

                }
                else
                {
                    currcol = 1;
                    currrow = currrow + 1;
                }
             

                // When the move would land on the last grid row, a row is first added to dt1 and
                // the grid is bound again. This keeps the footer row last and gives the cursor an
                // empty data row to land on.
                if (currrow == dataGridView1.RowCount - 1)
                {
                        dt1.Rows.Add();
                       
                        dataGridView1.DataSource = dt1;
                        
                        row_num(dataGridView1);
                    

                }
                try
                {
                    // Setting CurrentCell can throw, for example when the target column is out of
                    // range or cannot be selected. The fallback goes to column 1 of the following
                    // row, first adding a row when the start row was just above the footer.
                    dataGridView1.CurrentCell = dataGridView1[currcol , currrow ];
                }
                catch
                {

                    if (startRow == dataGridView1.RowCount - 2)
                    {
                            dt1.Rows.Add();
                          
                            dataGridView1.DataSource = dt1;
                            
                            row_num(dataGridView1);
                        
                    }

                   
                    dataGridView1.CurrentCell = dataGridView1[1, currrow + 1];
                }
            }

            // Both operands test the same key. Every Enter therefore ends with a final EndEdit,
            // after navigation may have moved the current cell.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();

            }

        }

        /// <summary>
        /// In edit mode, a double-click on txtBankID opens the account search dialog in mode 1. Any
        /// non-empty id is first stored in Settings.Default.AccID. A confirmed choice copies fields
        /// 0 and 1 of the dialog's current row into the id and name boxes. Errors while reading the
        /// row are ignored.
        /// </summary>
        private void txtBankID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 1)
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtBankID.Text != string.Empty)
                    Properties.Settings.Default.AccID = txtBankID.Text;
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                try
                {
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        txtBankID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBankName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                       
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Form-level key handler. Enter in txtBankID resolves the account, Enter moves focus
        /// outside the grid, and function, arrow and Ctrl keys trigger the matching buttons.
        /// </summary>
        private void ChicOut_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return )
            {
                try
                {
                    if (txtBankID.Focused)
                    {
                        // With exactly one match for the typed text, the name is set before the
                        // id, because both reads search on txtBankID's current text.
                        if (rec.Search_acc_name(txtBankID.Text).Rows.Count == 1 && txtBankID.Text != string.Empty)
                        {
                            txtBankName.Text = rec.Search_acc_name(txtBankID.Text).Rows[0][1].ToString();
                            txtBankID.Text = rec.Search_acc_name(txtBankID.Text).Rows[0][0].ToString();

                            try
                            {
                                // Field 2 of the account row from rec.searach_acc_by_ID must equal
                                // a fixed Arabic account-type text. Otherwise a red message is
                                // shown and both boxes are cleared. If the lookup returns no rows,
                                // the catch also clears both boxes.
                                if(rec.searach_acc_by_ID(txtBankID.Text,"").Rows[0][2].ToString() != "حساب تفصيلي")
                                { 
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب "+txtBankName.Text+" ليست من نوع حساب عام تفصيلي "; 
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();

                                txtBankName.Clear();
                                txtBankID.Clear();
                            }
                            }
                            catch
                            {
                                txtBankName.Clear();
                                txtBankID.Clear();
                            }
                        }


                        else
                        {
                            // Without a single match, a non-empty text opens the account search
                            // dialog. Its confirmed row fills both boxes, without the account-type
                            // check above.
                            if (txtBankID.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtBankID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {

                                    txtBankID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtBankName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();


                                }
                            }
                        }
                    }

                }
                catch
                {
                }

                // Outside the grid, Enter moves focus to the next control in tab order and the key
                // press is suppressed. Inside the grid it is only suppressed, leaving cell
                // movement to dataGridView1_PreviewKeyDown.
                if (e.KeyData == Keys.Return && !dataGridView1.Focused)
                {
                    this.GetNextControl(ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && dataGridView1.Focused)
                    e.SuppressKeyPress = true;
            }
            
            if (e.KeyData == (Keys.D | Keys.Control))
                btnDuplicatVocher.PerformClick();

         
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
          
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }

            // The arrow keys page records only while the matching button is enabled. Its Enabled
            // state acts as the bounds check at the first and last record.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
          

            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();

            }
            // && binds tighter than ||, so this reads as (Left and edit 0) or (Right and edit 0).
            // Arrow keys are marked handled only while not editing.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;

        }

        /// <summary>
        /// Jumps to the first record: position 0 and txtPosition "1". The test 1 &lt;= 2 always
        /// holds, so Next and Last are enabled. The record is loaded before Back and First are
        /// disabled. Exceptions leave whatever state was already set.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
              
            
                get_last_ent_no();
                get_last_checquOut_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch
            {
            }
        }

       

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // txtPosition still holds the old number here. With the usual pairing of text
                // equal to position + 1, the old text equals the new position + 2, so Next and
                // Last are re-enabled. Example: at record 3, position becomes 1 and 3 <= 3 is
                // true, then the text becomes "2".
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2))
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
               
               
                get_last_ent_no();
                get_last_checquOut_deteles();
            }
            catch
            {
            }
        }

      
        /// <summary>
        /// Opens the go-to dialog prefilled with the current number. A select of 0 cancels.
        /// Otherwise the number is clamped to the range 1 to dt.Rows.Count, the four paging buttons
        /// are set to match, and that record is loaded.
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
                // Example with 10 rows in dt: entering 15 clamps the text to "10", disables Next
                // and Last, enables Back and First, and sets position 9. Entering 0 gives "1" and
                // position 0. Text that is not a number throws in Convert, and the catch leaves
                // the text as typed with position unchanged.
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

                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_ent_no();
                get_last_checquOut_deteles();
             
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets mode to 0 and advances one record. The displayed number is incremented from its
        /// own text, not recomputed from position. Example with 5 rows: position 3 becomes 4, and 4
        /// &gt;= 4 disables Next and Last.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = Convert.ToString(Convert.ToInt32(txtPosition.Text) + 1);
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
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
               
              
                get_last_ent_no();
                get_last_checquOut_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the last record: with 7 rows in dt, position becomes 6 and txtPosition "7".
        /// Back and First are enabled only when there is more than one row.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = Convert.ToString(position + 1);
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
                get_last_checquOut_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        

        /// <summary>
        /// Shows the wait cursor and hands the grid and this form's title to frmExportToExel, shown
        /// modally.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {

               System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
           
            frmExportToExel f = new frmExportToExel();
            f.dgv = dataGridView1;
            f.titl = this.Text;
            f.ShowDialog();
        }

       
        /// <summary>
        /// set_optons runs first, even if the close is then cancelled. In edit mode, the close goes
        /// ahead only when the yes/no dialog returns select 1, and edit is then reset to 0. Any
        /// other answer cancels the close.
        /// </summary>
        private void ChicOut_FormClosing(object sender, FormClosingEventArgs e)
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
                else
                    edit = 0;
            }
        }
    }
}
