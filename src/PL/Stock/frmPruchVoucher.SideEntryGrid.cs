/*
 * Adds the purchase voucher form's side actions: printing a range of vouchers, summing a column,
 * adding one line per unit of a product, saving and applying header names and column order per
 * book, opening the journal report, turning tax-inclusive prices into net prices, picking a
 * currency, importing lines from another document, and the handlers for the second grid,
 * dataGridView1. Vouchers are looked up in dt. The lines bound to DGV_voucher live in dt1. Column
 * settings pass through ColNameDT and ColOrderDT and the `set` object, keyed by VoucherColOrder
 * and txtBookNo. Editing in dataGridView1 is gated by the edit flag. Most steps that change
 * amounts end by calling call_balance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using ALTENIX.BL;
using ALTENIX.PL.Voucher;
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using System.Management;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm    
    {
       /// <summary>
       /// Prints a run of vouchers. frmPrintAll opens prefilled with the range, and on confirmation
       /// the form jumps to the voucher whose PruchNo equals the From text. It prints that voucher,
       /// then presses Next and prints again while the entry number stays below the To value.
       /// Example: From 5 and To 8 prints 5, then 6, 7 and 8, and stops once txtEntNo reads 8. A
       /// frozen voucher shows a message instead of printing.
       /// </summary>
       private void btnPrintGroup_Click(object sender, EventArgs e)
       {
           // The dialog's bounds are read from the first and last rows, so an empty list has no
           // range to offer and is left at once.
           if (dt.Rows.Count == 0) return;
           // The suggested range is column 0 of the first row and column 0 of the last row of dt.
           ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
           ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
           ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لفواتير الشراء";
           ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
           // A select value of 1 means the user confirmed the dialog; any other value prints
           // nothing.
           if (Voucher.frmPrintAll.get_printAll.select == 1)
           {
                // Both flags are set before navigation and the first callPrint, and this method
                // never resets them, so they hold for the whole run.
                printGroup = true;
                PrintMode = "print";
                // Single quotes are doubled so a quote typed into From stays inside the filter's
                // string literal.
                DataRow[] r = dt.Select("PruchNo = '" + ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (r.Length == 0) return;
                // Column 30 of the matched row holds the voucher's 1-based position in dt, which
                // drives the navigation below.
                txtPosition.Text = r[0][30].ToString();
                try
               {
                    // These four checks clamp the position into 1..row count and set the
                    // navigation buttons to match. Example: with 10 rows, a stored 0 becomes 1
                    // with Back and First disabled, and 12 becomes 10 with Next and Last disabled.
                    if (System.Convert.ToInt32(txtPosition.Text) <= 1)
                   {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;                       
                        txtPosition.Text = "1";
                    }


                   if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                   {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                   if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                   {
                       txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                       
                    }

                   if (System.Convert.ToInt32(txtPosition.Text) > 1)
                   {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;                       
                    }

                    // position is zero-based, one less than the shown number, and the two loads
                    // then fill the header and the lines of that voucher.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
               catch
               {
               }
               // lblPost shows the frozen status. A frozen first voucher gets only the message,
               // and the printing loop is never entered.
               if (lblPost.Text == "مجمّد")
               {
                   frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                   frmOK.get_Ok.lblText.ForeColor = Color.Red;
                   frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                   frmOK.get_Ok.ShowDialog();
               }
               else
               {
                   callPrint();
                   // The loop stops on the last voucher, where Next is disabled, or once the entry
                   // number reaches To. Both texts must be integers, because Convert.ToInt32
                   // throws otherwise.
                   while (btnNext.Enabled && Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text))
                   {
                        // PerformClick runs the Next button's own Click handler, so the run moves
                        // between vouchers the same way a user would.
                        btnNext.PerformClick();

                       if (lblPost.Text == "مجمّد")
                       {
                           frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                           frmOK.get_Ok.lblText.ForeColor = Color.Red;
                           frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                           frmOK.get_Ok.ShowDialog();
                           // A frozen voucher found mid-run ends the whole run, and nothing after
                           // it is printed.
                           return;
                       }
                       else
                       {
                           callPrint();
                       }
                    }
                }
           }


       }

        /// <summary>
        /// Sums a column through Gen.col_sum in the grid of the open tab: tab 0 uses the voucher
        /// lines and tab 4 uses dataGridView1. Other tabs do nothing.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen g = new Gen();
            if (tabControl1.SelectedIndex == 0) g.col_sum(DGV_voucher);
            if (tabControl1.SelectedIndex == 4) g.col_sum(dataGridView1);
        }

        /// <summary>
        /// Each change of the check box passes the document number, the voucher date and the new
        /// state to gen.DocPeriodAcive.
        /// </summary>
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            gen.DocPeriodAcive(txtDoc.Text, this.dtpDate.Value, ChkPeriod.Checked);
        }


        /// <summary>
        /// Adds one line per unit of a product. After frmAddPrdQtySn confirms, it finds the first
        /// line with an empty product code and writes Qty consecutive rows from there, each with
        /// quantity 1 and the dialog's price. Example: quantity 3 with row 4 first empty fills rows
        /// 4, 5 and 6. The quantity text must be an integer for Convert.ToInt32.
        /// </summary>
        private void btnAddPrdSerial_Click(object sender, EventArgs e)
        {
            frmAddPrdQtySn frm = new frmAddPrdQtySn();
            frm.ShowDialog();
            int r = 0;

            if (frm.select == 0) return;
            Cursor.Current = Cursors.WaitCursor;

            // A blank row is added and the grid is rebound first, so an empty line exists to be
            // found.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;

            // The grid's last row is left out of the search. If no code cell is empty, r stays 0
            // and writing starts at the first row.
            for (int k = 0; k < DGV_voucher.Rows.Count - 1; k++)
            {
                if (DGV_voucher.Rows[k].Cells[1].FormattedValue.ToString() == string.Empty)
                {
                    r = k;
                    break;
                }
            }

            // Each pass adds a row to dt1 before filling row r, so the grid keeps a spare row past
            // the one being written. Cells 1, 2, 4 and 7 get code, name, quantity and price.
            for (int v = 0; v < Convert.ToInt32(frm.txtQty.Text); v++)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.Rows[r].Cells[1].Value = frm.txtPrdID.Text;
                DGV_voucher.Rows[r].Cells[2].Value = frm.txtPrdName.Text;
                DGV_voucher.Rows[r].Cells[4].Value = "1";
                DGV_voucher.Rows[r].Cells[7].Value = frm.txtPrice.Text;
                r++;
            }

            // After the rows are written, totals are recomputed, columns are resized and rows are
            // renumbered.
            call_balance();
            auto_size_col(DGV_voucher, 0);
            row_num(DGV_voucher);
            DGV_voucher.Focus();
        }

        /// <summary>
        /// Brings the saved header names and display order for this book into line with the grid.
        /// Columns that have no saved entry yet are first stored with their current header, then
        /// names and order are read back and applied. Without a book number or columns, it only
        /// empties ColNameDT.
        /// </summary>
        public void getColName(DataGridView dgv)
       {
           if (txtBookNo.Text == string.Empty || dgv.Columns.Count == 0)
           {
               ColNameDT.Rows.Clear();
               ColNameDT.Columns.Clear();
           }
           else
           {

               // v is the count of names already stored, and only columns from index v onward are
               // appended. Example: 10 stored names and 12 grid columns store columns 10 and 11,
               // each with its header, an empty custom name, its index and its display index.
               int v = set.GetColName(VoucherColOrder, txtBookNo.Text).Rows.Count;

               for (int k = v; k < dgv.Columns.Count; k++)
                   set.AddColName(VoucherColOrder, txtBookNo.Text, dgv.Columns[k].HeaderText, "", k.ToString(), dgv.Columns[k].DisplayIndex.ToString());

               // Both tables are read again after appending, so they include the rows just stored.
               ColNameDT = set.GetColName(VoucherColOrder, txtBookNo.Text);
               ColOrderDT = set.GetColOrer(VoucherColOrder, txtBookNo.Text);

               // Row k of the names table is applied to grid column k. A non-empty custom name in
               // field 1 wins over the default header in field 0.
               for (int k = 0; k < ColNameDT.Rows.Count; k++)
               {
                   if (ColNameDT.Rows[k][1].ToString() == string.Empty)
                       dgv.Columns[k].HeaderText = ColNameDT.Rows[k][0].ToString();
                   else dgv.Columns[k].HeaderText = ColNameDT.Rows[k][1].ToString();
               }


               // With automatic generation off, a later DataSource change does not add generated
               // columns next to the configured ones.
               dgv.AutoGenerateColumns = false;

               // Each order row gives a column index in field 2 and the display index to put it at
               // in field 1.
               for (int k = 0; k < ColOrderDT.Rows.Count; k++)
                   dgv.Columns[Convert.ToInt32(ColOrderDT.Rows[k][2].ToString())].DisplayIndex = Convert.ToInt32(ColOrderDT.Rows[k][1].ToString());

           }
       }

       /// <summary>
       /// Applies the stored names and order to a grid without storing any new columns. The
       /// emptiness test looks at DGV_voucher's columns whatever grid is passed. Without a book,
       /// both tables are emptied.
       /// </summary>
       public void ApplyColName(DataGridView dgv)
       {
            if (txtBookNo.Text == string.Empty || DGV_voucher .Columns.Count == 0)
            {
                ColNameDT.Rows.Clear();
                ColNameDT.Columns.Clear();
                ColOrderDT.Rows.Clear();
                ColOrderDT.Columns.Clear();
            }
            else
            {

                ColOrderDT = set.GetColOrer(VoucherColOrder, txtBookNo.Text);
                ColNameDT = set.GetColName(VoucherColOrder, txtBookNo.Text);

                // With no stored order, columns return to their natural order 0..n-1 and stored
                // names are not applied.
                if (ColOrderDT.Rows.Count == 0)
                {
                    for (int k = 0; k < dgv.Columns.Count; k++)
                        dgv.Columns[k].DisplayIndex = k;
                }
                else
                {
                    for (int k = 0; k < ColNameDT.Rows.Count; k++)
                    {
                        if (ColNameDT.Rows[k][1].ToString() == string.Empty)
                            dgv.Columns[k].HeaderText = ColNameDT.Rows[k][0].ToString();
                        else dgv.Columns[k].HeaderText = ColNameDT.Rows[k][1].ToString();
                    }

                    dgv.AutoGenerateColumns = false;
                    for (int k = 0; k < ColOrderDT.Rows.Count; k++)
                        dgv.Columns[Convert.ToInt32(ColOrderDT.Rows[k][2].ToString())].DisplayIndex = Convert.ToInt32(ColOrderDT.Rows[k][1].ToString());

                }
            }
            

        }


        /// <summary>
        /// Stores any columns not yet saved, as getColName does, then resets every header to the
        /// default name in field 0, leaving custom names out. It uses ColNameDT as currently
        /// loaded, without reading it again.
        /// </summary>
        private void restorColName(DataGridView dgv)
       {
           if (dgv.ColumnCount == 0) return;
           int v = set.GetColName(VoucherColOrder, txtBookNo.Text).Rows.Count;

           for (int k = v; k < dgv.Columns.Count; k++)
               set.AddColName(VoucherColOrder, txtBookNo.Text, dgv.Columns[k].HeaderText, "", k.ToString(), dgv.Columns[k].DisplayIndex.ToString());

           for (int k = 0; k < ColNameDT.Rows.Count; k++)
               dgv.Columns[k].HeaderText = ColNameDT.Rows[k][0].ToString();
       }

        /// <summary>
        /// Refreshes the names table, lets the user edit it in frmColName for this book and voucher
        /// list, then reads and applies the stored names again after the dialog closes.
        /// </summary>
        private void btnColRename_Click(object sender, EventArgs e)
        {
            if (txtBookNo.Text == string.Empty || DGV_voucher.Columns.Count == 0)
            {
                ColNameDT.Rows.Clear();
                ColNameDT.Columns.Clear();
            }
            else
            {

                getColName(DGV_voucher);
                ALTENIX.PL.Stock.frmColName frm = new frmColName();
                frm.BookNo = txtBookNo.Text;
                frm.Voucher = VoucherColOrder;
                frm.dataGridView1.DataSource = ColNameDT;
                frm.ShowDialog();
                getColName(DGV_voucher);
            }

        }

        /// <summary>
        /// Same sequence as the rename button, but frmColOrder is bound to the column order table.
        /// </summary>
        private void btnColOrder_Click(object sender, EventArgs e)
        {
            if (txtBookNo.Text == string.Empty || DGV_voucher.Columns.Count == 0)
            {
                ColOrderDT.Rows.Clear();
                ColOrderDT.Columns.Clear();
            }
            else
            {
                getColName(DGV_voucher);

                ALTENIX.PL.Stock.frmColOrder frm = new frmColOrder();
                frm.BookNo = txtBookNo.Text;
                frm.Voucher = VoucherColOrder;
                frm.dataGridView1.DataSource = ColOrderDT;
                frm.ShowDialog();
                getColName(DGV_voucher);

            }

        }
        
        /// <summary>
        /// Opens the journal report for the current document after a permission check. Any open
        /// journal window is closed and replaced, so the main form's journal reference always
        /// points to a window showing this document.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {

            if (txtDoc.Text == string.Empty) return;
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            DataTable dt = new DataTable();
            dt = g.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);

            // Field 16 of the user's permission row is stored as text and parsed with
            // Convert.ToBoolean. False shows a bilingual refusal and stops here.
            if(!Convert .ToBoolean (dt.Rows[0][16].ToString()))
           {
               frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
               frmOK.get_Ok.lblText.ForeColor = Color.Red;
               frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
               frmOK.get_Ok.ShowDialog();
               return;
           }

                if (txtDoc.Text == string.Empty) return;

                // Both branches set the same fields: stat 0, the document number, the main form as
                // MDI parent, and a cleared frmSearchOption.frm.
                if (frmMain.get_main.journal == null)
                {
                    frmMain.get_main.journal = new PL.Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;

                    frmMain.get_main.journal.Show();
                }
                else
                {
                    // The old window is closed before the reference is replaced, so it does not
                    // stay open behind the new one.
                    frmMain.get_main.journal.Close();
                    frmMain.get_main.journal = new PL.Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;

                    frmMain.get_main.journal.Show();
                }
        }

        /// <summary>
        /// Turns the amount in the current cell from tax-inclusive to net by dividing by 1 +
        /// rate/100, for columns 7, 8 and 9 only. Example: 115 at a 15 rate becomes 115 / 1.15 =
        /// 100. The result is rounded by Decimal_Point and totals are recomputed.
        /// </summary>
        private void btnAmtIncTax_Click(object sender, EventArgs e)
        {
            int k = DGV_voucher.CurrentCell.ColumnIndex;
            taxDT = PL.frmMain.get_main.taxDT;
            
            // Lines without a product code have no tax row to look up, so they are left as they
            // are.
            if(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()== string.Empty)
                return;

            // The product's tax row is found by code in the tax table held by the main form.
            DataRow[] r = taxDT.Select("ProductCode = '"
                + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() + "'");
            // Column 8 of the product's tax row holds its own rate. When it is empty, or the
            // product has no tax row, PercentValue1 is used instead.
            string tx = r.Length > 0 ? r[0][8].ToString() : string.Empty;
            string Taxt = "";
            if (tx == string.Empty)
                Taxt = PercentValue1;
            else Taxt = tx;

            chk_numiric(k);
            switch (k)
            {
                case 7:
                case 8:
                       case 9:
                    {
                        // Nothing is divided when the cell is empty or no rate was found in either
                        // source.
                        if (DGV_voucher.CurrentRow.Cells[k].FormattedValue.ToString() != string.Empty && Taxt != string.Empty)
                        {
                            // Focus and EndEdit commit a pending edit, so FormattedValue holds the
                            // number the user just typed.
                            DGV_voucher.Focus();
                            DGV_voucher.EndEdit();

                            DGV_voucher.CurrentRow.Cells[k].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[k].FormattedValue.ToString())
                                / (1 + (Convert.ToDouble(Taxt) / 100));
                            Decimal_Point(k, 18);
                            call_balance();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens the cash payment list for purchase vouchers of the current book. Nothing is read
        /// back from it here.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            frmCashPayList frm = new frmCashPayList();
            frm.Vocher = "Purchase";
            frm.Book = txtBookNo.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// When a currency is chosen, the button shows field 0 of the picked row and txtCrnEq gets
        /// field 2, then totals are recomputed with the new values.
        /// </summary>
        private void btnCrn_Click(object sender, EventArgs e)
        {
            frmCurrencyList frm = new frmCurrencyList();
            frm.ShowDialog();

            if (frm.select == 1)
            {
                btnCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                txtCrnEq.Text = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                call_balance();
            }
        }

        private void txtCrnEq_Leave(object sender, EventArgs e)
        {
            // Non-numeric text in the exchange rate box is cleared as focus leaves it.
            chk_numiric(this.txtCrnEq);
        }

        /// <summary>
        /// Clears any text that decimal.TryParse rejects under the current culture, so later
        /// conversions see either a number or an empty box.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal D; bool d = decimal.TryParse(txt.Text, out D);
            if (!d) txt.Clear();
        }

        private void lblRDescount_Leave(object sender, EventArgs e)
        {
            chk_numiric(lblRDescount);

            if (lblRDescount.Text == string.Empty) lblRDescount.Text = "0";
            RDescValue = Convert.ToDouble(lblRDescount.Text);
            call_balance();
        }

        /// <summary>
        /// Replaces the voucher lines with the table returned by frmImportFromOtherDoc. The grid is
        /// unbound, dt1 takes the imported table plus one blank row and is bound again, then
        /// totals, column sizes and write() are refreshed.
        /// </summary>
        private void btnImportFrmOther_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Stock.frmImportFromOtherDoc frm = new frmImportFromOtherDoc();
            frm.DocName = "Purchase";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // Clearing rows of a data-bound DataGridView throws InvalidOperationException, so
                // the attempt is wrapped and the DataSource is set to null right after.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch { }
                DGV_voucher.DataSource = null;
                dt1 = frm.dt;
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                call_balance();
                auto_size_col(DGV_voucher, 0);
                resize_dgv(DGV_voucher);
                write();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only tabs 1 and 4 resize dataGridView1's columns.
            if (tabControl1.SelectedIndex == 4 || tabControl1.SelectedIndex == 1)
            auto_size_col(dataGridView1, 0);

        }

        #region dataGridView1

        /// <summary>
        /// Draws parts of dataGridView1 by hand. Headers get a background image, and in edit mode
        /// the current column gets a highlight image and blue text. Column 0 shows its value over
        /// the background, and the last row is a totals row. Any exception is swallowed; if it
        /// occurs before Handled is set, the grid paints the cell itself.
        /// </summary>
        private void dataGridView1_CellPainting_1(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                int ColNo = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                Rectangle rect = e.CellBounds;
                int HeaderIndex = rect.Y;
                int HeaderX = rect.X;
                int HeaderWidth = rect.Width;
                int HeaderHeight = rect.Height;

                // Header and totals text is drawn 5 pixels lower than the cell's top edge.
                RectangleF macroRect = new RectangleF(HeaderX, HeaderIndex + 5, HeaderWidth, HeaderHeight);
                Pen p = new Pen(dataGridView1.GridColor, 1);

                // The loop only matches the column being painted, and only for the header row,
                // where RowIndex is below 0.
                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == k)
                    {
                        Font fontst = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        if (k == ColNo && edit == 1) brush = new SolidBrush(Color.Blue);
                        else brush = new SolidBrush(Color.Black);

                        if (k == ColNo && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[k].HeaderText, fontst, brush, macroRect, format);
                        e.Graphics.DrawRectangle(p, HeaderX, HeaderIndex, HeaderWidth, HeaderHeight);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }

                // Data cells of column 0 are drawn with their value centred. A null value throws
                // and ends the painting of this cell.
                for (int k = 0; k < dataGridView1.RowCount; k++)
                {
                    if (e.RowIndex == k && e.ColumnIndex == 0)
                    {
                        Font fontCell = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brushCell = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[k].Cells[0].Value.ToString(), fontCell, brushCell, e.CellBounds, format);
                        e.Handled = true;
                        brushCell.Dispose();
                    }
                }
                
                // This loop runs after the column 0 loop, so on the last row column 0 is redrawn
                // with background only. There, column 1 shows the debit total, column 2 the credit
                // total and column 5 a label.
                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                {
                  if(e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == k)
                  {
                    Font fontCell = new System.Drawing.Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush brushCell = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (k == 1) e.Graphics.DrawString(txtDebitTotal1.Text, fontCell, brushCell, macroRect, format);
                    if (k == 2) e.Graphics.DrawString(txtCreditTotal1.Text, fontCell, brushCell, macroRect, format);
                    if (k == 5) e.Graphics.DrawString("مجـــاميــع", fontCell, brushCell, macroRect, format);
                    e.Graphics.DrawRectangle(p, HeaderX, HeaderIndex, HeaderWidth, HeaderHeight);
                    e.Handled = true;
                    brushCell.Dispose();
                  }
                }
                

            }
            catch { }
        }

        /// <summary>
        /// In edit mode, clicking column 0 switches to full-row selection and any other column to
        /// row-header selection. Without a current cell, v stays 0 and the column 0 rule applies.
        /// </summary>
        private void dataGridView1_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            int v = 0;
            try
            {
                v = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (v == 0 && edit  == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }


        /// <summary>
        /// Opens a picker for the double-clicked column in edit mode, for columns 3, 6, 7, 8, 9 and
        /// 10. The header row and the last (totals) row are left alone.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0) return;


            int v = dataGridView1.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 3 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count -1)
                {
                    // The search opens in mode 1 with an empty search box. An existing account
                    // code is stored in Settings.AccID before the dialog opens.
                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                    frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    if (dataGridView1.Rows[v].Cells[3].FormattedValue.ToString() != string.Empty) 
                        Settings.Default.AccID = dataGridView1.Rows[v].Cells[3].FormattedValue.ToString();
                    frmAccNameSearch.get_AccNameSearch.ShowDialog();

                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {

                            // The pending edit is committed before the cells are written, so an
                            // open editor does not overwrite them.
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[v].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[v].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                           // The account's tax number goes into column 9 only when get_Acc_Tax_no
                           // returns a row; otherwise column 9 keeps its value.
                           if(gen.get_Acc_Tax_no(dataGridView1.Rows[v].Cells[3].Value.ToString()).Rows.Count > 0)
                            dataGridView1.Rows[v].Cells[9].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[v].Cells[3].Value.ToString()).Rows[0][0].ToString();
                            auto_size_col(dataGridView1, 0);
                        }
                        catch { }
                    }


                }

                if (e.ColumnIndex == 7
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1
                    && edit == 1)
                {
                    // Each double-click moves column 7 to the next of three types in ItemType,
                    // wrapping after the third. Example: type 2 becomes 3, which resets to 0.
                    type++;
                    if(type > 2) type = 0;
                    dataGridView1.CurrentRow.Cells[7].Value = ItemType[type].ToString();
                }

                if (e.ColumnIndex == 8
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1
                    && edit == 1)
                {
                    // The origin dialog opens in its isTrans mode. If both select flags are 1, the
                    // Orgin property is written second and wins.
                    frm_ItemOrigin.get_ItemOrigin.isTrans = true;
                    frm_ItemOrigin.get_ItemOrigin.ShowDialog();
                    if (frm_ItemOrigin.get_ItemOrigin.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[8].Value = frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }

                    if (frm_ItemOrigin.get_ItemOrigin.select1 == 1)
                    {
                        dataGridView1.CurrentRow.Cells[8].Value = frm_ItemOrigin.get_ItemOrigin.Orgin;
                    }
                }

                if (e.ColumnIndex == 6
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1
                    && edit == 1)
                {
                    // The chosen tax type's field 0 goes into column 6.
                    ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
                    if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[6].Value = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    }
                }

                if (e.ColumnIndex == 9
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1
                    && edit == 1)
                {
                    // The edit is committed before the chosen tax number, field 1 of the list row,
                    // goes into column 9.
                    ALTENIX.PL.frmTaxNoList.get_TaxNoList.ShowDialog();
                    if (ALTENIX.PL.frmTaxNoList.get_TaxNoList.select == 1)
                    {
                        dataGridView1.EndEdit();
                        dataGridView1.CurrentRow.Cells[9].Value = ALTENIX.PL.frmTaxNoList.get_TaxNoList.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }

                if (e.ColumnIndex == 10
                    && edit == 1
                    && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    // The currency code goes to column 10 and its field 2 to column 11. After
                    // totals are recomputed, the current cell moves to column 12 of the same row.
                    crnList.ShowDialog();
                    if (crnList.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[10].Value = crnList.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dataGridView1.CurrentRow.Cells[11].Value = crnList.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                        call_balance();
                        dataGridView1.CurrentCell = dataGridView1[12, v];
                        auto_size_col(dataGridView1, 0);

                    }
                }
            }
        }

        /// <summary>
        /// Outside edit mode nothing happens. Otherwise rows are renumbered, totals recomputed and
        /// columns resized after each edit.
        /// </summary>
        private void dataGridView1_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            row_num(dataGridView1);
            call_balance();

            int v = dataGridView1.CurrentCell.ColumnIndex;
            if (edit == 1) auto_size_col(dataGridView1, 0);
        }

        private void dataGridView1_CellEnter_1(object sender, DataGridViewCellEventArgs e)
        {

            // Column 0 is never highlighted, and highlighting needs edit mode. The colours set
            // here are reset in CellLeave.
            int CurCol = dataGridView1.CurrentCell.ColumnIndex;
            int CurRow = dataGridView1.CurrentCell.RowIndex;
            if (CurCol != 0 && edit == 1)
            {
                DataGridViewColumn column = dataGridView1.Columns[CurCol];
                column.HeaderCell.Style.BackColor = Color.Orange;
                column.HeaderCell.Style.ForeColor = Color.Blue;
                    dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Commits the edit and undoes the highlight. In edit mode the amount columns 1, 2, 12 and
        /// 13 are rounded. Every per-cell style is dropped, column 3 is checked against the account
        /// cards, the same amount columns are cleared if not numeric, and totals are recomputed.
        /// </summary>
        private void dataGridView1_CellLeave_1(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }

            dataGridView1.EndEdit();
            try
            {
                int CurCol = dataGridView1.CurrentCell.ColumnIndex;
                int CurRow = dataGridView1.CurrentCell.RowIndex;
                if (CurCol != 0)
                {
                    DataGridViewColumn column = dataGridView1.Columns[CurCol];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }

                if (edit == 1)
                {
                    Decimal_Point1(1, 18);
                    Decimal_Point1(2, 18);
                    Decimal_Point1(12, 18);
                    Decimal_Point1(13, 18);

                }
            }
            catch { }

            // Every cell that has its own style loses it, which removes the yellow highlight and
            // any other per-cell style in the grid.
            for (int r = 0; r < dataGridView1.RowCount; r++)
            {
                for (int rs = 0; rs < dataGridView1.ColumnCount; rs++)
                {
                    if (dataGridView1.Rows[r].Cells[rs].HasStyle)
                    {
                        dataGridView1.Rows[r].Cells[rs].Style = null;
                    }
                }
            }

            // An account code not found in the account card table clears both code and name, so
            // column 3 keeps only known accounts. A text that is the name of one account (the
            // column suggests account names) becomes that account's code and name instead.
            if (ALTENIX.PL.frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                // The name match must be exact and unique. Two accounts with the same name count
                // as no match, and both cells are cleared.
                DataRow[] named = ALTENIX.PL.frmMain.get_main.AccCard.Select("[" + ALTENIX.PL.frmMain.get_main.AccCard.Columns[1].ColumnName + "] = '" + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'");
                dataGridView1.CurrentRow.Cells[3].Value = named.Length == 1 ? named[0][0].ToString() : "";
                dataGridView1.CurrentRow.Cells[4].Value = named.Length == 1 ? named[0][1].ToString() : "";
            }

            chk_numiric1(1);
            chk_numiric1(2);
            chk_numiric1(12);
            chk_numiric1(13);
            call_balance();
        }
        
        /// <summary>
        /// Each formatted cell gets its value text as a tooltip. A null value throws and is
        /// swallowed, leaving the tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Double-clicking a header opens frmColumnsSearch on that column, in numeric mode for the
        /// amount columns 1, 2, 12 and 13. A read-only column sets enable_replace to 1.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {

                int colNo = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();

                if (colNo == 1 || colNo == 2
                    || colNo == 12 || colNo == 13) frm.isNum = true;

                if (dataGridView1.Columns[colNo].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[colNo].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any open frmColumnsSearch is found by name and closed first, so at most one
                // stays open. The new one is shown owned by this form.
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();
                frm.Show(this);
            }
        }

        /// <summary>
        /// Attaches the key handler and sets autocomplete on the cell editor. Suggestions come from
        /// remarks for column 5 and from account names for column 3.
        /// </summary>
        private void dataGridView1_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl numbers = e.Control as DataGridViewTextBoxEditingControl;
                // The grid reuses its editing control between cells, so the handler is removed
                // before it is added, which keeps it from being attached more than once.
                numbers.PreviewKeyDown -= new System.Windows.Forms.PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown_1);
                numbers.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown_1);
            }
            DataTable dt = new DataTable();
            if (dataGridView1.CurrentCell.ColumnIndex == 5) dt = rec.get_remarks();
            if (dataGridView1.CurrentCell.ColumnIndex == 3) dt = rec.get_acc_name();

            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow s in dt.Rows)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 5) col.Add(s[0].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 3) col.Add(s[1].ToString());
            }

            if (dataGridView1.CurrentCell.ColumnIndex == 5 || dataGridView1.CurrentCell.ColumnIndex == 3)
            {
                TextBox txtt = e.Control as TextBox;
                if (txtt != null)
                {
                    txtt.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtt.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                // Other columns turn suggestions off, because the reused TextBox would otherwise
                // keep the list from column 3 or 5.
                TextBox txtt = e.Control as TextBox;
                if (txtt != null)
                {
                    txtt.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        #endregion 

    }
}
