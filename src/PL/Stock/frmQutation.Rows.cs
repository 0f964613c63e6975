/*
 * Handles the row-level editing of the quotation grid DGV_voucher and the commands around it. Rows
 * are swapped up or down, context menus are shown, and stock groups or assembly kits are
 * bulk-inserted into the bound table dt1. The same code toggles an embedded attachments panel,
 * gates group deletion and product lookup behind permission checks, and prints single or ranged
 * vouchers. Handlers share form state: the edit flag, dt1 and dt, position, IsShow and the saved
 * tab geometry. Printing always funnels through callPrint, which either runs print() under a modal
 * loading dialog or, when the FastReport setting is on, calls PrintFastReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Greensoft.TlvLib;
using FastReport;
using System.Linq;

namespace ALTENIX.PL.Stock
{
    public partial class frmQutation : Form
    {
        #region Functions

        /// <summary>
        /// Swaps every cell value of the selected row with the row above, one column at a time, and
        /// then moves the selection up so repeated calls keep carrying the same data. Example: with
        /// row 3 selected, its values end up in row 2 and row 2 becomes selected. The method needs
        /// a selected row, because SelectedRows[0] throws when there is none. Row 0 is left as it
        /// is.
        /// </summary>
        private void row_up()
        {
            if (DGV_voucher.SelectedRows[0].Index == 0)
            {
                return;
            }
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                object cell;
                cell = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = cell;
            }
            int rowIndex = DGV_voucher.SelectedRows[0].Index - 1;
            this.DGV_voucher.ClearSelection();
            this.DGV_voucher.Rows[rowIndex].Selected = true;
        }
        private void row_down()
        {
            // The last grid row is treated as the trailing blank row, so Count - 2 is the lowest
            // row that can be moved. Example: with 5 rows, a selected index of 3 returns without
            // swapping.
            if (DGV_voucher.SelectedRows[0].Index == DGV_voucher.Rows.Count - 2)
            {
                return;
            }
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                object cell;
                cell = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = cell;
            }
            int rowIndex = DGV_voucher.SelectedRows[0].Index + 1;
            this.DGV_voucher.ClearSelection();
            this.DGV_voucher.Rows[rowIndex].Selected = true;
        }
        /// <summary>
        /// Rows move only in edit mode (edit == 1), but row_num renumbers the grid either way. Any
        /// exception, such as having no selected row, is swallowed, and then row_num is skipped.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }
        /// <summary>
        /// This and the menu handlers below forward to the toolbar buttons through PerformClick, so
        /// a menu item and its button share one code path.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.btnDelRow.PerformClick();
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // If there is no current cell, the property access throws and colIndex stays 0, which
            // counts as the row-header column.
            int colIndex = 0;
            try { colIndex = this.DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }
            // The row-command menu appears only for a right click in edit mode, on column 0, while
            // full-row selection is active.
            if (e.Button == MouseButtons.Right && edit == 1 && colIndex == 0 && this.DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            { this.contextMenuStrip1.Show(Control.MousePosition); }

            if (this.DGV_voucher.Rows.Count == 0) return;
            // A right click on any other column shows the second menu instead, but only when the
            // grid has rows.
            if (e.Button == MouseButtons.Right && colIndex != 0)
            { this.contextMenuStrip2.Show(Control.MousePosition); }
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnInertRow.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnMoveUp.PerformClick();
        }
        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnMoveDown.PerformClick();
        }
        private void frmQutation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options are saved on every close attempt, before the unsaved-edit check runs.
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Any dialog result other than 1 cancels the close. Confirming clears edit, so a
                // later close attempt is not prompted again.
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
                else edit = 0;
            }
        }
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel f = new frmExportToExel();
            // The export dialog receives the grid itself and the form title.
            f.dgv = DGV_voucher;
            f.titl = this.Text;
            f.ShowDialog();
        }
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The attachment viewer is keyed by the document number in txtDoc.
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = this.txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            frmAddAttachToVoucher f = new frmAddAttachToVoucher();
            // The attach dialog is given the document number, the voucher kind "Qutation" and the
            // internal id from txtLastIntID.
            f.Doc = txtDoc.Text;
            f.Voucher = "Qutation";
            f.VoucherID = txtLastIntID.Text;
            f.ShowDialog();
            // The embedded navigator is refreshed only when the panel is visible and the dialog
            // reports that an attachment was appended.
            if (this.tabControl2.Visible)
            {
                if (f.AttAppend)
                {
                    DocNovigatAttach.Doc = this.txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Deleting rows with the keyboard is always blocked. Rows can still be removed in
            // code, as btnAddGroup_Click does.
            e.Cancel = true;
        }
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            // Showing the panel stores tabControl1's position and size in tabxL, tabyL, tabW and
            // tabH. Hiding restores those saved values, so a hide depends on an earlier show.
            if (IsShow == false)
            {
                tabxL = this.tabControl1.Location.X;
                tabyL = this.tabControl1.Location.Y;
                tabH = this.tabControl1.Size.Height;
                tabW = this.tabControl1.Size.Width;
                // Example: a tab width of 1000 at x = 10 becomes width 600 at x = 410, and
                // tabControl2 gets width 400. Subtracting the negative 40% shifts the tab right by
                // that amount.
                this.tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.40)), tabH);
                this.tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
                this.tabControl2.Size = new Size(Convert.ToInt32((tabW * 0.40)), tabControl2.Height);
                this.tabControl2.Visible = true;
                IsShow = true;
                // A form must stop being top-level before WinForms lets it be added as a child
                // control.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = this.txtDoc.Text;
                DocNovigatAttach.Show();
                // The columns are re-fitted because the grid's available width has just changed.
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Hide;

                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                DocNovigatAttach.Doc = this.txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                this.tabControl1.Size = new Size(tabW, tabH);
                this.tabControl1.Location = new Point(tabxL, tabyL);
                this.tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.image_link;
            }
        }

        #endregion

        private void frmQutation_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the form paint before load() does its work.
            Application.DoEvents();
            dateTextValidate(this.dtpDate);
            load();
            TabControl tab = new TabControl();
            // Without permission "17" (column 5), tabPage3 is moved into a TabControl that is
            // never added to the form, which removes it from view.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("17").Rows[0][5].ToString()))
            {
                tabPage3.Parent = tab;
                this.tabControl1.Refresh();
            }
        }
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // The placeholder text "00/00/0000" or an empty text counts as no date, and the
            // current time is set instead.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = System.DateTime.Now;
        }
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // When UserCmdMsg returns true for command "17", action 4, the handler stops here.
            if (gen.UserCmdMsg("17", 4)) return;
            // Column 4 of the admin-user row flags read-only users, who get an error and cannot
            // bulk delete.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable dt = new DataTable();
            dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
            // A book with no quotations ends the handler, and no dialog opens.
            if (dt.Rows.Count == 0) return;
            Voucher.frmDeleteGroup f = new Voucher.frmDeleteGroup();
            f.lblFrom1.Text = txtStartNo.Text;
            // The range runs from txtStartNo to the first column of the last row returned for the
            // book.
            f.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            f.txtBookNo.Text = txtBookNo.Text;
            f.lblVoucher.Text = "حذف جماعي لعروض الأسعار";
            f.voucher = "Qutation";
            f.chkAll.Text = "حذف كامل الدفتر";
            f.ShowDialog();
            // Balances are recomputed and the form reloaded only after the deletion is confirmed.
            if (f.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary f = new ALTENIX.PL.AccSummary();
            // The summary opens only when the account has summary rows.
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                f.AccID = txtAccID.Text;
                f.ShowDialog();
            }
        }
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            DataTable userPermessions = new DataTable();
            userPermessions = gen.get_menu_permmesions(Properties.Settings.Default.User);
            // Column 59 of the user's menu permissions decides access to stock records.
            if (!Convert.ToBoolean(userPermessions.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); return;
            }
            frmStockRecord f = new frmStockRecord();
            try
            {
                f.mode = 1;
                // The product code in grid column 1 is looked up, and column 1 of the result is
                // used as the one-based record position. The dialog's position is that value minus
                // one. Any failure, such as no current row or an unknown product, is swallowed and
                // no dialog opens.
                f.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                f.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                f.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Commits the pending edit, then reformats the cell only if its displayed text parses as a
        /// decimal. The digits after the point come from Point_DT row 0, column col. Example: if
        /// that value is "00", 1234.5 is stored as the string "1,234.50". Text that is not numeric
        /// is left unchanged.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            DGV_voucher.EndEdit();
            decimal d;
            Boolean isdecimal = decimal.TryParse(this.DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out d);
            if (isdecimal == true)
                this.DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[row].Cells[cell].Value.ToString())));

        }
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int intot_qty = 0;
            frmLoadStockGrp f = new frmLoadStockGrp();
            f.ShowDialog();
            // Nothing happens unless the group picker confirms with select == 1.
            if (f.select != 1) return;
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                r.Selected = false;
            }
            // Every row whose product code (column 1) is empty gets selected, so those blank rows
            // can be removed before the new items go in.
            foreach (DataGridViewRow r in DGV_voucher.Rows)
            {
                if (r.Cells[1].FormattedValue.ToString() == string.Empty)
                    r.Selected = true;
            }
            foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
            {
                // The final grid row is never removed, even if it is blank.
                if (r.Index == DGV_voucher.Rows.Count - 1)
                {
                }
                else DGV_voucher.Rows.Remove(r);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
            // With fewer than two rows, rows are added so that index Count - 2 used below refers to
            // an existing data row.
            while (dt1.Rows.Count < 2) dt1.Rows.Add();
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();
            // The writes below go through dt1 while the reads come from DGV_voucher at the same
            // index, which relies on dt1 being the grid's bound table. intot_qty is the first free
            // row. Example: with two filled rows and the trailing row, a blank is added and
            // filling starts at index 2.
            intot_qty = DGV_voucher.Rows.Count - 2;
            for (int i = 0; i < f.dataGridView1.Rows.Count; i++)
            {
                // Only rows checked in column 0 of the picker are inserted. Each one gets its
                // code, its name and a quantity of 1.
                if (Convert.ToBoolean(f.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[intot_qty][1] = f.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[intot_qty][2] = f.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    dt1.Rows[intot_qty][4] = "1";
                    str.FNgetPrdUnits(DGV_voucher.Rows[intot_qty].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[intot_qty].Cells[4].FormattedValue.ToString(), DGV_voucher, intot_qty, 3, 4, 5, 6, 1);
                    // Index 0 of the default-price combo means no price list, so index k reads
                    // price column k - 1.
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[intot_qty].Cells[7].Value = (str.get_Price_For_Multi_Units(DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1]).ToString();
                    }
                    // Quantity columns 4-6 use decimal setting 19, and the price in column 7 uses
                    // setting 18.
                    Decimal_Point_AddGrp(4, 19, intot_qty); Decimal_Point_AddGrp(5, 19, intot_qty); Decimal_Point_AddGrp(6, 19, intot_qty); Decimal_Point_AddGrp(7, 18, intot_qty);
                    intot_qty++;
                    // A blank row is added after each insert, so the next item always has a slot.
                    dt1.Rows.Add();
                }

            }
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Column widths are re-fitted whenever a row is left.
            auto_size_col(DGV_voucher, 0);
        }

        private void frmQutation_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void btnSearch1_Click(object sender, EventArgs e)
        {
            // The shared account search opens in mode 1 and is seeded with the current salesman id
            // through the AccID setting.
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtSalerID.Text != string.Empty) Properties.Settings.Default.AccID = txtSalerID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtSalerID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtSalerName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtSalerID.Focus();
            }
        }

        private void txtSalerID_Leave(object sender, EventArgs e)
        {
            txtSalerID.BackColor = Color.White;
            // An id that matches no account is cleared together with its name, so the field never
            // keeps an unknown account.
            if (rec.Search_acc_name(txtSalerID.Text).Rows.Count == 0)
            {
                txtSalerID.Clear();
                txtSalerName.Clear();
            }
        }


        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog f = new frmPrintDialog();
            f.ShowDialog();
            try
            {
                if (f.select == 1)
                {
                    // The chosen report name becomes the button text and is saved with the
                    // options. Exceptions, such as having no item selected, are swallowed.
                    btnSelectReport.Text = f.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin f = new frm_ItemOrigin();
            f.ShowDialog();
            if (f.select == 1)
            {
                // The origin id is kept in Item_orgin, while only the name is shown on the button.
                Item_orgin = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = f.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            frmAssemblyKitSearch f = new frmAssemblyKitSearch();
            f.ShowDialog();
            int intot_qty = 0;
            if (f.select == 1 && f.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // A blank row is appended and the grid rebound before the scan, so a free row
                // exists.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The scan finds the first row with an empty product code and stops before the
                // last grid row.
                for (int c = 0; c < DGV_voucher.Rows.Count - 1; c++)
                {
                    if (DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        intot_qty = c;
                        break;
                    }
                }
                for (int n = 0; n < f.dt.Rows.Count; n++)
                {
                    // Each kit line adds a blank row and rebinds first, so the next line has a row
                    // to fill.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    // Kit columns 1 to 7 are copied to the same grid columns.
                    DGV_voucher.Rows[intot_qty].Cells[1].Value = f.dt.Rows[n][1].ToString();
                    DGV_voucher.Rows[intot_qty].Cells[2].Value = f.dt.Rows[n][2].ToString();
                    DGV_voucher.Rows[intot_qty].Cells[3].Value = f.dt.Rows[n][3].ToString();
                    DGV_voucher.Rows[intot_qty].Cells[4].Value = f.dt.Rows[n][4].ToString();
                    DGV_voucher.Rows[intot_qty].Cells[5].Value = f.dt.Rows[n][5].ToString();
                    DGV_voucher.Rows[intot_qty].Cells[6].Value = f.dt.Rows[n][6].ToString();
                    DGV_voucher.Rows[intot_qty].Cells[7].Value = f.dt.Rows[n][7].ToString();
                    // Price overrides apply only when both an account and a product code are
                    // present. The special project price wins over the other delivery price. The
                    // project-and-owner price is checked last, so it replaces either of them when
                    // it exists.
                    if (txtAccID.Text != string.Empty && DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString() != string.Empty)
                    {

                        if (prd.get_special_price_withPrj(txtAccID.Text, DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows.Count > 0)
                            DGV_voucher.Rows[intot_qty].Cells[7].Value = prd.get_special_price_withPrj(txtAccID.Text, DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows[0][0].ToString();
                        else
                        {
                            if (str.get_oter_price_in_dely(DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), btnPrj.Text, txtAccID.Text).Rows.Count > 0)
                                DGV_voucher.Rows[intot_qty].Cells[7].Value = str.get_oter_price_in_dely(DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), btnPrj.Text, txtAccID.Text).Rows[0][0].ToString();
                        }
                        if (prd.get_special_price_withPrjAndOwner(txtAccID.Text, DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows.Count > 0)
                            DGV_voucher.Rows[intot_qty].Cells[7].Value = prd.get_special_price_withPrjAndOwner(txtAccID.Text, DGV_voucher.Rows[intot_qty].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows[0][0].ToString();
                    }
                    intot_qty = intot_qty + 1;
                }

                call_balance();
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                DGV_voucher.Focus();
            }
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A stopCol of 0 turns the highlighting off.
            if (stopCol == 0) return;
            for (int c = 0; c < DGV_voucher.ColumnCount; c++)
            {
                DGV_voucher.Columns[c].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                // Columns after stopCol are shaded orange. Example: a stopCol of 5 colours column
                // 6 onward. If this fails, stopCol is reset to 0, which turns the highlighting off
                // for later bindings.
                for (int c = stopCol + 1; c < DGV_voucher.ColumnCount; c++)
                    DGV_voucher.Columns[c].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }

        private void btnPrj_TextChanged(object sender, EventArgs e)
        {
            // The project label loses its colour once the project is cleared.
            if (btnPrj.Text == "")
                lblPrj.BackColor = System.Drawing.SystemColors.ButtonFace;
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            // col_sum runs on a new Gen instance created just for this call.
            gen.col_sum(DGV_voucher);
        }

        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            // The default range spans the first to the last voucher number in dt column 0.
            Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لعروض الاسعار";
            Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (Voucher.frmPrintAll.get_printAll.select == 1)
            {
                // printGroup tells the printing code this is a batch run rather than a single
                // print.
                this.printGroup = true;
                PrintMode = "print";
                // The start voucher is found by DelyNo. Its column 18 holds the one-based
                // position, and if no row matches, nothing is printed.
                DataRow[] dr = dt.Select("DelyNo = '" + Voucher.frmPrintAll.get_printAll.txtFrom.Text + "'");
                if (dr.Length == 0) return;
                txtPosition.Text = dr[0][18].ToString();
                try
                {
                    // The position is clamped to the range 1 to dt.Rows.Count, and the navigation
                    // buttons are enabled to match. position is the zero-based copy used to load
                    // the header and details.
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true; btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false; btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no(); get_last_pruch_deteles();
                }
                catch { }
                callPrint();
                // After the first print, the loop steps forward and prints until the entry number
                // reaches txtTo. Because Next is disabled at the last voucher, the loop cannot run
                // past the end. Example: from 5 to 8 prints 5, 6, 7 and 8 when the numbers are
                // consecutive.
                while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(Voucher.frmPrintAll.get_printAll.txtTo.Text) && btnNext.Enabled)
                {
                    btnNext.PerformClick();
                    callPrint();
                }
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Single print: it clears the batch flag and prints only after a printer is confirmed.
            this.printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }

        public void callPrint()
        {
            // Row 0, column 0 of getFastReportRpt picks the path. False runs print() through a
            // worker, and true loads the account summary and calls PrintFastReport.
            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == false)
            {

                System.ComponentModel.BackgroundWorker bw = null;
                bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Print_DoWork);
                bw.RunWorkerAsync();
                // The loading form is hidden first because ShowDialog throws on a form that is
                // already visible. ShowDialog then blocks here until Print_DoWork closes it.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                
                    try
                    {
                        // summry must be filled before PrintFastReport runs. Any failure shows the
                        // error dialog.
                        summry = rec.Get_Acc_Summry(txtAccID.Text);
                        PrintFastReport();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                
            }
        }
        public void Print_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The work is marshalled back to the UI thread because print() touches controls. The
            // delegate runs once the UI thread pumps messages, which here happens inside the
            // loading dialog's modal loop. Close then ends that ShowDialog, after the print
            // succeeds or its error has been shown.
            this.Invoke((Action)(() =>
            {
              
                    try
                    {
                        print();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                
               
                frmLoading1.get_loading.Close();
            }));
        }

    }
}
