/*
 * Loads a purchase return from its data tables into the form and handles the form's user actions.
 * get_last_pruch_no writes one header row of dt, chosen by position, into the header controls.
 * get_last_pruch_deteles then loads the lines for the internal ID left in txtLastIntID, so the
 * header must be shown first. read_option loads a book's options, then its taxes through
 * get_tax_option, and keeps the tax settings in the form's fields. The grid handlers open a picker
 * for each column and paint headers, row numbers and a totals row. btnDuplicatVocher_Click saves
 * the shown return again as a new header under a chosen book.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The purchase return's members its other pieces use and none declares: the header and lines
    /// shown by position, the book's options and taxes, the lines grid's handlers, the account,
    /// store and attachment buttons, duplicating a return. They do what the same members do on the
    /// purchase invoice.
    /// </summary>
    public partial class frmPrushReturn : VoucherGridForm
    {
        /// <summary>
        /// Shows the header of the return at position in dt (get_last_Preturn_no's columns; 30 is
        /// its place in the book).
        /// </summary>
        public void get_last_pruch_no()
        {
            // position indexes dt's rows and must lie inside them; nothing here catches an
            // out-of-range index.
            DataRow r = dt.Rows[position];
            txtEntNo.Text = r[0].ToString();
            dtpDate.Text = r[1].ToString();
            txtRemarks.Text = r[2].ToString();
            lblPost.Text = r[3].ToString();
            txtDoc.Text = r[4].ToString();
            txtLastIntID.Text = r[5].ToString();
            btnStor.Text = r[6].ToString();
            cmbPayWay.Text = r[7].ToString();
            txtAccID.Text = r[8].ToString();
            txtAccName.Text = r[9].ToString();
            // Convert.ToBoolean throws on DBNull or on text that is not a boolean, so columns 10
            // to 14 must hold real boolean values.
            chkTax1.Checked = Convert.ToBoolean(r[10]);
            chkTax2.Checked = Convert.ToBoolean(r[11]);
            chkTax3.Checked = Convert.ToBoolean(r[12]);
            chkTax4.Checked = Convert.ToBoolean(r[13]);
            chkTax5.Checked = Convert.ToBoolean(r[14]);
            lblTax1Value.Text = r[15].ToString();
            lblTax2Value.Text = r[16].ToString();
            lblTax3Value.Text = r[17].ToString();
            lblTax4Value.Text = r[18].ToString();
            lblTax5Value.Text = r[19].ToString();
            lblTaxAmount.Text = r[20].ToString();
            lblRDescount.Text = r[21].ToString();
            txtVoucherInfo.Text = r[22].ToString();
            txtSno.Text = r[23].ToString();
            // Item_orgin is kept as text, and the next line turns an empty column into "1", so
            // later code always sees a value.
            Item_orgin = r[24].ToString();
            if (Item_orgin == string.Empty) Item_orgin = "1";
            // Columns 25 to 30 are not read here; 31 to 33 hold the checked flag and the cost
            // center's code and name.
            chkChecked.Checked = Convert.ToBoolean(r[31]);
            txtCostCenterID.Text = r[32].ToString();
            txtCostCenterName.Text = r[33].ToString();
            // The status label turns light green only for that one status text; any other text,
            // including an empty cell, makes it yellow.
            lblPost.BackColor = lblPost.Text == "مرحل" ? Color.LightGreen : Color.Yellow;
            // The attachment navigator is pointed at the shown document number only while its tab
            // is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// The return's lines (get_last_Preturn_deteles) in the grid, with three empty rows for a
        /// return that has none and one more to type into.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // Clearing rows and columns first drops the previous return's layout. The empty catch
            // absorbs a failure, such as clearing the rows of a grid that is still bound to a data
            // source.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            // The lines come from the internal ID that get_last_pruch_no wrote to txtLastIntID, so
            // that method must run first.
            dt1 = acc.get_last_Preturn_deteles(txtLastIntID.Text);
            // A return with no lines gets two blank rows here plus the one added below, three in
            // all. row_num runs before the grid is rebound.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // Every return gets one trailing empty row. The handlers below refuse edits on the
            // last row, and the painter draws totals there.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // call_balance runs after binding so that it reads the new rows.
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }

        /// <summary>
        /// The book's options (get_Preturn_option, in the order set_optons stores them), its taxes
        /// and its accounts. Blank texts take the purchase return's own defaults.
        /// </summary>
        private void read_option()
        {
            // The options are read for the book number in txtBookNo.
            DataTable dtInfo = set.get_Preturn_option(txtBookNo.Text);
            try
            {
                // The block stops at its first failure. A missing row, or a value
                // Convert.ToBoolean can't parse, leaves that control and every later one with its
                // previous value.
                txtDocName.Text = dtInfo.Rows[0][0].ToString();
                chkRak.Checked = Convert.ToBoolean(dtInfo.Rows[0][1].ToString());
                chkRemarks.Checked = Convert.ToBoolean(dtInfo.Rows[0][2].ToString());
                txtDetles.Text = dtInfo.Rows[0][3].ToString();
                // Column 4 is skipped; the rounding value comes from column 5.
                txtRound.Text = dtInfo.Rows[0][5].ToString();
                chkDelyNo.Checked = Convert.ToBoolean(dtInfo.Rows[0][6].ToString());
                ChkQty.Checked = Convert.ToBoolean(dtInfo.Rows[0][7].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dtInfo.Rows[0][8].ToString());
                chkDelyDate.Checked = Convert.ToBoolean(dtInfo.Rows[0][9].ToString());
                chkCastPrj.Checked = Convert.ToBoolean(dtInfo.Rows[0][10].ToString());
                txtDetles1.Text = dtInfo.Rows[0][11].ToString();
                txtDetles2.Text = dtInfo.Rows[0][12].ToString();
                chkTaxFact.Checked = Convert.ToBoolean(dtInfo.Rows[0][13].ToString());
                chkTax.Checked = Convert.ToBoolean(dtInfo.Rows[0][14].ToString());
                chkNetWtax.Checked = Convert.ToBoolean(dtInfo.Rows[0][15].ToString());
                txtDetles3.Text = dtInfo.Rows[0][16].ToString();
                btnSelectReport.Text = dtInfo.Rows[0][17].ToString();
                chkStor.Checked = Convert.ToBoolean(dtInfo.Rows[0][18].ToString());
                chkExpiryDate.Checked = Convert.ToBoolean(dtInfo.Rows[0][19].ToString());
                chkSN.Checked = Convert.ToBoolean(dtInfo.Rows[0][20].ToString());
                cmbDefultPrice.Text = dtInfo.Rows[0][21].ToString();
                chkPartNum.Checked = Convert.ToBoolean(dtInfo.Rows[0][22].ToString());
                chkSaveCast.Checked = Convert.ToBoolean(dtInfo.Rows[0][23].ToString());
                chkSaveStor.Checked = Convert.ToBoolean(dtInfo.Rows[0][24].ToString());
            }
            catch
            {
            }
            // The defaults apply after the try, so they also cover a book with no options row. A
            // text of only spaces counts as blank.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim())) txtDocName.Text = "م/شراء";
            if (string.IsNullOrEmpty(txtDetles.Text.Trim())) txtDetles.Text = "مرتجع شراء ";
            if (string.IsNullOrEmpty(txtDetles1.Text.Trim())) txtDetles1.Text = "مرتجع شراء ";
            if (string.IsNullOrEmpty(txtDetles2.Text.Trim())) txtDetles2.Text = "خصم ممنوح ";
            if (string.IsNullOrEmpty(txtDetles3.Text.Trim())) txtDetles3.Text = "خصم ممنوح للتدوير ";
            // Taxes and accounts load here even when the options read failed.
            get_tax_option();
            grt_acc_info();
            // When the first price entry is selected, the default price comes from column 8 of the
            // first store settings row.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// Shows up to five taxes of this book (tax settings under "PReturn", as its frmTaxSetUP
        /// saves them). No rows hides and zeroes every tax.
        /// </summary>
        private void get_tax_option()
        {
            // Rows are taken in table order: the first five fill tax slots 1 to 5, and any further
            // rows are ignored.
            DataTable dtTax = new Tax().get_tax_setting("PReturn", txtBookNo.Text);
            CheckBox[] chk = { chkTax1, chkTax2, chkTax3, chkTax4, chkTax5 };
            Label[] name = { lblTax1Name, lblTax2Name, lblTax3Name, lblTax4Name, lblTax5Name };
            Label[] val = { lblTax1Value, lblTax2Value, lblTax3Value, lblTax4Value, lblTax5Value };
            bool[] enable = new bool[5];
            // A slot with no row leaves its buffers null; they become empty strings when copied
            // into the fields below.
            string[] porFix = new string[5], percent = new string[5], fix = new string[5], type = new string[5], id = new string[5];
            for (int i = 0; i < 5; i++)
            {
                // A slot is shown only if its row exists and column 7 is true. The short-circuit
                // && keeps a missing row from being indexed. For example, with two rows, slots 3
                // to 5 are hidden and their values set to "0".
                bool on = dtTax.Rows.Count > i && Convert.ToBoolean(dtTax.Rows[i][7]);
                chk[i].Visible = on; name[i].Visible = on; val[i].Visible = on; enable[i] = on;
                // A row that exists but is disabled still loads its name and settings; it is only
                // hidden.
                if (dtTax.Rows.Count > i)
                {
                    name[i].Text = dtTax.Rows[i][0].ToString();
                    id[i] = dtTax.Rows[i][1].ToString();
                    porFix[i] = dtTax.Rows[i][3].ToString(); percent[i] = dtTax.Rows[i][4].ToString();
                    fix[i] = dtTax.Rows[i][5].ToString(); type[i] = dtTax.Rows[i][6].ToString();
                }
                else val[i].Text = "0";
            }
            // TaxTotal comes from the first row's column 8. With no rows, TaxTotal keeps its
            // earlier value and the total tax label is zeroed.
            if (dtTax.Rows.Count == 0) lblTaxAmount.Text = "0";
            else TaxTotal = Convert.ToBoolean(dtTax.Rows[0][8].ToString());
            tax1Enable = enable[0]; tax2Enable = enable[1]; tax3Enable = enable[2]; tax4Enable = enable[3]; tax5Enable = enable[4];
            // The ?? "" turns missing slots into empty strings, so none of these fields holds null
            // after this call.
            taxID1 = id[0] ?? ""; taxID2 = id[1] ?? ""; taxID3 = id[2] ?? ""; taxID4 = id[3] ?? ""; taxID5 = id[4] ?? "";
            PorFix1 = porFix[0] ?? ""; PorFix2 = porFix[1] ?? ""; PorFix3 = porFix[2] ?? ""; PorFix4 = porFix[3] ?? ""; PorFix5 = porFix[4] ?? "";
            PercentValue1 = percent[0] ?? ""; PercentValue2 = percent[1] ?? ""; PercentValue3 = percent[2] ?? ""; PercentValue4 = percent[3] ?? ""; PercentValue5 = percent[4] ?? "";
            FixValue1 = fix[0] ?? ""; FixValue2 = fix[1] ?? ""; FixValue3 = fix[2] ?? ""; FixValue4 = fix[3] ?? ""; FixValue5 = fix[4] ?? "";
            TaxType1 = type[0] ?? ""; TaxType2 = type[1] ?? ""; TaxType3 = type[2] ?? ""; TaxType4 = type[3] ?? ""; TaxType5 = type[4] ?? "";
        }
        /// <summary>
        /// Opens a picker for the double-clicked column and writes the choice back into the current
        /// row. Every branch needs edit mode 1 and a row other than the last, which is the totals
        /// row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no current cell, so the handler returns before reading one.
            if (DGV_voucher.RowCount == 0) return;
            int index1 = DGV_voucher.CurrentCell.RowIndex;

            // Double clicks on the header row (index -1) do nothing.
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {

                        // A non-empty product code is put into Settings.Default.PrdID before the
                        // search opens; an empty cell leaves the setting as it was.
                        if (DGV_voucher.Rows[index1].Cells[1].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.PrdID = DGV_voucher.Rows[index1].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Any open edit is committed before the code and name are set, so the
                            // values written below land in the row.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[index1].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[index1].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // An empty quantity becomes "1" before the unit lookup reads it.
                            if (DGV_voucher.Rows[index1].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[index1].Cells[4].Value = "1";
                            // A newly picked product always starts at unit 1, whatever unit the
                            // row showed before.
                            str.FNgetPrdUnits(DGV_voucher.Rows[index1].Cells[1].Value.ToString(), 1,
                                   DGV_voucher.Rows[index1].Cells[4].FormattedValue.ToString(), DGV_voucher, index1, 3, 4, 5, 6, 1);

                            auto_size_col(DGV_voucher, 0);


                            // Focus moves to column 4, the cell that was defaulted to "1" above.
                            DGV_voucher.CurrentCell = DGV_voucher[4, index1];
                        }
                    }
                    catch { }
                }

                //Unit ChangeUnit call
                if (e.ColumnIndex == 3 && edit == 1 & DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // FNgetUnitIndex returns the row's current unit position and its unit kind
                    // through the ref fields, and the next lines step to the following unit with
                    // wraparound. For example, kind 3 at unit 3 steps to 4, which wraps to 1; kind
                    // 2 at unit 2 steps to 3, which also wraps to 1; kind 1 is not stepped.
                    str.FNgetUnitIndex(DGV_voucher.Rows[index1].Cells[3].Value.ToString(), DGV_voucher.Rows[index1].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && (UnitIndex > 2)) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && (UnitIndex > 3)) UnitIndex = 1;
                    str.FNgetPrdUnits(DGV_voucher.Rows[index1].Cells[1].Value.ToString(), UnitIndex,
                    DGV_voucher.Rows[index1].Cells[4].Value.ToString(), DGV_voucher, index1, 3, 4, 5, 6, 1);
                    // Columns 4, 5 and 6 are formatted by Decimal_Point before the totals are
                    // recomputed.
                    Decimal_Point(4, 19); Decimal_Point(5, 19); Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                // This date branch stores the picker's text form, while the column 19 branch below
                // stores the DateTime value.
                if (e.ColumnIndex == DelyDate && edit == 1 & DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSelectDate f = new frmSelectDate();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[DelyDate].Value = f.dtpDate.Text;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                //AddProj
                if (e.ColumnIndex == CasrPrj && edit == 1 & DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmCastPrj f = new frmCastPrj();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[CasrPrj].Value = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                }
                // The shelf picker opens only for a row that already has a product code in column
                // PrdID.
                if (e.ColumnIndex == Rak && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    frmRak.get_Rak.ShowDialog();
                    if (frmRak.get_Rak.select == 1) DGV_voucher.CurrentRow.Cells[Rak].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                // The price picker is given the row's product code. call_balance runs even when
                // the picker closes without a choice.
                if (e.ColumnIndex == Price1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString() != string.Empty)
                {
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[PrdID].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[Price1].Value = frmSelectPrice.get_SelectPrice.selectedPrice;

                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                // Column 18 takes the code of the row picked in the shared store picker.
                if (e.ColumnIndex == 18 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[18].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }

                }
                if (e.ColumnIndex == 19 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSelectDate f = new frmSelectDate();
                    f.ShowDialog();
                    if (f.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[19].Value = f.dtpDate.Value;
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                }
                // Here select is a bool, unlike the int select of the other pickers. The stored
                // value comes from column 2 of the picked row.
                if (e.ColumnIndex == 20 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    frmSearchPrdSerial f2 = new frmSearchPrdSerial();
                    f2.ShowDialog();
                    if (f2.select)
                    {
                        DGV_voucher.CurrentRow.Cells[20].Value = f2.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.EndEdit();
                    }
                   
                }
            }
        }

        /// <summary>
        /// Paints three kinds of cells itself and marks them handled: column headers, column 0 of
        /// every row, and every cell of the last row, which shows totals. If anything throws before
        /// Handled is set, such as reading a missing current cell, the catch leaves the cell to
        /// default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush B = new SolidBrush(Color.Black);

                // The current column is read for every painted cell; when there is no current cell
                // this throws, and the catch takes over.
                int CurrentCell = DGV_voucher.CurrentCell.ColumnIndex;

                StringFormat F = new StringFormat();
                F.Alignment = StringAlignment.Center;
                int X1; int Y1; int Width; int Height;
                Y1 = e.CellBounds.Y;
                X1 = e.CellBounds.X;
                Width = e.CellBounds.Width;
                Height = e.CellBounds.Height;
                // Text is drawn 5 pixels below the cell's top and centered horizontally by F.
                RectangleF Rect = new RectangleF(X1, Y1 + 5, Width, Height);


                Pen P = new Pen(DGV_voucher.GridColor, 1);

                //-------------------------------
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // Only the header of the current column, and only in edit mode, gets blue text
                    // and the selected-column image.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {

                        Font Font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == CurrentCell && edit == 1)
                            B = new SolidBrush(Color.Blue);
                        else
                            B = new SolidBrush(Color.Black);

                        if (i == CurrentCell && edit == 1)
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, Font, B, Rect, F);
                        e.Graphics.DrawRectangle(P, X1, Y1, Width, Height);
                        e.Handled = true;
                        B.Dispose();
                    }
                }

                // Column 0 shows the row's own cell value as text. On the last row, this cell is
                // then painted again by the totals loop below.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font Font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush B1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), Font, B1, (RectangleF)e.CellBounds, F);
                        e.Handled = true;
                        B1.Dispose();

                    }
                }

                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {

                    // On the last row, amt1 to amt7 are drawn under the columns whose indexes
                    // Qty1, Qty2, Qty3, value, NetWTax1, TaxAmount1 and RowDescount1 hold. Column
                    // 1 gets the totals caption, and the other cells only get the background and
                    // border.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font Font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush B1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        #region 
                        if (i == Qty1)
                            e.Graphics.DrawString(amt1, Font, B1, Rect, F);
                        if (i == Qty2)
                            e.Graphics.DrawString(amt2, Font, B1, Rect, F);
                        if (i == Qty3)
                            e.Graphics.DrawString(amt3, Font, B1, Rect, F);
                        if (i == value)
                            e.Graphics.DrawString(amt4, Font, B1, Rect, F);
                        if (i == NetWTax1)
                            e.Graphics.DrawString(amt5, Font, B1, Rect, F);

                        if (i == TaxAmount1)
                            e.Graphics.DrawString(amt6, Font, B1, Rect, F);
                        if (i == RowDescount1)
                            e.Graphics.DrawString(amt7, Font, B1, Rect, F);
                        #endregion
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", Font, B1, Rect, F);
                        e.Graphics.DrawRectangle(P, X1, Y1, Width, Height);
                        e.Handled = true;
                        B1.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the current account into Settings.Default.AccID, opens the shared account search in
        /// mode 1, and copies code and name back only when a row was chosen.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                Settings.Default.AccID = txtAccID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        /// <summary>
        /// A right click shows contextMenuStrip1 over column 0 in edit mode with full-row
        /// selection. Over any other column it shows contextMenuStrip2, in any mode.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // When there is no current cell, index stays 0 and the click counts as column 0.
            int index = 0;
            try
            {
                index = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }

            if (e.Button == MouseButtons.Right && edit == 1 && index == 0 &&
                DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(MousePosition);
            }
            // The second menu needs at least one row.
            if (DGV_voucher.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && index != 0)
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }

        /// <summary>
        /// Opens the attachment list for the shown document number, with that number in its
        /// caption.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// A new store picker is created on each click, unlike the shared instance the grid handler
        /// uses. The store text changes only when a row was chosen.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor frmStor = new frmStor();
            frmStor.ShowDialog();
            if (frmStor.select == 1)
                btnStor.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Saves the shown return again as a new header. It checks permission, asks for a book
        /// unless the edition is simplified, then assigns a new internal ID and entry number and
        /// stores the header with add_Preturn_no.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for command "15" action 2 stops the duplicate.
            if (gen.UserCmdMsg("15", 2)) return;

            // set_optons runs before any check, so the options page is saved even when the copy is
            // then refused.
            set_optons();
            // A true column 4 in the user's admin row marks a read-only user, who gets the error
            // and no copy.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" +
                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Only the full edition asks for a book; the simplified edition keeps the
                    // current book.
                    if (!gen.IsSimpyfiedEddition())
                    {
                        frmPreturnBook fpb = new frmPreturnBook();
                        fpb.ShowDialog();
                        try
                        {
                            if (fpb.select == 1)
                            {
                               
                            // A failed password check ends the whole click before any book text
                            // changes.
                            if (!gen.BookPasswordRequr(fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "RPurchase"))
                                {
                                    return;
                                }
                                txtBook.Text = "دفتر :" + fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtBook.Text = txtBook.Text + " - " +
                                                      fpb.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                txtBookNo.Text = fpb.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtStartNo.Text = fpb.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                txtBookName.Text = fpb.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                                // The new book's options and column options load before the copy
                                // takes a number from that book.
                                read_option();
                                read_col_option();
                            }
                        }
                        catch
                        {
                        }
                        // A book picker closed without a choice ends the copy here.
                        if (fpb.select == 0)
                            return;
                    }
                    edit = 1;
                    // Column 12 of the owner row decides whether the copy takes today's date or
                    // keeps the shown date.
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                        dtpDate.Value = DateTime.Now;
                    // The copy starts unprinted and unposted, with edit mode 1 set just above.
                    printed = false;
                    write();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;

                    // The new internal ID is the first cell of get_last_Preturn_ID's result.
                    txtLastIntID.Text = acc.get_last_Preturn_ID().Rows[0][0].ToString();
                    // A next number of 1 from get_Preturn_no means the book's start number is used
                    // instead. For example, with a start of 500 the copy becomes entry 500.
                    if (Convert.ToInt32(acc.get_Preturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_Preturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;
                    // When documents count from one, the e-invoice serial for the new ID replaces
                    // the entry number chosen above.
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

                    // The document number joins the short name, the book number, a slash and the
                    // entry number. For example, name M, book 3 and entry 500 give M3/500.
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    // Convert.ToInt32 throws if the entry, book or ID text is not numeric, and
                    // nothing here catches it.
                    acc.add_Preturn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                                     lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no",
                                     Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);

                    enable_btn();
                    call_balance();
                    try
                    {
                        // The position shown is the number of returns in the book, so the copy
                        // counts as the last one. If the query fails, 1 is shown.
                        txtPosition.Text = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                    // Navigation stays off while the copy is being edited.
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    if (tabControl2.Visible == true)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// A frozen document gets a message and no attachment dialog. Otherwise the dialog is given
        /// the document number, the voucher kind "Preturn" and the internal ID.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {

            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmAddAttachToVoucher attach = new frmAddAttachToVoucher();
            attach.Doc = txtDoc.Text;
            attach.Voucher = "Preturn";
            attach.VoucherID = txtLastIntID.Text;
            attach.ShowDialog();

            // The navigator refreshes only when the dialog reports an added attachment and the tab
            // is visible.
            if (tabControl2.Visible == true && attach.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        // The shared lines-grid handlers (VoucherGridForm) work on these.
        protected override DataGridView Grid => DGV_voucher;
        /// <summary>
        /// Expression-bodied getters are evaluated on each read, so EditMode always follows the
        /// current value of edit.
        /// </summary>
        protected override int EditMode => edit;
        protected override Label QtyStockLabel => lblQtyStock;
        protected override ComboBox DefultPriceCombo => cmbDefultPrice;
        protected override DataTable PointDT => Point_DT;
        /// <summary>
        /// The ref properties hand the base class the form's own UnitIndex and UnitRdb fields, so
        /// the base class's changes are seen by the double-click handler here.
        /// </summary>
        protected override ref int UnitIndexRef => ref UnitIndex;
        protected override ref int UnitRdbRef => ref UnitRdb;
        protected override void RowNum(DataGridView dgv) => row_num(dgv);
        protected override void CallBalance() => call_balance();

        /// <summary>
        /// The invoice's zero-rated total so far (the lines whose item is zero-rated), saved with the
        /// header as TaxZeroAmt.
        /// </summary>
        private void cal_taxZero(double total, string prdID)
        {
            // Only total is stored, and each call replaces the earlier value.
            TaxZeroAmt = total;
        }
        /// <summary>
        /// The account searches of the options page: cash, purchases and discount accounts, saved
        /// with the book's options (as btnSearch4 does for the rounding discount).
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e) { search_acc(txtCashID, txtCashName); }
        private void btnSearch2_Click(object sender, EventArgs e) { search_acc(txtSalesID, txtSalesName); }
        private void btnSearch3_Click(object sender, EventArgs e) { search_acc(txtDescounID, txtDescounName); }
        /// <summary>
        /// Shared by the three search buttons: fills the given code and name boxes from the account
        /// search. set_optons runs afterwards whether a row was picked, the search was closed, or
        /// the search threw.
        /// </summary>
        void search_acc(TextBox id, TextBox name)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (id.Text != string.Empty)
                    ALTENIX.Properties.Settings.Default.AccID = id.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    id.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    name.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            }
            set_optons();
        }
    }
}
