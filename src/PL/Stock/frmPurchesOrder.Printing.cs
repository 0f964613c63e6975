/*
 * Handles a purchase order form's startup, its lookups, three ways of filling the item grid, and
 * printing. DGV_voucher is normally bound to dt1, and the add-group and assembly-kit handlers
 * write through dt1 rows and grid rows by the same index. Fields such as Item_orgin, QotaionID,
 * position, PrintMode and printGroup carry state between handlers. Printing needs an order of
 * calls: a caller sets PrintMode and printGroup, then calls callPrint. callPrint either runs the
 * FastReport path or runs print(), which fills the Print table and opens an Access report. Group
 * printing repeats the load-then-print cycle once for each order.
 */
namespace ALTENIX.PL.Stock
{
    using BarcodeLib;
    using CompleteDateTimePicker;
    using ALTENIX.BL;
    using ALTENIX.DAL;
    using ALTENIX.PL.Account;
    using ALTENIX.PL.Account.AccStatment;
    using ALTENIX.PL.Voucher;
    using ALTENIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmPurchesOrder : Form
    {
        /// <summary>
        /// DoEvents lets the form paint before the date check and the load. If column 5 of the
        /// permission row for command "19" is false, tabPage3 is given a TabControl that is never
        /// placed on the form as its parent, so the tab leaves tabControl1.
        /// </summary>
        private void frmSalesOrder_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            this.dateTextValidate(this.dtpDate);
            this.load();
            TabControl ctrl = new TabControl();
            if (!Convert.ToBoolean(this.gen.getUserSecureCmdPermission("19").Rows[0][5].ToString()))
            {
                this.tabPage3.Parent = ctrl;
                this.tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Blank text and the all-zero placeholder both become the current date and time. The
        /// non-short-circuit `|` evaluates both comparisons, which has no side effect here.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePickerControl dtp)
        {
            if ((dtp.Text == "00/00/0000") | (dtp.Text == string.Empty))
            {
                dtp.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// The summary dialog opens only when Get_Acc_Summry returns at least one row for the
        /// entered account. Otherwise the click does nothing.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            AccSummary summary = new AccSummary();
            if (this.rec.Get_Acc_Summry(this.txtAccID.Text).Rows.Count > 0)
            {
                summary.AccID = this.txtAccID.Text;
                summary.ShowDialog();
            }
        }

        /// <summary>
        /// Column 0x3b of the user's menu-permission row decides between the refusal message and
        /// opening the product record. The product in cell 1 of the current row is looked up, and
        /// its column 1 is used twice: as the text of txtPosition and, less one, as the zero-based
        /// position. A value of 5 gives position 4. Any failure, such as no current row or no
        /// matching product, falls into the empty catch, so no dialog opens.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable table = new DataTable();
            table = gen.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(table.Rows[0][0x3b].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmStockRecord stockRecord = new frmStockRecord();
                try
                {
                    stockRecord.mode = 1;
                    stockRecord.txtPosition.Text = this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    stockRecord.position = Convert.ToInt32(this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                    stockRecord.ShowDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// EndEdit commits a pending edit first, so FormattedValue holds what the user typed. The
        /// value is reformatted only if it parses as a decimal. The text in column `col` of
        /// Point_DT is appended after the decimal point as the format's digit pattern. If that text
        /// is "00", the format becomes "#,0.00" and 1234.5 shows as "1,234.50".
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            decimal num;
            this.DGV_voucher.EndEdit();
            bool flag = decimal.TryParse(this.DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out num);
            if (flag)
            {
                this.DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
            }
        }

        /// <summary>
        /// Runs only when the group dialog returns select 1. All selections are cleared first, so
        /// that only rows with an empty product code end up selected and are removed. Rows from the
        /// dialog are then written into the empty rows in front of the grid's last row.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int num = 0;
            frmLoadStockGrp stockGrp = new frmLoadStockGrp();
            stockGrp.ShowDialog();
            if (stockGrp.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (DataGridViewRow row in this.DGV_voucher.Rows)
                {
                    row.Selected = false;
                }
                foreach (DataGridViewRow row2 in this.DGV_voucher.Rows)
                {
                    if (row2.Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        row2.Selected = true;
                    }
                }
                foreach (DataGridViewRow row3 in this.DGV_voucher.SelectedRows)
                {
                    // The grid's last row is never removed, even when it is empty. Later code
                    // writes at Rows.Count - 2, which treats that last row as the trailing input
                    // row.
                    if (row3.Index != (this.DGV_voucher.Rows.Count - 1))
                    {
                        this.DGV_voucher.Rows.Remove(row3);
                    }
                }
                (this.DGV_voucher.DataSource as DataTable).AcceptChanges();
                // A dt1 holding a single row gets a second, blank one. This keeps Rows.Count - 2
                // pointing at a valid row.
                if (this.dt1.Rows.Count == 1)
                {
                    this.dt1.Rows.Add(new object[0]);
                }
                // If the row just before the last already holds a product, a blank row is
                // appended. Otherwise num would overwrite that product.
                if (this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    this.dt1.Rows.Add(new object[0]);
                }
                // num is the first row to fill. With 5 grid rows it starts at 3, and it moves down
                // by one for each checked group item.
                num = this.DGV_voucher.Rows.Count - 2;
                for (int i = 0; i < stockGrp.dataGridView1.Rows.Count; i++)
                {
                    // Only rows whose checkbox in cell 0 is ticked are copied. Each one gets code
                    // (column 1), name (column 2) and a quantity of "1" (column 4) in dt1.
                    // FNgetPrdUnits then fills grid columns 3 to 6 for that row.
                    if (Convert.ToBoolean(stockGrp.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                    {
                        this.dt1.Rows[num][1] = stockGrp.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                        this.dt1.Rows[num][2] = stockGrp.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                        this.dt1.Rows[num][4] = "1";
                        this.str.FNgetPrdUnits(this.DGV_voucher.Rows[num].Cells[1].Value.ToString(), 1, this.DGV_voucher.Rows[num].Cells[4].FormattedValue.ToString(), this.DGV_voucher, num, 3, 4, 5, 6, 1);
                        // Price index 0 keeps the price FNgetPrdUnits produced. Index n reads
                        // column n - 1 of the multi-unit price row, so index 1 reads column 0.
                        if (this.cmbDefultPrice.SelectedIndex != 0)
                        {
                            this.DGV_voucher.Rows[num].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
                        }
                        // Cells 4 to 6 take their decimal pattern from Point_DT column 0x13, and
                        // the price in cell 7 takes it from column 0x12.
                        this.Decimal_Point_AddGrp(4, 0x13, num);
                        this.Decimal_Point_AddGrp(5, 0x13, num);
                        this.Decimal_Point_AddGrp(6, 0x13, num);
                        this.Decimal_Point_AddGrp(7, 0x12, num);
                        num++;
                        // A blank row is appended after each filled item, so the next checked item
                        // always has an empty row at the new num.
                        this.dt1.Rows.Add(new object[0]);
                    }
                }
                // Rows are renumbered and totals recalculated once, after all the items are in.
                this.row_num(this.DGV_voucher);
                this.call_balance();
                this.DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Column widths are refit each time a row is left, so they follow edited values.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.auto_size_col(this.DGV_voucher, 0);
        }

        private void frmSalesOrder_Enter(object sender, EventArgs e)
        {
            this.auto_size_col(this.DGV_voucher, 0);
        }

        /// <summary>
        /// The current seller ID, if any, is stored in the shared Settings.Default.AccID before the
        /// search dialog opens. On select 1, the ID and name come from columns 0 and 1 of the
        /// dialog's current row.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (this.txtSalerID.Text != string.Empty)
            {
                Settings.Default.AccID = this.txtSalerID.Text;
            }
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtSalerID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtSalerName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtSalerID.Focus();
            }
        }

        /// <summary>
        /// Resets the highlight colour, then clears both the ID and the name when Search_acc_name
        /// finds no row. Empty text is checked in the same way.
        /// </summary>
        private void txtSalerID_Leave(object sender, EventArgs e)
        {
            this.txtSalerID.BackColor = Color.White;
            if (this.rec.Search_acc_name(this.txtSalerID.Text).Rows.Count == 0)
            {
                this.txtSalerID.Clear();
                this.txtSalerName.Clear();
            }
        }

        /// <summary>
        /// The chosen report name is kept as the button's text. print() uses that text as the
        /// Access report name, and an empty text makes it fall back to a stored default. The empty
        /// catch covers a dialog closed with no list item selected.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog printDialog = new frmPrintDialog();
            printDialog.ShowDialog();
            try
            {
                if (printDialog.select == 1)
                {
                    this.btnSelectReport.Text = printDialog.lstARReports.SelectedItem.ToString();
                    this.set_optons();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Item_orgin keeps the origin code from column 0. The button only shows the name from
        /// column 1, and the code is what gets saved with the order.
        /// </summary>
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin itemOrigin = new frm_ItemOrigin();
            itemOrigin.ShowDialog();
            if (itemOrigin.select == 1)
            {
                this.Item_orgin = itemOrigin.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                this.btnOrgin.Text = itemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Runs only when the kit dialog returns select 1 with at least one kit line. Each kit line
        /// fills one grid row. Prices are adjusted from the account and project only when an
        /// account is entered.
        /// </summary>
        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            frmAssemblyKitSearch search = new frmAssemblyKitSearch();
            search.ShowDialog();
            int num = 0;
            if ((search.select == 1) && (search.dt.Rows.Count > 0))
            {
                Cursor.Current = Cursors.WaitCursor;
                // The blank row added here, and the rebind after it, give the search loop below an
                // empty row to find.
                this.dt1.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = this.dt1;
                // The search skips the grid's last row. If no empty row is found, num stays 0 and
                // writing begins at the first row.
                for (int i = 0; i < (this.DGV_voucher.Rows.Count - 1); i++)
                {
                    if (this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        num = i;
                        break;
                    }
                }
                for (int j = 0; j < search.dt.Rows.Count; j++)
                {
                    // A blank row is appended before each kit line is written, so the row after
                    // num exists when num is incremented.
                    this.dt1.Rows.Add(new object[0]);
                    this.DGV_voucher.DataSource = this.dt1;
                    this.DGV_voucher.Rows[num].Cells[1].Value = search.dt.Rows[j][1].ToString();
                    this.DGV_voucher.Rows[num].Cells[2].Value = search.dt.Rows[j][2].ToString();
                    this.DGV_voucher.Rows[num].Cells[3].Value = search.dt.Rows[j][3].ToString();
                    this.DGV_voucher.Rows[num].Cells[4].Value = search.dt.Rows[j][4].ToString();
                    this.DGV_voucher.Rows[num].Cells[5].Value = search.dt.Rows[j][5].ToString();
                    this.DGV_voucher.Rows[num].Cells[6].Value = search.dt.Rows[j][6].ToString();
                    this.DGV_voucher.Rows[num].Cells[7].Value = search.dt.Rows[j][7].ToString();
                    // Price order: a special price for account and project wins over the
                    // other-delivery price. The owner-specific special price is then checked on
                    // its own and replaces whichever price was set. Cell 11 gets the item size
                    // when GetItemsSize returns a row.
                    if ((this.txtAccID.Text != string.Empty) && (this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString() != string.Empty))
                    {
                        if (this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows.Count > 0)
                        {
                            this.DGV_voucher.Rows[num].Cells[7].Value = this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][0].ToString();
                        }
                        else if (this.str.get_oter_price_in_dely(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text, this.txtAccID.Text).Rows.Count > 0)
                        {
                            this.DGV_voucher.Rows[num].Cells[7].Value = this.str.get_oter_price_in_dely(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text, this.txtAccID.Text).Rows[0][0].ToString();
                        }
                        if (this.prd.get_special_price_withPrjAndOwner(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows.Count > 0)
                        {
                            this.DGV_voucher.Rows[num].Cells[7].Value = this.prd.get_special_price_withPrjAndOwner(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][0].ToString();
                        }
                        if (this.str.GetItemsSize(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString()).Rows.Count > 0)
                        {
                            this.DGV_voucher.Rows[num].Cells[11].Value = this.str.GetItemsSize(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                        }
                    }
                    num++;
                }
                this.call_balance();
                this.auto_size_col(this.DGV_voucher, 0);
                this.row_num(this.DGV_voucher);
                this.DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Does nothing while stopCol is 0. Otherwise every column is reset to white and those
        /// after stopCol turn orange: with stopCol 7 and 12 columns, columns 8 to 11 are orange.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (this.stopCol != 0)
            {
                for (int i = 0; i < this.DGV_voucher.ColumnCount; i++)
                {
                    this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int j = this.stopCol + 1; j < this.DGV_voucher.ColumnCount; j++)
                    {
                        this.DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.Orange;
                    }
                }
                catch
                {
                    // Any exception during colouring sets stopCol to 0, so later bindings skip the
                    // colouring entirely.
                    this.stopCol = 0;
                }
            }
        }

        /// <summary>
        /// Column totals are computed by Gen.col_sum on the whole voucher grid.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            new Gen().col_sum(this.DGV_voucher);
        }

        /// <summary>
        /// Copies a chosen quotation into a new purchase order. btnNew is clicked first so the
        /// header fields are reset before the quotation's values overwrite them. The quotation ID
        /// is taken from cell 5 of the search row and kept in QotaionID.
        /// </summary>
        private void btnFromQutation_Click(object sender, EventArgs e)
        {
            Qutation qutation = new Qutation();
            frmSearchQutaionSalesOrder search = new frmSearchQutaionSalesOrder();
            search.Text = "جلب من عروض الأسعار";
            search.IsQoutation = true;
            DataTable master = new DataTable();
            DataTable details = new DataTable();
            search.ShowDialog();
            if (search.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.btnNew.PerformClick();
                master = qutation.search_Qutation_no_byID(search.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                this.QotaionID = Convert.ToInt32(search.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                // Master columns used: 3 project, 8 and 9 account ID and name, 12 store, 13 origin
                // code, 17 origin name, 14 and 15 seller ID and name.
                this.btnPrj.Text = master.Rows[0][3].ToString();
                this.txtAccID.Text = master.Rows[0][8].ToString();
                this.txtAccName.Text = master.Rows[0][9].ToString();
                this.btnStor.Text = master.Rows[0][12].ToString();
                this.Item_orgin = master.Rows[0][13].ToString();
                // An empty origin code in the quotation becomes "1".
                if (this.Item_orgin == string.Empty)
                {
                    this.Item_orgin = "1";
                }
                this.btnOrgin.Text = master.Rows[0][17].ToString();
                this.txtSalerID.Text = master.Rows[0][14].ToString();
                this.txtSalerName.Text = master.Rows[0][15].ToString();
                // If clearing the rows throws, the column clearing is skipped as well, and the
                // catch ignores it.
                try
                {
                    this.DGV_voucher.Rows.Clear();
                    this.DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                details = qutation.get_last_Qotation_deteles(search.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                // When dt1 is empty, two extra blank rows are added to the details. One blank
                // trailing row is always added. The grid is then bound to the details table, not
                // to dt1.
                if (this.dt1.Rows.Count == 0)
                {
                    details.Rows.Add(new object[0]);
                    details.Rows.Add(new object[0]);
                    this.row_num(this.DGV_voucher);
                }
                details.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = details;
                this.call_balance();
                this.auto_size_col(this.DGV_voucher, 0);
                this.resize_dgv(this.DGV_voucher);
                // The header is saved straight away. txtEntNo and txtBookNo must hold integers, or
                // Convert.ToInt32 throws here, outside any catch. write() follows the header
                // update.
                this.acc.update_PurchasOrder_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.btnPrj.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), this.txtSnum.Text, this.btnStor.Text, this.txtAccID.Text, "0", this.Item_orgin, this.txtSalerID.Text, this.lblTax.Text, this.chkTax1.Checked);
                this.write();
            }
        }

        /// <summary>
        /// dt holds the loaded orders. The range shown in the print-all dialog runs from column 0
        /// of its first row to column 0 of its last row.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (this.dt.Rows.Count != 0)
            {
                ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = this.dt.Rows[0][0].ToString();
                ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = this.dt.Rows[this.dt.Rows.Count - 1][0].ToString();
                ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لطلبيات الشراء";
                ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
                if (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.select == 1)
                {
                    // printGroup true makes print() take its copy count from the print-all dialog
                    // instead of the printer dialog.
                    this.printGroup = true;
                    this.PrintMode = "print";
                    // Single quotes in the From number are doubled so the DataTable.Select
                    // expression stays a valid string literal. An unknown number finds no row and
                    // ends the method without printing.
                    DataRow[] rowArray = this.dt.Select("DelyNo = '" + ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                    if (rowArray.Length == 0)
                    {
                        return;
                    }
                    // Column 0x12 of the matched row is used as the one-based position of the
                    // order in dt.
                    this.txtPosition.Text = rowArray[0][0x12].ToString();
                    try
                    {
                        // The position is clamped to 1 through dt.Rows.Count, and the navigation
                        // buttons are enabled to match. With 10 orders, a value of 12 becomes 10
                        // and Next is disabled, so only that order prints.
                        if (Convert.ToInt32(this.txtPosition.Text) <= 1)
                        {
                            this.btnBack.Enabled = false;
                            this.btnfirstest.Enabled = false;
                            this.txtPosition.Text = "1";
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
                        {
                            this.btnNext.Enabled = true;
                            this.btnLastest.Enabled = true;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count)
                        {
                            this.txtPosition.Text = this.dt.Rows.Count.ToString();
                            this.btnNext.Enabled = false;
                            this.btnLastest.Enabled = false;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) > 1)
                        {
                            this.btnBack.Enabled = true;
                            this.btnfirstest.Enabled = true;
                        }
                        // Header and details are loaded for the zero-based position before the
                        // first callPrint. An invalid position falls into the empty catch, and
                        // whatever is on screen is printed.
                        this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
                        this.get_last_pruch_no();
                        this.get_last_pruch_deteles();
                    }
                    catch
                    {
                    }
                    // The From order is printed before the loop condition is checked. It prints
                    // even when its entry number is already at or above To.
                    this.callPrint();
                    // Each Next click loads the following order. Printing repeats until the loaded
                    // entry number reaches the To number or no following order exists.
                    while (this.btnNext.Enabled && (Convert.ToInt32(this.txtEntNo.Text) < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text)))
                    {
                        this.btnNext.PerformClick();
                        this.callPrint();
                    }
                }
            }
        }

        /// <summary>
        /// On select 1, the project name from the search form replaces the project text. Any
        /// exception is swallowed.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    this.btnPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                    this.btnPrj.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only when UserCmdMsg for command "19", action 4, returns false. Column 4 of the
        /// user's admin row then chooses between the read-only message and the group-delete dialog.
        /// The dialog is prefilled with the book's start number and the last entry number. After a
        /// confirmed delete, all balances are updated and the form reloads through btnReload.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (!this.gen.UserCmdMsg("19", 4))
            {
                if (Convert.ToBoolean(this.gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    DataTable table = new DataTable();
                    table = this.acc.get_last_PurchasOrder_no(Convert.ToInt32(this.txtBookNo.Text));
                    if (table.Rows.Count != 0)
                    {
                        ALTENIX.PL.Voucher.frmDeleteGroup group = new ALTENIX.PL.Voucher.frmDeleteGroup {
                            lblFrom1 = { Text = this.txtStartNo.Text },
                            lblEntCount = { Text = table.Rows[table.Rows.Count - 1][0].ToString() },
                            txtBookNo = { Text = this.txtBookNo.Text },
                            lblVoucher = { Text = "حذف جماعي لطلبيات الشراء" },
                            voucher = "PurchasOrder",
                            chkAll = { Text = "حذف كامل الدفتر" }
                        };
                        group.ShowDialog();
                        if (group.select == 1)
                        {
                            this.gen.update_all_balance();
                            this.btnReload.PerformClick();
                        }
                    }
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // printGroup is cleared, so print() takes the copy count from the printer dialog.
            // Nothing prints unless that dialog returns select 1.
            this.printGroup = false;
            this.PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
            {
                this.callPrint();
            }
        }

        /// <summary>
        /// Row 0, column 0 of getFastReportRpt chooses the path. False runs print() through a
        /// worker. True loads the account summary into summry and calls PrintFastReport, and any
        /// failure there shows the report-file error.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(this.gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // The worker's DoWork only marshals print() onto the UI thread with Invoke. That
                // delegate can run only once ShowDialog below pumps messages, and it closes the
                // loading form when done. So callPrint returns only after printing ends, which
                // keeps group printing in sequence.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(this.Print_DoWork);
                worker.RunWorkerAsync();
                // The loading form is hidden before ShowDialog because ShowDialog throws on a form
                // that is already visible.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    this.summry = this.rec.Get_Acc_Summry(this.txtAccID.Text);
                    this.PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // print() runs on the UI thread, so it can touch the grid and the loading form. The
            // loading form is closed after both success and failure, which releases the modal wait
            // in callPrint.
            this.Invoke((MethodInvoker) delegate {
                try
                {
                    this.print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmLoading1.get_loading.Close();
            });
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal: "it's"
        /// becomes "it''s". Null is returned unchanged.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the Print table with one row per grid line and opens the Access report on it.
        /// PrintMode decides between printing out and previewing. Customer and project details are
        /// read only when an account or a project is entered. Otherwise the customer fields stay as
        /// single spaces and the project fields stay empty.
        /// </summary>
        private void print()
        {
            string reportName = "";
            string totalInWords = "";
            string custInfo0 = " ";
            string custInfo1 = " ";
            string custInfo2 = " ";
            string prjInfo2 = "";
            string prjInfo1 = "";
            string prjInfo0 = "";
            if (this.txtAccID.Text != string.Empty)
            {
                custInfo0 = this.gen.get_cast_info_to_print(this.txtAccID.Text).Rows[0][0].ToString();
                custInfo1 = this.gen.get_cast_info_to_print(this.txtAccID.Text).Rows[0][1].ToString();
                custInfo2 = this.gen.get_cast_info_to_print(this.txtAccID.Text).Rows[0][2].ToString();
            }
            if (this.btnPrj.Text != string.Empty)
            {
                prjInfo2 = this.prj.getPrjDelToPrint(this.btnPrj.Text).Rows[0][2].ToString();
                prjInfo1 = this.prj.getPrjDelToPrint(this.btnPrj.Text).Rows[0][1].ToString();
                prjInfo0 = this.prj.getPrjDelToPrint(this.btnPrj.Text).Rows[0][0].ToString();
            }
            // The progress maximum is the row count less one, matching the insert loop, which
            // leaves out the grid's last row.
            frmLoading1.get_loading.progressBar1.Maximum = this.DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (this.DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // The Access application is started before the data work. Later code quits it when
            // opening the data connection fails and after printing. In preview mode it is left
            // open for the user.
            Microsoft.Office.Interop.Access.Application access = new Microsoft.Office.Interop.Access.Application();
            Gen reportGen = new Gen();
            // With no report chosen, the name comes from row 40, column 1 of get_report.
            if (this.btnSelectReport.Text == string.Empty)
            {
                reportName = reportGen.get_report().Rows[40][1].ToString();
            }
            else
            {
                reportName = this.btnSelectReport.Text;
            }
            string barcodePath = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            try
            {
                // The barcode is drawn only when the generated code is exactly 12 characters long.
                // The image path is still sent to the report when no image was written. Barcode
                // errors are ignored.
                string code = this.gen.generateVoucherBarcode(this.txtDoc.Text).Rows[0][0].ToString();
                if (code.Length == 12)
                {
                    if (File.Exists("BarCode.png"))
                    {
                        File.Delete("BarCode.png");
                    }
                    Barcode barcode = new Barcode();
                    barcode.EncodedType = TYPE.CODE39;
                    barcode.Height = 50;
                    barcode.BackColor = Color.White;
                    barcode.ForeColor = Color.Black;
                    barcode.IncludeLabel = true;
                    barcode.LabelFont = new Font("Times New Roman", 10f, FontStyle.Bold, GraphicsUnit.Point);
                    barcode.AlternateLabel = code;
                    barcode.LabelPosition = LabelPositions.BOTTOMCENTER;
                    Image image = barcode.Encode(TYPE.CODE39, code);
                    image.Save(barcodePath);
                }
            }
            catch
            {
            }
            DataAccessLayer1 dal = new DataAccessLayer1();
            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            // The grand total is turned into words in Arabic, or in English when chkEnglish is
            // checked. A total that fails to convert leaves the words empty.
            try
            {
                ToWord toWord = new ToWord(Convert.ToDecimal(this.txtGenTotal.Text), currencies[0]);
                if (!this.chkEnglish.Checked)
                {
                    totalInWords = toWord.ConvertToArabic();
                }
                else
                {
                    totalInWords = toWord.ConvertToEnglish();
                }
            }
            catch
            {
            }
            reportGen.add_owner_to_rep();
            try
            {
                // If the data connection cannot open, Access is closed and the method returns
                // without printing.
                dal.open();
            }
            catch
            {
                access.CloseCurrentDatabase();
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                access = null;
                return;
            }
            // The Print table is emptied first, so the report shows only this order.
            dal.ExecuteCommand("DELETE FROM Print");
            // Each row repeats the header fields. F1 to F10 are grid cells 1 to 10, and F11 and
            // F12 are serial and book. F13 to F15 are customer details, F16 to F19 are entry
            // number, date, total and total in words. F20 to F24 are account name, book again,
            // remarks, subtotal and tax. F25 is cell 11, F26 to F29 are project and project
            // details 1, 2, 0, and PIc2 is the barcode path. Cells 1 to 11 of every printed row
            // must be non-null, or Value.ToString() throws.
            for (int i = 0; i < (this.DGV_voucher.RowCount - 1); i++)
            {
                dal.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,PIc2)VALUES('"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','"
                    + sqlText(this.txtSnum.Text) + "','"
                    + sqlText(this.txtBook.Text) + "','"
                    + sqlText(custInfo0) + "','"
                    + sqlText(custInfo1) + "','"
                    + sqlText(custInfo2) + "','"
                    + sqlText(this.txtEntNo.Text) + "','"
                    + sqlText(this.dtpDate.Text) + "','"
                    + sqlText(this.txtGenTotal.Text) + "','"
                    + sqlText(totalInWords) + "','"
                    + sqlText(this.txtAccName.Text) + "','"
                    + sqlText(this.txtBook.Text) + "','"
                    + sqlText(this.txtRemarks.Text) + "','"
                    + sqlText(this.txtSubTotal.Text) + "','"
                    + sqlText(this.lblTax.Text) + "','"
                    + sqlText(this.DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','"
                    + sqlText(this.btnPrj.Text) + "','"
                    + sqlText(prjInfo1) + "','"
                    + sqlText(prjInfo2) + "','"
                    + sqlText(prjInfo0) + "','"
                    + sqlText(barcodePath) + "')");
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            dal.close();
            // Print mode opens the report hidden, prints it once per requested copy and quits
            // Access without saving. Any other mode shows Access maximised with the report in
            // preview and leaves it running.
            if (this.PrintMode == "print")
            {
                access.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                access.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                access.Visible = false;
                try
                {
                    if (!this.printGroup)
                    {
                        // The copy count comes from the printer dialog for single printing and
                        // from the print-all dialog for group printing. Copy-count or printing
                        // errors are ignored, and Access still quits.
                        for (int j = 0; j < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); j++)
                        {
                            access.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }
                    if (this.printGroup)
                    {
                        for (int k = 0; k < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); k++)
                        {
                            access.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }
                }
                catch
                {
                }
                access.CloseCurrentDatabase();
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                access = null;
            }
            else
            {
                access.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                access.Visible = true;
                access.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                access.DoCmd.Maximize();
            }
        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // Only PrintMode changes here. printGroup keeps its last value, which print() reads
            // only in print mode.
            this.PrintMode = "prevew";
            this.callPrint();
        }

        private void lblTaxPercent_Leave(object sender, EventArgs e)
        {
            this.chk_numiric(this.lblTaxPercent);
        }

        /// <summary>
        /// Any text that is not a valid decimal is cleared, so the tax percent is either empty or
        /// numeric.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal num;
            if (!decimal.TryParse(txt.Text, out num))
            {
                txt.Clear();
            }
        }

        /// <summary>
        /// Totals are recalculated whenever the tax option changes.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            this.call_balance();
        }

        /// <summary>
        /// A project name that get_prj_in_voucher cannot find is cleared when the field loses
        /// focus.
        /// </summary>
        private void btnPrj_Leave(object sender, EventArgs e)
        {
            if (this.rec.get_prj_in_voucher(this.btnPrj.Text).Rows.Count == 0)
            {
                this.btnPrj.Clear();
            }
        }

        /// <summary>
        /// The book-password dialog opens only when a book number is entered. It receives that book
        /// and the "PurchaseOrder" voucher name.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword password = new frmBookPassword();
            if (this.txtBookNo.Text != string.Empty)
            {
                password.SetPassord = true;
                password.BookNo = this.txtBookNo.Text;
                password.Voucher = "PurchaseOrder";
                password.ShowDialog();
            }
        }
    }
}
