/*
 * Shows one saved point-of-sale invoice read-only. The caller sets SearchDoc, and when the form is
 * shown getInvoiceSerach loads the header through POSCls. It fills the header and footer text
 * boxes and keeps the settings in fields. It then copies the detail rows into the grid and appends
 * one blank row. Call_Total reformats the rows, recomputes amounts and tax with the precision
 * patterns from Point_DT and the shared taxDT, and writes the footer totals. It also stores column
 * sums in the DGVamt fields, which DGV_voucher_CellPainting draws into that blank last row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ALTENIX.BL;
using System.Data.SqlClient;
using System.Linq;

namespace ALTENIX.PL.AllDocument
{
    public partial class frmMKRPOSBrowse : Form
    {
        /// <summary>
        /// Formatted sums of grid columns 2, 4 and 6, set at the end of Call_Total and drawn by
        /// DGV_voucher_CellPainting into the last row; they stay null until Call_Total has run with
        /// at least one detail row.
        /// </summary>
        private string DGVamt2, DGVamt4, DGVamt6;

        /// <summary>
        /// Filled from fixed column positions of the header row in getInvoiceSerach; TaxPercent is
        /// the fallback rate in Call_Total and InvoiceStatus decides whether the payment strip is
        /// shown.
        /// </summary>
        string txtCashID, txtSalesID, txtRSalesID, txtDescounID, txtCashCastID, txtCostAccID,
            txtStockAccID, txtTaxID, selectCost, DefultPrice, TaxPercent, txtCashName, UserCardNo, InvoiceStatus;

        /// <summary>
        /// Parsed from header columns 27 to 30; PriceIncTax picks the tax branch in Call_Total and
        /// TaxCol decides whether the tax column stays visible.
        /// </summary>
        bool MerageRows, PriceIncTax, PnlPrd, TaxCol;

        /// <summary>
        /// Replaced in Call_Total by the main form's table, which is filtered by ProductCode and
        /// read for its taxPercent and taxIncTax columns.
        /// </summary>
        DataTable taxDT = new DataTable();

        /// <summary>
        /// Scratch strings that hold Call_Total's formatted footer values before they are written
        /// to the text boxes.
        /// </summary>
        string
            rowPrice = "", amt1 = "", amt2 = "", amt3 = "", amt4 = "";

        /// <summary>
        /// Holds the row returned by gen.get_owner; its row 0 columns 18 and 19 supply the digits
        /// placed after the decimal point in every "{0:#,0.xx}" format built below, column 18 for
        /// money and column 19 for quantities.
        /// </summary>
        private DataTable Point_DT = new DataTable();
        private Gen gen = new Gen();
        MKRPOSCls POSCls = new MKRPOSCls();
        private DataTable HeaderDt = new DataTable();
        private DataTable DetalesDT = new DataTable();

        /// <summary>
        /// After the designer controls exist, tooltips are applied to this form and the grid's
        /// protected DoubleBuffered property is set through reflection, so the custom CellPainting
        /// drawing is rendered off-screen before display.
        /// </summary>
        public frmMKRPOSBrowse()
        {
            InitializeComponent();
            ToolTripText tlp = new ToolTripText();
            tlp.frm = this;
            tlp.tip = toolTip1;
            tlp.Apply_toolTip();

            typeof(Control).GetProperty("DoubleBuffered",

                 System.Reflection.BindingFlags.Instance |
                 System.Reflection.BindingFlags.NonPublic)

                 .SetValue(DGV_voucher, true, null);
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see Escape even while the grid has focus.
        /// </summary>
        private void frmMKRPOSBrowse_Load(object sender, EventArgs e)
        {
            BringToFront();
            Focus();
            KeyPreview = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The export dialog receives the grid itself and the form title; the wait cursor set here
        /// is not reset in this method.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows.Count == 0)
                return;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            frmExportToExel frm = new frmExportToExel();

            frm.dgv = DGV_voucher;
            frm.titl = this.Text;

            frm.ShowDialog();
        }

        /// <summary>
        /// Must be assigned before the form is shown, because the Shown handler passes it to
        /// getInvoiceSerach.
        /// </summary>
        public string SearchDoc = "";
        POScls pos = new POScls();

        /// <summary>
        /// Needs at least nine columns, because it indexes columns 0 to 8 directly.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0)
                return;

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                // With sorting off, rows keep load order, so the blank row appended last stays the
                // row that CellPainting paints as totals.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[1].Width = 200;

            // The product code (0) is hidden but still read by Call_Total for the tax lookup;
            // columns 5, 7 and 8 are hidden too.
            dgv.Columns[0].Visible = false;
            dgv.Columns[5].Visible = false;
            dgv.Columns[7].Visible = false;
            dgv.Columns[8].Visible = false;
        }

        /// <summary>
        /// Loads the invoice in a fixed order: header first, then the cash account override, then
        /// Point_DT, details, the totals row and finally Call_Total, which needs Point_DT and the
        /// filled grid.
        /// </summary>
        void getInvoiceSerach(string InvoiceDoc)
        {
            Cursor.Current = Cursors.WaitCursor;

            HeaderDt = POSCls.getALTENIXPosInvoiceHeaderSearched(InvoiceDoc);

            // With no header row the user gets a message and the form closes; the return keeps the
            // code below from reading Rows[0].
            if (HeaderDt.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم اجد بيانات الفاتورة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                this.Close();
                return;
            }

            txtVocherNo.Text = HeaderDt.Rows[0][0].ToString();
            lblDate.Text = HeaderDt.Rows[0][1].ToString();
            lblDescount.Text = HeaderDt.Rows[0][6].ToString();

            txtCashID = HeaderDt.Rows[0][11].ToString();
            txtSalesID = HeaderDt.Rows[0][12].ToString();
            txtRSalesID = HeaderDt.Rows[0][13].ToString();
            txtDescounID = HeaderDt.Rows[0][14].ToString();
            txtCashCastID = HeaderDt.Rows[0][15].ToString();
            txtCostAccID = HeaderDt.Rows[0][16].ToString();
            txtStockAccID = HeaderDt.Rows[0][17].ToString();
            txtTaxID = HeaderDt.Rows[0][18].ToString();
            selectCost = HeaderDt.Rows[0][24].ToString();

            // These header columns must hold text Convert.ToBoolean accepts, such as True or
            // False; any other text throws here.
            MerageRows = Convert.ToBoolean(HeaderDt.Rows[0][27].ToString());
            DefultPrice = HeaderDt.Rows[0][25].ToString();
            PriceIncTax = Convert.ToBoolean(HeaderDt.Rows[0][28].ToString());
            TaxCol = Convert.ToBoolean(HeaderDt.Rows[0][30].ToString());
            PnlPrd = Convert.ToBoolean(HeaderDt.Rows[0][29].ToString());

            TaxPercent = HeaderDt.Rows[0][26].ToString();

            lblUser.Text = HeaderDt.Rows[0][3].ToString();
            txtRemarks.Text = HeaderDt.Rows[0][4].ToString();
            UserCardNo = HeaderDt.Rows[0][31].ToString();
            txtCashName = HeaderDt.Rows[0][32].ToString();
            InvoiceStatus = HeaderDt.Rows[0][33].ToString();

            // When the user card number matches a cash account, its id and name replace the values
            // taken from the header; otherwise the header values stay.
            DataTable userDt = new DataTable();
            userDt = POSCls.GetPosCashAccID(UserCardNo);

            if (userDt.Rows.Count > 0)
            {
                txtCashID = userDt.Rows[0][0].ToString();
                txtCashName = userDt.Rows[0][1].ToString();
            }

            Point_DT = gen.get_owner();

            // Details are fetched by the voucher number shown from header column 0, and only their
            // first seven columns are copied; grid columns 7 and 8 stay empty until Call_Total
            // fills them.
            DetalesDT = POSCls.getALTENIXPosDetalesSearched(txtVocherNo.Text);
            DGV_voucher.Rows.Clear();
            for (int i = 0; i < DetalesDT.Rows.Count; i++)
            {
                DGV_voucher.Rows.Add();
                DGV_voucher.Rows[i].Cells[0].Value = DetalesDT.Rows[i][0].ToString();

                DGV_voucher.Rows[i].Cells[1].Value = DetalesDT.Rows[i][1].ToString();
                DGV_voucher.Rows[i].Cells[2].Value = DetalesDT.Rows[i][2].ToString();
                DGV_voucher.Rows[i].Cells[3].Value = DetalesDT.Rows[i][3].ToString();
                DGV_voucher.Rows[i].Cells[4].Value = DetalesDT.Rows[i][4].ToString();
                DGV_voucher.Rows[i].Cells[5].Value = DetalesDT.Rows[i][5].ToString();
                DGV_voucher.Rows[i].Cells[6].Value = DetalesDT.Rows[i][6].ToString();
                
            }
            
            if(!TaxCol )
            DGV_voucher.Columns[6].Visible = false;

            // This blank row is the totals row: Call_Total loops to Count - 1 so it skips it, and
            // CellPainting draws the DGVamt sums into it.
            DGV_voucher.Rows.Add();
            resize_dgv(DGV_voucher);

            DGV_voucher.Focus();

            Call_Total();

            // Paid and returned amounts come straight from header columns 21 and 22, while the net
            // amount copies the grand total Call_Total has just written.
            lblPayAmt.Text= HeaderDt.Rows[0][21].ToString();
            lblRetAmt.Text = HeaderDt.Rows[0][22].ToString();
            lblNetAmt.Text = lblGenTotal.Text;

        }

        /// <summary>
        /// Recomputes every detail row in place and writes the footer totals. A grid holding only
        /// the totals row counts as empty and resets all footer boxes, including the discount, to
        /// "0.00".
        /// </summary>
        private void Call_Total()
        {
            taxDT = frmMain.get_main.taxDT;

            string per1 = "";

            string per = "";

            DataRow[] item_taxdr;
            decimal stk_balance_value2 = 0, stk_balance_value4 = 0,
                stk_balance_value6 = 0, balanceTaxAmount = 0,
                balanceValue = 0, balanceTotalAmount = 0, NetPrice = 0;

            #region MyRegion

            if (DGV_voucher.Rows.Count == 1)
            {
                lbSubTotal.Text = "0.00";
                lblQtyTotal.Text = "0.00";
                lblTax.Text = "0.00";
                lblGenTotal.Text = "0.00";
                lblDescount.Text = "0.00";

            }
            else
            {
                try
                {
                    // Formats the current row's price; a null CurrentRow or a non-numeric value
                    // throws, and the empty catch leaves the price as it was.
                    if (DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.CurrentRow.Cells[3].Value =
                             Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                             Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[3].Value.ToString())));
                    }
                }
                catch { }
                // Stops one short of Count so the trailing totals row is never summed or
                // rewritten.
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    // These three sums read each cell before the amount and tax cells of the same
                    // row are rewritten below, so the DGVamt sums reflect the values the row held
                    // on entry.
                    if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty) //Qty
                        balanceValue += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty) //TotalAmount
                        balanceTotalAmount += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty) //TaxAmount
                        balanceTaxAmount += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());

                    // Quantities are reformatted with the column 19 pattern and added to the
                    // quantity total only when the row also has a product code.
                    if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty &&
                        DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty) //Qty
                    {
                        DGV_voucher.Rows[i].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}",
                        Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].Value.ToString())));
                        stk_balance_value2 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString());
                    }


                    // Amount is quantity times price, e.g. quantity 2 and price 7.50 give 15,
                    // shown as 15.00 when the money pattern has two digits.
                    if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty &&
                        DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        DGV_voucher.Rows[i].Cells[4].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) *
                         Convert.ToDecimal(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString());

                        DGV_voucher.Rows[i].Cells[4].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                        Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].Value.ToString())));

                        stk_balance_value4 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    }



                    // Every product code in the grid needs a row in taxDT, since the first match
                    // is read without a count check; a blank per-product rate falls back to the
                    // invoice's TaxPercent.
                    item_taxdr = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString() + "'");
                    per1 = item_taxdr[0]["taxPercent"].ToString();
                    if (per1 == string.Empty)
                        per = TaxPercent;
                    else per = per1;

                    // Tax is computed only when the product is not flagged taxIncTax, a rate is
                    // known and a price exists; otherwise the tax cell is cleared.
                    if (!Convert.ToBoolean(item_taxdr[0]["taxIncTax"]) && per != string.Empty
                        && DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Prices without tax: tax is amount × rate / 100, e.g. amount 100 at 15
                        // gives 15.
                        if (!PriceIncTax)
                        {
                            DGV_voucher.Rows[i].Cells[6].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) *
                                (Convert.ToDecimal(per) / 100);
                        }
                        else
                        {
                            // Prices with tax: the net unit price is price / (1 + rate/100), e.g.
                            // 115 at 15 gives 100, which is formatted into column 8.
                            DGV_voucher.Rows[i].Cells[7].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString()) /
                               (1 + (Convert.ToDecimal(per) / 100));

                            //Price
                            DGV_voucher.Rows[i].Cells[8].Value = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();

                            DGV_voucher.Rows[i].Cells[8].Value =
                            Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                             Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));

                            //Amount
                            DGV_voucher.Rows[i].Cells[7].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString()) -
                                Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[7].Value =
                            Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}",
                            Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].Value.ToString())));

                            //TaxAmount
                            DGV_voucher.Rows[i].Cells[6].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) *
                                Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());

                        }
                        // Both branches end with a formatted tax cell, which is added to the tax
                        // total.
                        DGV_voucher.Rows[i].Cells[6].Value =
                        Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                        Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].Value.ToString())));
                        stk_balance_value6 += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    }
                    else DGV_voucher.Rows[i].Cells[6].Value = "";
                }

                // An empty discount is treated as zero so the Convert.ToDecimal below does not
                // fail.
                if (lblDescount.Text == string.Empty)
                    lblDescount.Text = "0.00";

                lblDescount.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblDescount.Text)));

                amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", stk_balance_value2);

                // When prices include tax, the subtotal removes the tax from the amounts, e.g.
                // amounts 230 and tax 30 give 200; the grand total then adds the tax back and
                // takes off the discount: 200 + 30 - 5 = 225.
                if (PriceIncTax)
                    NetPrice = stk_balance_value4 - stk_balance_value6;
                else
                    NetPrice = stk_balance_value4;

                amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", NetPrice);
                amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", stk_balance_value6);
                amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (
                    NetPrice + stk_balance_value6 - Convert.ToDecimal(lblDescount.Text)));

                lbSubTotal.Text = amt2;
                lblQtyTotal.Text = amt1;
                lblTax.Text = amt3;
                lblGenTotal.Text = amt4;

                resize_dgv(DGV_voucher);

                // If the current row has a product code and an empty or non-positive price, a
                // message is shown and that row is removed; any exception from a missing current
                // row is swallowed.
                try
                {
                    rowPrice = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();

                    if (DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString() != string.Empty)
                    {
                        if (rowPrice == string.Empty) rowPrice = "0";

                        if (Convert.ToDouble(rowPrice) <= 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم اجد سعر للمادة " +
                                DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() +
                                "\nI did not find a price for the item " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            DGV_voucher.Rows.RemoveAt(DGV_voucher.CurrentRow.Index);
                        }
                    }
                }
                catch (Exception) { }


                // Formatted with the money pattern, column 18, even for the quantity sum.
                DGVamt2 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", balanceValue);
                DGVamt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", balanceTotalAmount);
                DGVamt6 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", balanceTaxAmount);
            }



            #endregion

        }

        /// <summary>
        /// Loading happens in Shown, after the form is visible, so the not-found path can close it;
        /// the payment strip is made visible only when InvoiceStatus is "2".
        /// </summary>
        private void frmMKRPOSBrowse_Shown(object sender, EventArgs e)
        {
            getInvoiceSerach(SearchDoc);

            if (InvoiceStatus == "2")
            {
                pnlPaySumarry.Visible = true;
            }
        }

        /// <summary>
        /// Draws all header cells, the row-number cells of detail rows and every cell of the last
        /// row itself. In the locals, w holds the left edge, h the width and abs the height; these
        /// are the order in which DrawRectangle uses them.
        /// </summary>
        private void DGV_voucher_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (DGV_voucher == null) return;

            StringFormat sformat = new StringFormat();
            sformat.Trimming = StringTrimming.Word;
            sformat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sformat.Alignment = StringAlignment.Center;
            SolidBrush B = new SolidBrush(Color.Black);

            //Display column header text
            int x, y = e.CellBounds.Y, w = e.CellBounds.X, h = e.CellBounds.Width, abs = e.CellBounds.Height;
            x = e.CellBounds.X;
            RectangleF Rtltr = new RectangleF(x, y + 5, h, abs);
            Pen P = new Pen(DGV_voucher.GridColor, 1);


            // Starting at -1 covers the top-left header cell, which gets the background and border
            // but no text.
            for (int i = -1; i < DGV_voucher.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font F5 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, F5, B, Rtltr, sformat);
                    e.Graphics.DrawRectangle(P, w, y, h, abs);
                    e.Handled = true;

                    B.Dispose();
                }
            }
            //Display row number
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font F5 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush B2 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), F5, B2, e.CellBounds, sformat);
                    e.Handled = true;

                    B2.Dispose();
                }
            }
            //last row for sum
            if (e.RowIndex == DGV_voucher.Rows.Count - 1)
            {
                Font F5 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush B2 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(DGVamt2, F5, B2, Rtltr, sformat);

                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(DGVamt4, F5, B2, Rtltr, sformat);

                if (e.ColumnIndex == 6)
                    e.Graphics.DrawString(DGVamt6, F5, B2, Rtltr, sformat);
                e.Graphics.DrawRectangle(P, w, y, h, abs);
                e.Handled = true;
                B2.Dispose();
            }
        }

        private void frmMKRPOSBrowse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Opens a column search window, owned by this form, for the double-clicked column, after
        /// closing any frmColumnsSearch already open; enable_replace is set when the column is
        /// read-only, which all the designer columns are.
        /// </summary>
        private void DGV_voucher_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int x = DGV_voucher.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frm = new frmColumnsSearch();

                if (DGV_voucher.Columns[x].ReadOnly == true)
                    frm.enable_replace = 1;

                frm.lblColName.Text = DGV_voucher.Columns[x].HeaderText;
                frm.dgv = DGV_voucher;

                if (DGV_voucher.CurrentCell != null) frm.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frm.col = DGV_voucher.Columns[e.ColumnIndex].Index;

                Form frmCol = Application.OpenForms["frmColumnsSearch"];

                if (frmCol != null) frmCol.Close();

                frm.Show(this);
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            gen.col_sum(DGV_voucher);
        }

        /// <summary>
        /// A right click anywhere in the grid opens the context menu at the cursor; a grid with no
        /// rows is ignored.
        /// </summary>
        private void DGV_voucher_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (DGV_voucher.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

    }
}
