/*
 * Loads a sales voucher into the form and sets up how its two grids look and behave.
 * get_last_pruch_no copies the header fields from row `position` of `dt` into the form's controls,
 * including the internal ID in txtLastIntID. get_last_pruch_deteles uses that ID to fetch the line
 * items into dt1 and the side entries into dt2, then binds them to DGV_voucher and dataGridView1.
 * The helpers toggle both grids between view-only and editable columns, spread spare width over
 * the columns, and number the rows. auto fills the autocomplete lists of the text boxes from
 * tables held by the main form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.Properties;
using System.Data.OleDb;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Builds two suggestion lists from tables on the main form: remarks from column 0 of
        /// Remarks and account entries from column 1 of AccCard. The remarks list serves txtRemarks
        /// and txtDetles, and the account list serves every account ID box. SuggestAppend both
        /// shows the drop-down and completes the typed prefix in place.
        /// </summary>
        private void  auto()
        {
            ALTENIX.BL.records rs = new ALTENIX.BL.records();
            DataTable dt_mn = new DataTable();
            DataTable dt_ac = new DataTable();
            dt_ac = frmMain.get_main.AccCard;
            dt_mn = frmMain.get_main.Remarks;
            AutoCompleteStringCollection acc = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarks = new AutoCompleteStringCollection();;
            foreach (DataRow nw1 in dt_mn.Rows)
            {
                remarks.Add(nw1[0].ToString());
            }
            foreach (DataRow nw in dt_ac.Rows)
            {
                acc.Add(nw[1].ToString());
            }
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarks;
            txtDetles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDetles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDetles.AutoCompleteCustomSource = remarks;
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = acc;

            txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCashID.AutoCompleteCustomSource = acc;

            txtSalesID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalesID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalesID.AutoCompleteCustomSource = acc;

            txtDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDescounID.AutoCompleteCustomSource = acc;

            txtRDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRDescounID.AutoCompleteCustomSource = acc;

            txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCostID.AutoCompleteCustomSource = acc;

            txtStockID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtStockID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtStockID.AutoCompleteCustomSource = acc;

            txtComissionID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtComissionID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtComissionID.AutoCompleteCustomSource = acc;

            txtSalesmanID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalesmanID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalesmanID.AutoCompleteCustomSource = acc;

        }

        private void read()
        {
            // View-only mode: whole rows are selected and every column of both grids is read-only.
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;
            }

            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }

        private void write()
        {
            // Reopens only the listed columns for editing, and every other column keeps the
            // read-only flag that read() set. The fixed indexes (20, 21 and 1 to 13 in
            // dataGridView1) must exist, or the indexer throws ArgumentOutOfRangeException.
            // RowHeaderSelect lets single cells be selected for editing.
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[PrdID].ReadOnly = false;
            DGV_voucher.Columns[Qty1].ReadOnly = false;
            DGV_voucher.Columns[Qty3].ReadOnly = false;
            DGV_voucher.Columns[Price1].ReadOnly = false;
            DGV_voucher.Columns[Qty2].ReadOnly = false;
            DGV_voucher.Columns[Remarks].ReadOnly = false;
            DGV_voucher.Columns[DelyNo].ReadOnly = false;
            DGV_voucher.Columns[DelyDate].ReadOnly = false;
            DGV_voucher.Columns[CasrPrj].ReadOnly = false;
            DGV_voucher.Columns[RowDescount1].ReadOnly = false;
            DGV_voucher.Columns[value].ReadOnly = false;
            DGV_voucher.Columns[20].ReadOnly = false;
            DGV_voucher.Columns[21].ReadOnly = false;

            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[9].ReadOnly = false;
            dataGridView1.Columns[12].ReadOnly = false;
            dataGridView1.Columns[13].ReadOnly = false;
           
          
        }
        /// <summary>
        /// Gives the grid's spare width to the visible columns other than `col`, then lets `col`
        /// size itself to its content. Example: a grid 500 wide, the other visible columns
        /// totalling 300, `col` 80 wide and no scrollbar gives w1 = 120, so each of 3 other columns
        /// grows by 40.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
            int w = 0;
            int w1 = 0;
            int col_vis = 0;
            int w2 = 0;
            int h = 0;
            // Measures each column by briefly switching it to DisplayedCells and reading its
            // width. It then fixes the column at that content width with AutoSizeMode None.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int k = dgv.Columns[i].Width;

                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = k;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    w2 += dgv.Columns[i].Width;
                    col_vis++;
                }
            }
            // When the visible rows are taller than the grid, a vertical scrollbar takes up width,
            // so that width is held back from the spread.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                h = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                h = 0;
            }

            w1 = dgv.Width - w2 - dgv.Columns[col].Width - h;
            // If the columns already overflow the grid, nothing is widened, and `col` is not
            // switched to auto-size either.
            if (w1 < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer division drops the remainder: 100 spare pixels over 3 columns gives
                    // 33 each and leaves 1 unused. Setting MinimumWidth to the new width stops the
                    // column from shrinking back below it.
                    dgv.Columns[i].Width += w1 / col_vis;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        private void resize_dgv(DataGridView dgv)
        {

            // With sorting off, clicking a header does not reorder the rows away from the bound
            // table's order.
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // read() resets both grids to view-only, whichever grid was passed in.
            read();
            read_col_option();
            // The row height applies to rows created from the template after this point.
            dgv.RowTemplate.Height = 25;

            auto_size_col(dgv, 0);
             
        }

        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                // Writes the 1-based position as text into the first cell, so row index 0 shows
                // "1".
                item.Cells[0].Value = (item.Index + 1).ToString();
            }

        }
        /// <summary>
        ///  to get last voucher deteles.
        /// </summary>
        public void get_last_pruch_deteles()
        {

            // Fetches the line items of the voucher whose ID is in txtLastIntID, in the current
            // language setting. get_last_pruch_no sets that ID, so it runs first for the same
            // voucher.
            dt1 = acc.get_last_sales_deteles(txtLastIntID.Text, Settings.Default.language);

            // An empty result gets two blank rows, and one more is added below, so the grid shows
            // three blank rows. Otherwise only one trailing blank row follows the data.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Any error from getSalesSideEntry is swallowed, and dt2 keeps whatever it held
            // before.
            try
            {
                dt2 = acc.getSalesSideEntry(txtLastIntID.Text);
            }
            catch
            {

            }
            if (dt2.Rows.Count == 0)
            {
                dt2.Rows.Add();
                dt2.Rows.Add();
                row_num(dataGridView1);
            }
            dt2.Rows.Add();
            dataGridView1.DataSource = dt2;
            // The side-entry grid is sized twice. The second pass runs inside resize_dgv, after
            // the column options and row height are applied.
            auto_size_col(dataGridView1, 0);
            resize_dgv(dataGridView1);


            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
            // The item count appears only for a posted voucher. It is the grid's row count minus
            // one, so 6 grid rows report 5. Only "ar" and "en" set the text, and any other
            // language leaves the previous text.
            if (lblPost.Text == "مرحل")
            {
                lblRowsCont.Visible = true;

                if (Settings.Default.language =="ar")
                    lblRowsCont.Text = "عدد البنود***" + (DGV_voucher.Rows.Count-1).ToString()+"***";
                if (Settings.Default.language =="en")
                    lblRowsCont.Text = "Number of items***" + (DGV_voucher.Rows.Count-1).ToString()+"***";


            }
            else
            {
                lblRowsCont.Visible = false;
            }
            if (Convert.ToDouble(txtCommAmt.Text) == 0)
            {
                txtSalesmanID.Clear();
                txtSalesmanName.Clear();
            }

        }
        /// <summary>
        /// to get last voucher numbers.
        /// </summary>
        public void get_last_pruch_no()
        {

            // Every field is read from row `position` of dt by column index, so reordering that
            // table's columns misaligns the fields. Column 6 is the internal ID that the detail
            // load uses.
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccName.Text = dt.Rows[position][9].ToString();
            lblDescountTotal.Text = dt.Rows[position][10].ToString();
            cmbPayWay.Text = dt.Rows[position][11].ToString();

            btnStor.Text = dt.Rows[position][12].ToString();

            lblLastBalance.Text = dt.Rows[position][13].ToString();
            lblRDescount.Text = dt.Rows[position][26].ToString();
            txtVoucherInfo.Text = dt.Rows[position][27].ToString();

            txtSno.Text = dt.Rows[position][28].ToString();

            Item_orgin = dt.Rows[position][29].ToString();

            btnOrgin.Text = dt.Rows[position][30].ToString();


            PrushDocInv = dt.Rows[position][32].ToString();
            SalesDocInv = dt.Rows[position][33].ToString();



            TaxMetgaenPersent = Convert.ToDouble(dt.Rows[position][34].ToString());



            cashPay = dt.Rows[position][35].ToString();


            CashRet = dt.Rows[position][36].ToString();
            CashDes = dt.Rows[position][37].ToString();


            txtPoitDesc.Text = dt.Rows[position][38].ToString();

            btnCrn.Text = dt.Rows[position][39].ToString();
            txtCrnEq.Text = dt.Rows[position][40].ToString();

            txtSalesmanID.Text = dt.Rows[position][41].ToString();
            txtSalesmanName.Text = dt.Rows[position][42].ToString();
            txtCommAmt.Text = dt.Rows[position][43].ToString();

            txtSalerID.Text = dt.Rows[position][44].ToString();
            txtSalerName.Text = dt.Rows[position][45].ToString();

            // An empty currency falls back to DefultCrn.
            if (btnCrn.Text == string.Empty)
            {
                btnCrn.Text = DefultCrn;
            }

            lblcashPayName.Visible = false;
            lblcashPayVale.Visible = false;


            decimal cash_val;
            // The cash-paid labels show only when cashPay parses as a decimal and is non-zero.
            // "150" shows them with 150, while "0" or text hides them.
            if (decimal.TryParse(cashPay, out cash_val))
            {
                if (Convert.ToDouble(cashPay) != 0)
                {
                    lblcashPayName.Visible = true;
                    lblcashPayVale.Visible = true;
                    lblcashPayVale.Text = cashPay;
                }
                else
                {
                    lblcashPayName.Visible = false;
                    lblcashPayVale.Visible = false;
                }
            }
            else
            {
                lblcashPayName.Visible = false;
                lblcashPayVale.Visible = false;
            }
            // The period flag comes from the first result row when one exists. With no rows, the
            // checkbox keeps its previous state.
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0 )
            ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());








            // An empty origin defaults to "1".
            if (Item_orgin ==String.Empty )
              Item_orgin ="1";
            // The posted status gets light blue and "Posted", and anything else gets yellow and
            // "Not Posted". The frozen check runs afterwards and overwrites those colors with dark
            // gray and "Frozen".
            if (lblPost.Text == "مرحل")
            {
                lblPost.BackColor = Color.LightBlue;
                lblPostEn.BackColor = Color.LightBlue;
                lblPostEn.Text = "Posted";
            }
            else
            {
                lblPost.BackColor = Color.Yellow;
                lblPostEn.BackColor = Color.Yellow;
                lblPostEn.Text = "Not Posted";
            }
            if (lblPost.Text == "مجمّد")
            {
                lblPost.BackColor = SystemColors.ControlDark;
                lblPostEn.BackColor = SystemColors.ControlDark;
                lblPostEn.Text = "Frozen";
            }

            // Only these two pay-way values are mapped, and any other value leaves cmbPayWayEn
            // unchanged.
            if (cmbPayWay.Text == "نقداً")
                cmbPayWayEn.Text = "Cash";
            if (cmbPayWay.Text == "على الحساب")
                cmbPayWayEn.Text = "Credit";
            // Attachments are refreshed only while tabControl2 is visible.
            if (this.tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            // A tax flag that fails to parse skips the flags after it: earlier boxes take the new
            // values and later ones keep the old.
            try
            {
                chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][14].ToString());
                chkTax2.Checked = Convert.ToBoolean(dt.Rows[position][15].ToString());
                chkTax3.Checked = Convert.ToBoolean(dt.Rows[position][16].ToString());
                chkTax4.Checked = Convert.ToBoolean(dt.Rows[position][17].ToString());
                chkTax5.Checked = Convert.ToBoolean(dt.Rows[position][18].ToString());
            }
            catch
            {
            }
            lblTax1Value.Text = dt.Rows[position][19].ToString();
            lblTax2Value.Text = dt.Rows[position][20].ToString();
            lblTax3Value.Text = dt.Rows[position][21].ToString();
            lblTax4Value.Text = dt.Rows[position][22].ToString();
            lblTax5Value.Text = dt.Rows[position][23].ToString();
            lblTaxAmount.Text = dt.Rows[position][24].ToString();

            // If column 25 is not a boolean string, the voucher counts as not printed.
            try
            {
                printed = Convert.ToBoolean(dt.Rows[position][25].ToString());
            }
            catch
            {
                printed = false;
            }
            // Fetches the account's current points. An empty result or value shows "0".
            if (acc.getCastPointInInv(txtAccID.Text).Rows.Count > 0)
            txtCurrentPoint.Text =  acc.getCastPointInInv(txtAccID.Text).Rows[0][0].ToString();
            if (txtCurrentPoint.Text == string.Empty)
            txtCurrentPoint.Text = "0";
                // The decimal part of the format pattern is taken from column 18 of Point_DT's
                // first row.
                txtCurrentPoint.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", txtCurrentPoint.Text);

            DataTable dtCost = new DataTable();

            // Fills the cost center from the first returned row, or clears both boxes when the
            // voucher has none.
            dtCost =  gen.getCostCenterInVocher(txtDoc.Text);
            if (dtCost.Rows.Count > 0)
            {
                txtCostCenterID.Text = dtCost.Rows[0][0].ToString();
                txtCostCenterName.Text = dtCost.Rows[0][1].ToString();

            }
            else
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }

            // The checked flag is looked up only when an internal ID is loaded. The lookup passes
            // the form Name, document, entry and book numbers, and the flag is read from the first
            // result row.
            if(txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked=Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text,Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }

        }

 



    }
}
