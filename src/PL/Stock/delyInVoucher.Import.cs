/*
 * Runs the secondary commands of a voucher entry form whose item lines sit in the grid
 * DGV_voucher, which is bound to the table dt1. These commands insert a balancing service line,
 * pick a salesperson, an origin or an assembly kit, print, search, insert a voucher into the
 * numbered sequence, and import rows from Excel dialogs. Most handlers open a modal dialog, test
 * its select flag, then copy values into the form's text boxes or grid cells. After changing the
 * grid they usually call row_num, call_balance and auto_size_col or resize_dgv so row numbers and
 * totals match the new rows. Jumps to a voucher set txtPosition from column 18 of a matched row in
 * dt, clamp it, set the navigation buttons, store position and reload through get_last_pruch_no
 * and get_last_pruch_deteles.
 */
using System;

namespace ALTENIX.PL.Stock
{
    public partial class delyInVoucher : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the product from txtPrdID into one grid row and sets that row's column 7 to the
        /// summed gap between reference and entered prices of the other priced rows, each gap
        /// multiplied by its quantity.
        /// </summary>
        private void btnInsertTax_Click(object sender, System.EventArgs e)
        {
            bool flag = false;
            int num = 0;
            // The loops below stop one short of the grid's last row, so a count of 1 leaves no
            // rows to work on.
            if (this.DGV_voucher.Rows.Count == 1)
            {
                return;
            }
            // Both fields are needed: txtPrdID is written into the row, and
            // cmbRefPrice.SelectedIndex picks the reference price column in the totalling loop.
            if (this.txtPrdID.Text == string.Empty || this.cmbRefPrice.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من ضبط المادة الخدمية والسعر المرجعي من خيارات سند التسليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Only the first row with an empty column 1 is filled, because flag blocks later empty
            // rows. num keeps that row's index for the final write.
            for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
            {
                if (this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty && !flag)
                {
                    this.DGV_voucher.Rows[i].Cells[1].Value = this.txtPrdID.Text;
                    this.DGV_voucher.Rows[i].Cells[2].Value = this.txtPrdName.Text;
                    // Quantity starts at 1 and is set before FNgetPrdUnits, which receives this
                    // row index and column numbers 3 to 6.
                    this.DGV_voucher.Rows[i].Cells[4].Value = "1";
                    this.str.FNgetPrdUnits(this.DGV_voucher.Rows[i].Cells[1].Value.ToString(), 1, "1", this.DGV_voucher, i, 3, 4, 5, 6, 1);
                    this.DGV_voucher.Focus();
                    this.DGV_voucher.CurrentCell = this.DGV_voucher[1, i];
                    num = i;
                    flag = true;
                }
            }
            // With no empty row, a blank row is added to dt1 and the grid is rebound. The new row
            // is then reached at Rows.Count - 2, the row just above the last grid row that the
            // loops skip.
            if (!flag)
            {
                this.dt1.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = this.dt1;
                this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[1].Value = this.txtPrdID.Text;
                this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[2].Value = this.txtPrdName.Text;
                this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[4].Value = "1";
                this.str.FNgetPrdUnits(this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[1].Value.ToString(), 1, "1", this.DGV_voucher, this.DGV_voucher.Rows.Count - 2, 3, 4, 5, 6, 1);
                this.DGV_voucher.CurrentCell = this.DGV_voucher[1, this.DGV_voucher.Rows.Count - 2];
                this.DGV_voucher.Focus();
                num = this.DGV_voucher.Rows.Count - 2;
            }
            // d holds one row's price gap and num2 the running total that ends up in the inserted
            // row.
            decimal d = Convert.ToDecimal(0);
            decimal num2 = Convert.ToDecimal(0);
            for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
            {
                // A row counts only when its product, quantity and price (column 7) are filled and
                // its product is not txtPrdID, so the inserted row never adds to its own total.
                if (this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty && this.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != this.txtPrdID.Text && this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                {
                    d = Convert.ToDecimal(0);
                    // A project-specific special price for the account comes first. If that lookup
                    // returns a row whose column 1 is empty, d stays 0 for this row. Otherwise the
                    // reference price comes from column 4 + cmbRefPrice.SelectedIndex of
                    // get_unit_and_price's first row, so SelectedIndex 2 reads column 6.
                    if (this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows.Count > 0)
                    {
                        if (this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][1].ToString() != string.Empty) d = Convert.ToDecimal(this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][1].ToString()) - Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());
                    }
                    else d = Convert.ToDecimal(this.str.get_unit_and_price(this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()).Rows[0][4 + this.cmbRefPrice.SelectedIndex].ToString()) - Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());
                    // Quantity and price text must parse as decimals, because these conversions
                    // are not guarded here.
                    num2 += d * Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (this.prd.get_special_price_withPrjAndOwner(this.txtAccID.Text, this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows.Count > 0) this.DGV_voucher.CurrentRow.Cells[7].Value = this.prd.get_special_price_withPrjAndOwner(this.txtAccID.Text, this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][0].ToString();
                }
            }
            // Written after the loop so the full sum lands in the row chosen above. Example:
            // reference 10, entered 8, quantity 3 gives 6; reference 5, entered 5, quantity 1
            // gives 0; column 7 becomes 6.
            this.DGV_voucher.Rows[num].Cells[7].Value = num2.ToString();
            // Renumbering and rebalancing come last so they include the inserted row and its
            // value.
            this.row_num(this.DGV_voucher);
            this.call_balance();
        }
        /// <summary>
        /// Opens the shared account search dialog in mode 1 and copies the chosen id (cell 0) and
        /// name (cell 1) into the salesperson fields.
        /// </summary>
        private void btnSearch1_Click(object sender, System.EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            // The current id is placed in the AccID setting before the dialog opens; an empty id
            // leaves the stored setting as it was.
            if (this.txtSalerID.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = this.txtSalerID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtSalerID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtSalerName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtSalerID.Focus();
            }
        }
        /// <summary>
        /// Runs when the salesperson id box loses focus. An id that Search_acc_name cannot find
        /// clears both id and name, so a name is never left beside an unknown id.
        /// </summary>
        private void txtSalerID_Leave(object sender, System.EventArgs e)
        {
            this.txtSalerID.BackColor = System.Drawing.Color.White;
            if (this.rec.Search_acc_name(this.txtSalerID.Text).Rows.Count == 0)
            {
                this.txtSalerID.Clear();
                this.txtSalerName.Clear();
            }
        }
        /// <summary>
        /// Checks the command permission, the read-only flag and a document name before opening the
        /// attachment group dialog.
        /// </summary>
        private void btnAddAttachGroup_Click(object sender, System.EventArgs e)
        {
            // A true result from UserCmdMsg("16", 2) ends the handler before any other check.
            if (this.gen.UserCmdMsg("16", 2)) return;
            // Column 4 of the user's row from chech_admin_user is parsed as a boolean; true stops
            // the action with the read-only message.
            if (Convert.ToBoolean(this.gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmAddAttachGroup frmAddAttachGroup = new frmAddAttachGroup();
            frmAddAttachGroup.ShowDialog();
            // SalesOrderID is reset whether or not pages were added; load1 runs only when the
            // dialog reports pages > 0.
            this.SalesOrderID = 0;
            if (frmAddAttachGroup.pages > 0)
            {
                this.load1();
            }
        }
        /// <summary>
        /// Saves the checked state only for users whose row from chech_admin_user has a true column
        /// 6, and only when a document number exists. MouseClick is used, so setting Checked from
        /// code does not trigger this save.
        /// </summary>
        private void chkChecked_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            {
                if (Convert.ToBoolean(this.gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
                {
                    if (this.txtDoc.Text != string.Empty)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // The new state is written first, and then dt is reloaded for the book so
                        // it matches the stored flag.
                        this.acc.dely_out_checked(this.txtDoc.Text, this.chkChecked.Checked);
                        this.dt = this.acc.get_last_dely_no(Convert.ToInt32(this.txtBookNo.Text));
                        if (this.chkChecked.Checked)
                        {
                            this.chkChecked.BackColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            this.chkChecked.BackColor = System.Drawing.Color.Transparent;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick a report; the chosen name goes on the button and set_optons then
        /// runs.
        /// </summary>
        private void btnSelectReport_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            frmPrintDialog printDialog = new frmPrintDialog();
            printDialog.ShowDialog();
            // The empty catch covers cases such as a confirmed dialog with no list selection,
            // where SelectedItem is null and ToString throws.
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
        private void btnPrintPreviw_Click(object sender, System.EventArgs e)
        {
            // PrintMode is set before callPrint so that call sees the preview value; the literal
            // is spelled as written.
            this.PrintMode = "prevew";

            this.callPrint();
        }
        /// <summary>
        /// Item_orgin keeps the chosen origin's id from cell 0, while the button shows cell 1, its
        /// name.
        /// </summary>
        private void btnOrgin_Click(object sender, System.EventArgs e)
        {
            frm_ItemOrigin frm_ItemOrigin = new frm_ItemOrigin();
            frm_ItemOrigin.ShowDialog();
            if (frm_ItemOrigin.select == 1)
            {
                this.Item_orgin = frm_ItemOrigin.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                this.btnOrgin.Text = frm_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }
        /// <summary>
        /// Copies every line of the chosen assembly kit into consecutive grid rows, starting at the
        /// first empty one, then applies the account's special prices.
        /// </summary>
        private void btnAsmKit_Click(object sender, System.EventArgs e)
        {
            frmAssemblyKitSearch frmAssemblyKitSearch = new frmAssemblyKitSearch();
            frmAssemblyKitSearch.ShowDialog();
            int num = 0;
            if (frmAssemblyKitSearch.select == 1 && frmAssemblyKitSearch.dt.Rows.Count > 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // A blank row is added before the search so that an empty column-1 row exists for
                // num to find.
                this.dt1.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = this.dt1;
                for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
                {
                    if (this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        num = i;
                        break;
                    }
                }
                // Each kit line adds another blank row so the row at num + 1 exists for the next
                // pass. Kit columns 1 to 7 map to grid columns 1 to 7 by position.
                for (int i = 0; i < frmAssemblyKitSearch.dt.Rows.Count; i++)
                {
                    this.dt1.Rows.Add(new object[0]);
                    this.DGV_voucher.DataSource = this.dt1;
                    this.DGV_voucher.Rows[num].Cells[1].Value = frmAssemblyKitSearch.dt.Rows[i][1].ToString();
                    this.DGV_voucher.Rows[num].Cells[2].Value = frmAssemblyKitSearch.dt.Rows[i][2].ToString();
                    this.DGV_voucher.Rows[num].Cells[3].Value = frmAssemblyKitSearch.dt.Rows[i][3].ToString();
                    this.DGV_voucher.Rows[num].Cells[4].Value = frmAssemblyKitSearch.dt.Rows[i][4].ToString();
                    this.DGV_voucher.Rows[num].Cells[5].Value = frmAssemblyKitSearch.dt.Rows[i][5].ToString();
                    this.DGV_voucher.Rows[num].Cells[6].Value = frmAssemblyKitSearch.dt.Rows[i][6].ToString();
                    this.DGV_voucher.Rows[num].Cells[7].Value = frmAssemblyKitSearch.dt.Rows[i][7].ToString();
                    // Pricing needs both an account and a product. The project special price wins
                    // over get_oter_price_in_dely; then an owner-and-project price, when one
                    // exists, overwrites either, because the last assignment stands.
                    if (this.txtAccID.Text != string.Empty && this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        if (this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows.Count > 0) this.DGV_voucher.Rows[num].Cells[7].Value = this.prd.get_special_price_withPrj(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][0].ToString();
                        else
                        {
                            if (this.str.get_oter_price_in_dely(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text, this.txtAccID.Text).Rows.Count > 0) this.DGV_voucher.Rows[num].Cells[7].Value = this.str.get_oter_price_in_dely(this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text, this.txtAccID.Text).Rows[0][0].ToString();
                        }
                        if (this.prd.get_special_price_withPrjAndOwner(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows.Count > 0) this.DGV_voucher.Rows[num].Cells[7].Value = this.prd.get_special_price_withPrjAndOwner(this.txtAccID.Text, this.DGV_voucher.Rows[num].Cells[1].FormattedValue.ToString(), this.btnPrj.Text).Rows[0][0].ToString();
                    }
                    num++;
                }
                // Totals, column widths and row numbers are refreshed once, after all kit lines
                // are in.
                this.call_balance();
                this.auto_size_col(this.DGV_voucher, 0);
                this.row_num(this.DGV_voucher);
                this.DGV_voucher.Focus();
            }
        }
        /// <summary>
        /// After each rebinding, paints all columns white and then columns after stopCol orange;
        /// stopCol 0 turns this off.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            if (this.stopCol == 0) return;
            for (int i = 0; i < this.DGV_voucher.ColumnCount; i++)
            {
                this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            try
            {
                // Example: stopCol 5 in a 9-column grid colours columns 6, 7 and 8. An index that
                // throws drops stopCol to 0, which disables the colouring on later bindings.
                for (int i = this.stopCol + 1; i < this.DGV_voucher.ColumnCount; i++) this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
            }
            catch
            {
                this.stopCol = 0;
            }
        }
        /// <summary>
        /// Looks up the special number with chk_sNo_inDelyIn, passing txtLastIntID and "DelyOut".
        /// It shows one notice per returned row, with that row's voucher number (column 0) and
        /// customer (column 1), and never blocks leaving the box.
        /// </summary>
        private void txtSnum_Leave(object sender, System.EventArgs e)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable = this.gen.chk_sNo_inDelyIn(this.txtSnum.Text, this.txtLastIntID.Text, "DelyOut");
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + this.txtSnum.Text + " موجود بالسند رقم " + dataTable.Rows[i][0].ToString() + " للعميل " + dataTable.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        private void btnPrj_TextChanged(object sender, System.EventArgs e)
        {
            // Only the empty case is handled here: the label goes back to the default face colour.
            if (this.btnPrj.Text == "") this.lblPrj.BackColor = System.Drawing.SystemColors.ButtonFace;
        }
        /// <summary>
        /// Prints a range of vouchers. It jumps to the voucher named in the dialog's From box,
        /// prints it, then steps with btnNext and prints until txtEntNo reaches the To value.
        /// </summary>
        private void btnPrintGroup_Click(object sender, System.EventArgs e)
        {
            if (this.dt.Rows.Count == 0) return;
            // The dialog's range labels show column 0 of dt's first and last rows.
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = this.dt.Rows[0][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = this.dt.Rows[this.dt.Rows.Count - 1][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لسندات التسليم";
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.select == 1)
            {
                this.printGroup = true;
                this.PrintMode = "print";
                // Single quotes are doubled so the typed number cannot break the DataTable filter
                // expression; no match ends the print run.
                System.Data.DataRow[] array = this.dt.Select("DelyNo = '" + ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (array.Length == 0) return;
                this.txtPosition.Text = array[0][18].ToString();
                try
                {
                    // txtPosition is 1-based and is clamped to 1 through dt.Rows.Count, with
                    // Back/First and Next/Last enabled to match. Example: 12 rows and a stored 15
                    // gives 12, Next off, Back on, position 11.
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
                    this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
                    this.get_last_pruch_no();
                    this.get_last_pruch_deteles();
                }
                catch
                {
                }
                // The starting voucher prints before the loop, and the loop stops early once Next
                // is disabled at the end of dt.
                this.callPrint();
                while (Convert.ToInt32(this.txtEntNo.Text) < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text))
                {
                    if (!this.btnNext.Enabled) break;
                    this.btnNext.PerformClick();
                    this.callPrint();
                }
            }
        }
        /// <summary>
        /// Hands the grid to a new Gen instance's col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, System.EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.col_sum(this.DGV_voucher);
        }
        /// <summary>
        /// Starts a new voucher from a chosen sales order: copies its header fields and line rows,
        /// saves the header with the order's id, then calls write.
        /// </summary>
        private void btnFromQutation_Click(object sender, System.EventArgs e)
        {
            if (this.gen.UserCmdMsg("16", 2)) return;
            ALTENIX.BL.SalesOrder salesOrder = new ALTENIX.BL.SalesOrder();
            frmSearchQutaionSalesOrder frmSearchQutaionSalesOrder = new frmSearchQutaionSalesOrder();
            frmSearchQutaionSalesOrder.Text = "جلب من طلبيات المبيع";
            frmSearchQutaionSalesOrder.IsQoutation = false;
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.DataTable dataTable2 = new System.Data.DataTable();
            frmSearchQutaionSalesOrder.ShowDialog();
            if (frmSearchQutaionSalesOrder.select == 1)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // btnNew runs first so the copied values fill a new voucher rather than the one on
                // screen.
                this.btnNew.PerformClick();
                dataTable = salesOrder.Search_SalesOrder_no_byID(frmSearchQutaionSalesOrder.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                this.SalesOrderID = Convert.ToInt32(frmSearchQutaionSalesOrder.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                this.btnPrj.Text = dataTable.Rows[0][3].ToString();
                this.txtAccID.Text = dataTable.Rows[0][8].ToString();
                this.txtAccName.Text = dataTable.Rows[0][9].ToString();
                this.btnStor.Text = dataTable.Rows[0][12].ToString();
                this.Item_orgin = dataTable.Rows[0][13].ToString();
                // An order without an origin id falls back to "1".
                if (this.Item_orgin == string.Empty) this.Item_orgin = "1";
                this.btnOrgin.Text = dataTable.Rows[0][17].ToString();
                this.txtSalerID.Text = dataTable.Rows[0][14].ToString();
                this.txtSalerName.Text = dataTable.Rows[0][15].ToString();
                this.getPrjColor();
                try
                {
                    // Clearing rows can throw while the grid is data-bound; the empty catch lets
                    // the rebinding below go ahead.
                    this.DGV_voucher.Rows.Clear();
                    this.DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                dataTable2 = salesOrder.Search_Qotation_deteles_byID(frmSearchQutaionSalesOrder.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                // The test reads the old dt1 before it is replaced. When it had no rows, the
                // order's lines get two extra blank rows; every case adds one more.
                if (this.dt1.Rows.Count == 0)
                {
                    dataTable2.Rows.Add(new object[0]);
                    dataTable2.Rows.Add(new object[0]);
                    this.row_num(this.DGV_voucher);
                }
                dataTable2.Rows.Add(new object[0]);
                this.dt1 = dataTable2;
                this.DGV_voucher.DataSource = this.dt1;
                this.call_balance();
                this.auto_size_col(this.DGV_voucher, 0);
                this.resize_dgv(this.DGV_voucher);
                // The saved header includes SalesOrderID, so the voucher keeps its link to the
                // source order.
                this.acc.update_dely_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.btnPrj.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), this.txtSnum.Text, this.btnStor.Text, this.txtAccID.Text, "0", this.Item_orgin, this.txtSalerID.Text, this.SalesOrderID.ToString());
                this.write();
            }
        }
        private void chkChecked_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires on every Checked change, including those made from code, so the label always
            // matches the box.
            if (this.chkChecked.Checked)
                this.lblChecked.Visible = true;
            else
                this.lblChecked.Visible = false;
        }
        /// <summary>
        /// Inserts a new voucher right after the current one. It needs at least one row in dt,
        /// permission, a document name and an empty recycle list; after confirmation it creates the
        /// record and opens it with blank lines.
        /// </summary>
        private void btnInsertOp_Click(object sender, System.EventArgs e)
        {
            if (this.dt.Rows.Count == 0) return;
            if (this.gen.UserCmdMsg("16", 2)) return;
            if (Convert.ToBoolean(this.gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // book.recycle returning any row blocks the insert with an error message.
            if (this.book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر حشر عملية لأن سلة المحذوفات ليست فارغة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The confirmation shows the number the new voucher will get, the current entry number
            // plus 1.
            frmTowBtn.get_TowBtn.lblText.Text = "حشر عملية في الموقع رقم " + (Convert.ToInt32(this.txtEntNo.Text) + 1).ToString() + "\n Insert A Operation in Location Number " + (Convert.ToInt32(this.txtEntNo.Text) + 1).ToString();
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // When column 12 of get_owner's first row is true, the date is reset to now.
                if (Convert.ToBoolean(this.gen.get_owner().Rows[0][12].ToString())) this.dtpDate.Value = DateTime.Now;
                this.edit = 1;
                // The new voucher's internal id comes from get_last_dely_ID, and edit = 1 marks
                // the form as editing.
                this.txtLastIntID.Text = this.acc.get_last_dely_ID().Rows[0][0].ToString();
                this.txtEntNo.Text = (Convert.ToInt32(this.txtEntNo.Text) + 1).ToString();
                // Document text is name + book + "/" + entry; for example "DV", "3" and "15" give
                // "DV3/15".
                this.txtDoc.Text = this.txtDocName.Text + this.txtBookNo.Text + "/" + this.txtEntNo.Text;
                // Insert_Dely_no receives txtStartNo - 1 along with the new entry number.
                int startnum = Convert.ToInt32(this.txtStartNo.Text) - 1;
                this.acc.Insert_Dely_no(Convert.ToInt32(this.txtBookNo.Text), startnum, this.txtEntNo.Text);
                this.txtRemarks.Clear();
                this.txtAccID.Clear();
                this.txtAccName.Clear();
                this.txtSalerID.Clear();
                this.txtSalerName.Clear();
                // The project and store stay filled when their keep checkboxes are ticked.
                if (!this.chkGetPrj.Checked) this.btnPrj.Text = "";
                if (!this.chkGetStror.Checked) this.btnStor.Text = "";
                this.txtSnum.Clear();
                this.acc.add_dely_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);
                try
                {
                    this.DGV_voucher.Rows.Clear();
                    this.DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                this.DGV_voucher.DataSource = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Both tables are reloaded after add_dely_no, so dt has the new row and dt1 reads
                // the new voucher's lines.
                this.dt = this.acc.get_last_dely_no(Convert.ToInt32(this.txtBookNo.Text));
                this.dt1 = this.acc.get_last_dely_deteles(this.txtLastIntID.Text);
                // Ten blank rows give room to type lines.
                for (int i = 0; i < 10; i++) this.dt1.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = this.dt1;
                this.resize_dgv(this.DGV_voucher);
                this.row_num(this.DGV_voucher);
                this.write();
                // Position moves up by one because the new voucher follows the one that was shown.
                this.txtPosition.Text = (Convert.ToInt32(this.txtPosition.Text) + 1).ToString();
                this.call_balance();
                this.enable_btn();
                this.tabControl1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Opens the book password dialog in set mode for the current book; without a book number
        /// the dialog is never shown.
        /// </summary>
        private void btnBookPass_Click(object sender, System.EventArgs e)
        {
            frmBookPassword frmBookPassword = new frmBookPassword();
            if (this.txtBookNo.Text == string.Empty) { return; }
            frmBookPassword.SetPassord = true;
            frmBookPassword.BookNo = this.txtBookNo.Text;
            frmBookPassword.Voucher = "DelyOut";
            frmBookPassword.ShowDialog();
        }
        /// <summary>
        /// Searches vouchers in the current book and jumps to the chosen one. It does nothing while
        /// a voucher is being edited (edit == 1).
        /// </summary>
        private void btnSerachPrj_Click(object sender, System.EventArgs e)
        {
            if (this.txtBookNo.Text == string.Empty) return;
            if (this.edit == 1) return;
            ALTENIX.PL.AllDocument.frmSearchDoc frmSearchDoc = new ALTENIX.PL.AllDocument.frmSearchDoc();
            frmSearchDoc.Voucher = "Dely";
            frmSearchDoc.BookNo = this.txtBookNo.Text;
            frmSearchDoc.Text = "البحث عن سندات التسليم";
            frmSearchDoc.lblTableTitle.Text = "جدول سندات التسليم";
            frmSearchDoc.ShowDialog();
            if (frmSearchDoc.select == 1)
            {
                // Quotes are doubled for the filter; the match's column 18 gives the 1-based
                // position, which is clamped just as in the group print.
                System.Data.DataRow[] array = this.dt.Select("DelyNo = '" + Convert.ToString(frmSearchDoc.searchNo).Replace("'", "''") + "'");
                this.txtPosition.Text = array[0][18].ToString();
                try
                {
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
                    this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
                    this.get_last_pruch_no();
                    this.get_last_pruch_deteles();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Sends a copy of dt1 to the Excel import dialog and, on confirmation, replaces dt1 with
        /// the dialog's table and drops all-empty rows.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Clear();
            // The copy has the same column count but default names and types; ItemArray moves
            // values only, so edits in the dialog do not reach dt1.
            for (int i = 0; i < this.dt1.Columns.Count; i++) dataTable.Columns.Add();
            foreach (System.Data.DataRow dataRow in this.dt1.Rows) dataTable.Rows.Add(dataRow.ItemArray);

            try
            {
                frmImportFromExel frmImportFromExel = new frmImportFromExel();
                frmImportFromExel.dataGridView1.DataSource = dataTable;
                frmImportFromExel.colCount = this.dt1.Columns.Count;
                // The dialog's col array receives the grid headers by position.
                for (int i = 0; i < this.DGV_voucher.Columns.Count; i++)
                {
                    frmImportFromExel.col[i] = this.DGV_voucher.Columns[i].HeaderText;
                }
                // Lowering i after each RemoveAt keeps index 0 current, so every row is removed
                // and only the columns remain.
                for (int i = 0; i < frmImportFromExel.dataGridView1.Rows.Count; i++)
                {
                    frmImportFromExel.dataGridView1.Rows.RemoveAt(i--);
                }
                // Settings for the dialog; prdID = 1 matches grid column 1, where this form keeps
                // the product id.
                frmImportFromExel.num[0] = 4;
                frmImportFromExel.num[2] = 5;
                frmImportFromExel.num[3] = 6;
                frmImportFromExel.num[4] = 7;
                frmImportFromExel.AccID = 0;
                frmImportFromExel.prdID = 1;
                frmImportFromExel.Cost = 0;
                frmImportFromExel.Prj = 0;
                frmImportFromExel.ShowDialog();
                if (frmImportFromExel.select == 1)
                {
                    this.dt1 = frmImportFromExel.dt;
                    // A blank row is added after the import; the cleanup loop skips the grid's
                    // last row.
                    this.dt1.Rows.Add(new object[0]);
                    this.DGV_voucher.DataSource = this.dt1;
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool rowIsEmpty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            object cellValue = DGV_voucher.Rows[i].Cells[j].Value;
                            if (cellValue != null && cellValue.ToString().Length > 0)
                            {
                                rowIsEmpty = false;
                                break;
                            }
                        }
                        if (rowIsEmpty)
                        {
                            // Lowering i after removal checks the row that moved into this index
                            // instead of skipping it.
                            DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    this.call_balance();
                    this.auto_size_col(this.DGV_voucher, 0);
                    this.row_num(this.DGV_voucher);
                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// Imports chosen Excel columns straight into the grid. The dialog gets the grid and dt1
        /// themselves rather than copies, so its changes appear here.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, System.EventArgs e)
        {
            frmImportSpecColExcel frmImportSpecColExcel = new frmImportSpecColExcel();
            frmImportSpecColExcel.num[0] = 4;
            frmImportSpecColExcel.num[2] = 5;
            frmImportSpecColExcel.num[3] = 6;
            frmImportSpecColExcel.num[4] = 7;
            frmImportSpecColExcel.AccID = 0;
            frmImportSpecColExcel.prdID = 1;
            frmImportSpecColExcel.Cost = 0;
            frmImportSpecColExcel.Prj = 0;
            // Column 0 is left out, and only visible columns are listed, as "index-header" such as
            // "4-Qty", so the index tells the dialog the target column.
            for (int i = 1; i < this.DGV_voucher.Columns.Count; i++)
            {
                if (this.DGV_voucher.Columns[i].Visible)
                    frmImportSpecColExcel.ListColTrg.Items.Add(this.DGV_voucher.Columns[i].Index + "-" + this.DGV_voucher.Columns[i].HeaderText);
            }
            frmImportSpecColExcel.ListColTrg.SelectedIndex = 0;
            frmImportSpecColExcel.dgv = this.DGV_voucher;
            frmImportSpecColExcel.dt1 = this.dt1;
            frmImportSpecColExcel.ShowDialog();
            // Row numbers, sizes, saved data and balance are refreshed only after a confirmed
            // import.
            if (frmImportSpecColExcel.select)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.row_num(this.DGV_voucher);
                this.resize_dgv(this.DGV_voucher);
                this.write();
                this.call_balance();
            }
        }

        /// <summary>
        /// Opens the quick report for the current book in "DelyOut" mode with the first report
        /// option on; it is skipped while txtBook is empty.
        /// </summary>
        private void btnFastReprt_Click(object sender, System.EventArgs e)
        {
            if (this.txtBook.Text == string.Empty)
                return;
            frmFastReportVoucher frmFastReportVoucher = new frmFastReportVoucher();
            frmFastReportVoucher.voucher = "DelyOut";
            frmFastReportVoucher.book = this.txtBookNo.Text;
            frmFastReportVoucher.RptNum1 = true;
            frmFastReportVoucher.lblRbtTitle1.Text = "السند";
            frmFastReportVoucher.ShowDialog();
        }
    }
}
