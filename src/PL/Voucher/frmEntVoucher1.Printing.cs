/*
 * Drives the journal entry voucher form's record navigation, grid helpers, attachments, bulk
 * deletion, VAT row insertion, attachment side pane and printing. Navigation turns a typed record
 * number into the zero-based position field, then reloads the entry through get_last_ent_no and
 * get_last_ent_deteles. Printing has two paths chosen by a stored setting. One is PrintFastReport.
 * The other copies every grid row, except the last, into a Print table through DataAccessLayer1,
 * then opens an Access report through Office interop to print copies or show a preview. The
 * handlers share form state such as dt, position, edit, printGroup, PrintMode, IsShow and the
 * saved tab geometry, so each call depends on what earlier handlers set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Greensoft.TlvLib;
using System.Reflection;
using ZedGraph;
using Aladdin.HASP;
using BarcodeLib;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Voucher;
using ALTENIX;

namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    {
        /// <summary>
        /// Shows the shared go-to-record dialog with the current position filled in, and returns if
        /// the dialog's select is 0. Otherwise it clamps the typed number to 1..dt.Rows.Count and
        /// sets the navigation buttons to match. Example: with 10 rows and an entry of 15, the text
        /// becomes "10", Next/Last are disabled, Back/First are enabled and position becomes 9.
        /// Text that isn't a number throws in Convert and the empty catch swallows it, so position
        /// is not changed.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor  = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor  = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // Values of 1 or less are forced to "1". The later checks read the text again, so
                // they see the clamped value.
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

                // Values past the end are clamped to the row count. With zero rows, a "1" becomes
                // "0", so position is then set to -1.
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

                // position is zero-based and must be set before the two reload calls, which read
                // it.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_ent_no();
                get_last_ent_deteles();
            }
            catch { }
        }

        /// <summary>
        /// The export dialog receives the live voucher grid and uses the form title as its heading.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = DGV_voucher;
            frm.titl = this.Text;
            frm.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import menu opens beside the button. Both offsets use the button's Width, so the
            // vertical offset follows the width and not the height.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }



        /// <summary>
        /// Cancels every user-started row deletion, so rows can leave the grid only through the
        /// form's own code.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Sets each cell's tooltip to its value's text. A null value throws inside the try, so
        /// that cell gets no tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell c = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks the control tree recursively. Descendants come first, then direct children, and
        /// only controls whose runtime type equals type exactly are kept. Derived types do not
        /// match.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                .Concat(controls)
                .Where(c => c.GetType() == type);
        }


        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, but only
        /// while edit == 1. Any exception stops the copy partway and is ignored.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = DGV_voucher.CurrentCell.RowIndex;
            int col = DGV_voucher.CurrentCell.ColumnIndex;

            try
            {
                if (edit == 1)
                    for (int i = row + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[col].Value = DGV_voucher.Rows[row].Cells[col].Value;
            }
            catch { }
        }

        /// <summary>
        /// Adding attachments is blocked while the post label shows the frozen status. The side
        /// pane reloads only when it is visible and the dialog reports that an attachment was
        /// appended.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
            frm.Doc = txtDoc.Text;
            frm.Voucher = "Ent";
            frm.VoucherID = txtLastIntID.Text;
            frm.ShowDialog();
            if (tabControl2.Visible && frm.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

        }

        /// <summary>
        /// Opens the attachment list for the current document number, with the number added to the
        /// dialog's caption.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.doc = txtDoc.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// Two gates run first. UserCmdMsg("1", 4) returning true aborts, and column 4 of the
        /// user's admin row being true means read-only, which shows an error. The group delete
        /// dialog then opens. When it reports select == 1, balances are recomputed and the form
        /// reloads through its Reload button.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {

            if (gen.UserCmdMsg("1", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // This local dt hides the form's dt field, so the navigation rows stay untouched. An
            // empty result means the book has no entries and nothing is offered for deletion.
            DataTable dt = new DataTable();
            dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0)
                return;

            frmDeleteGroup frmDeleteGroup = new frmDeleteGroup();
            frmDeleteGroup.lblFrom1.Text = txtStartNo.Text;
            // The last row's first column is shown as the entry count, and the start number is the
            // lower bound.
            frmDeleteGroup.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmDeleteGroup.txtBookNo.Text = txtBookNo.Text;
            frmDeleteGroup.lblVoucher.Text = "حذف جماعي لسندات القيد";
            frmDeleteGroup.voucher = "ent";
            frmDeleteGroup.chkAll.Text = "حذف كامل الدفتر";
            frmDeleteGroup.ShowDialog();
            if (frmDeleteGroup.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }

        /// <summary>
        /// Adds a VAT line after the current row. The amount is the sum of the selected cells in
        /// the current debit (1) or credit (2) column multiplied by txtTax/100. It is formatted
        /// with the number of decimals given by the owner setting at column 18. Example: selected
        /// 1000 and 500 with a rate of 15 gives 225, and with "00" as the setting the format is
        /// "{0:#,0.00}", which produces "225.00".
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            // Rows with both debit and credit empty carry no amount to tax.
            if (DGV_voucher.CurrentRow.Cells[1].Value.ToString() == String.Empty && DGV_voucher.CurrentRow.Cells[2].Value.ToString() == String.Empty) return;

            bool tax_empty = true;
            // The current row must not be the grid's last row, because the tax line goes at row+1.
            if (DGV_voucher.CurrentCell.RowIndex == DGV_voucher.Rows.Count - 1) return;
            // Both the VAT rate and the tax account must be filled in the voucher options before a
            // line can be built.
            if (txtTax.Text == String.Empty || txtTaxID.Text == String.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات سند القيد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (edit == 1)
            {
                // EndEdit commits a value still being typed, so FormattedValue below includes it.
                DGV_voucher.EndEdit();
                int row = DGV_voucher.CurrentCell.RowIndex + 1;
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                decimal selectedSum = new decimal(0);
                // Only selected, non-empty cells in the current column count, and the last grid
                // row is skipped. If the current column is neither 1 nor 2, the sum stays 0 and
                // the method returns.
                if (col == 1)
                {
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        if (DGV_voucher.Rows[i].Cells[col].FormattedValue.ToString() != String.Empty)
                            if (DGV_voucher.Rows[i].Cells[col].Selected)
                                selectedSum += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[col].FormattedValue.ToString());
                    }
                }

                if (col == 2)
                {
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        if (DGV_voucher.Rows[i].Cells[col].FormattedValue.ToString() != String.Empty)
                            if (DGV_voucher.Rows[i].Cells[col].Selected)
                                selectedSum += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[col].FormattedValue.ToString());
                    }
                }

                if (selectedSum == 0) return;

                // Checks whether the row below already holds data in any column from 1 on. If it
                // does, the rows must be shifted down to free it.
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    if (DGV_voucher.Rows[row].Cells[i].FormattedValue.ToString() != String.Empty)
                        tax_empty = false;
                }

                if (tax_empty == false)
                {

                    // Appending to dt1 adds one row at the bottom. The loop then copies each row
                    // one step down, starting from the bottom so no row is overwritten before it
                    // is copied. Values are copied as formatted strings.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    for (int i = DGV_voucher.RowCount - 1; i > row; i--)
                    {
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                        }
                    }

                    // Columns from 1 on are blanked to make the freed row the tax line. Column 0
                    // keeps the copied value until row_num runs.
                    for (int j = 1; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[row].Cells[j].Value = "";
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, row];

                    // Fills the tax line: account id and name in 3 and 4, item type in 21, origin
                    // in 22 and tax type in 20. Each value comes from the first row of its lookup.
                    DGV_voucher.Rows[row].Cells[3].Value = txtTaxID.Text;
                    DGV_voucher.Rows[row].Cells[4].Value = txtTaxName.Text;
                    DGV_voucher.Rows[row].Cells[21].Value = ItemType[0].ToString();
                    DGV_voucher.Rows[row].Cells[22].Value = tax.get_item_Origin().Rows[0][1].ToString();
                    DGV_voucher.Rows[row].Cells[20].Value = taxList.get_tax_type().Rows[0][0].ToString();
                    if (col == 1)
                    {
                        DGV_voucher.Rows[row].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", selectedSum * (Convert.ToDecimal(txtTax.Text) / 100)));

                        // Column 9 is copied from the row being taxed, so the new line shares its
                        // value.
                        DGV_voucher.Rows[row].Cells[9].Value = DGV_voucher.Rows[row - 1].Cells[9].FormattedValue.ToString();
                    }

                    if (col == 2)
                    {

                        DGV_voucher.Rows[row].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", selectedSum * (Convert.ToDecimal(txtTax.Text) / 100)));

                        DGV_voucher.Rows[row].Cells[9].Value = DGV_voucher.Rows[row - 1].Cells[9].FormattedValue.ToString();
                    }

                    row_num(DGV_voucher);
                    DGV_voucher.Focus();
                    return;
                }
                else
                {

                    // The row below is empty here. If the current row is not the second-to-last,
                    // the empty row below is filled in place without shifting.
                    if (DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 2)
                    {
                        DGV_voucher.CurrentCell = DGV_voucher[1, row];

                        DGV_voucher.Rows[row].Cells[3].Value = txtTaxID.Text;
                        DGV_voucher.Rows[row].Cells[4].Value = txtTaxName.Text;
                        DGV_voucher.Rows[row].Cells[21].Value = ItemType[0].ToString();
                        DGV_voucher.Rows[row].Cells[22].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        DGV_voucher.Rows[row].Cells[20].Value = taxList.get_tax_type().Rows[0][0].ToString();

                        if (col == 1)
                        {
                            DGV_voucher.Rows[row].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", selectedSum * (Convert.ToDecimal(txtTax.Text) / 100)));
                            DGV_voucher.Rows[row].Cells[9].Value = DGV_voucher.Rows[row - 1].Cells[9].FormattedValue.ToString();
                        }

                        if (col == 2)
                        {
                            DGV_voucher.Rows[row].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", selectedSum * (Convert.ToDecimal(txtTax.Text) / 100)));
                            DGV_voucher.Rows[row].Cells[9].Value = DGV_voucher.Rows[row - 1].Cells[9].FormattedValue.ToString();
                        }

                        row_num(DGV_voucher);
                        DGV_voucher.Focus();
                        return;
                    }
                    else if (DGV_voucher.CurrentCell.RowIndex == DGV_voucher.Rows.Count - 2)
                    {
                        btnAddNewRow.PerformClick();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[3].Value = txtTaxID.Text;
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[4].Value = txtTaxName.Text;
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[21].Value = ItemType[0].ToString();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[22].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[20].Value = taxList.get_tax_type().Rows[0][0].ToString();

                        if (col == 1)
                        {
                            DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", selectedSum * (Convert.ToDecimal(txtTax.Text) / 100)));
                            DGV_voucher.Rows[row].Cells[9].Value = DGV_voucher.Rows[row - 1].Cells[9].FormattedValue.ToString();
                        }

                        if (col == 2)
                        {
                            DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", selectedSum * (Convert.ToDecimal(txtTax.Text) / 100)));
                            DGV_voucher.Rows[row].Cells[9].Value = DGV_voucher.Rows[row - 1].Cells[9].FormattedValue.ToString();
                        }
                    }

                    row_num(DGV_voucher);
                    DGV_voucher.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the shared account search in mode 1. A non-empty tax account id is stored in the
        /// AccID setting beforehand. A chosen account fills the id and name, then set_optons runs.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != String.Empty)
                Properties.Settings.Default.AccID = txtTaxID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                set_optons();
            }
        }

        private void txtTax_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTax);
        }


        /// <summary>
        /// Clears the box if its text does not parse as a decimal in the current culture. Empty
        /// text also fails to parse and stays empty.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal Tvalue;
            bool isNumeric = decimal.TryParse(txt.Text, out Tvalue);
            if (!isNumeric)
                txt.Clear();
        }

        /// <summary>
        /// Toggles the attachment pane. On show it saves tabControl1's position and size, shrinks
        /// it to 60% width and moves it right by the removed 40%, then gives tabControl2 that 40%.
        /// Example: width 1000 at X=10 becomes width 600 at X=410, and the pane is 400 wide. On
        /// hide it restores the saved values, which exist only after a show; the IsShow flag keeps
        /// the two branches in step.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                // A form must have TopLevel set to false before it can be added to another
                // control's Controls; WinForms throws otherwise. It then fills tabControl2 as an
                // embedded child.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;

                tabControl2.Controls.Add(DocNovigatAttach);

                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();

                auto_size_col(DGV_voucher, 0);

                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;

                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                // The document number is set again before get_attachNovigate so the pane lists
                // this voucher's attachments.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // The hide branch does not remove DocNovigatAttach from tabControl2. Hiding the
                // tab control also hides it.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Properties.Resources.image_link;
            }
        }

        /// <summary>
        /// Replaces the empty-date placeholder or empty text with the current date and time, so
        /// later code never reads a blank date.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == String.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// DoEvents lets pending paint and layout messages run before column sizing. The isLoading
        /// flag limits auto-sizing here to the first show. After load(), InsertEnt puts the form
        /// straight into edit mode.
        /// </summary>
        private void frmEntVoucher1_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading)
                auto_size_col(DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            load();
            if (InsertEnt)
            {
                btnEdit.PerformClick();
            }

            // Moving tabPage3 to a TabControl that is never added to the form hides the page when
            // permission column 5 is false.
            TabControl t = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("1").Rows[0][5].ToString()))
            {
                tabPage3.Parent = t;
                tabControl1.Refresh();
            }

        }

        /// <summary>
        /// An id with no matching account is cleared along with its name. An empty id also clears
        /// the name and the rate. set_optons runs in every case.
        /// </summary>
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear();
                txtTaxName.Clear();
            }

            if (txtTaxID.Text == String.Empty)
            {
                txtTaxName.Clear();
                txtTax.Clear();
            }
            set_optons();
        }

        /// <summary>
        /// F12 opens the same account search as btnSearch. This path does not seed the AccID
        /// setting or call set_optons, and it ignores exceptions from reading the selected row.
        /// </summary>
        private void txtTaxID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F12)
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                try
                {
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Frozen vouchers cannot be printed. printGroup is false and PrintMode is "print", so
        /// print() sends the output to the printer using the copy count from the printer dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }

        /// <summary>
        /// When admin option column 2 is false, vouchers that are not posted cannot be printed.
        /// Column 0 of getFastReportRpt then chooses the FastReport path (true) or the Access path
        /// (false).
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) &&
                lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))//access report
            {
                // The worker's DoWork marshals print() back to the UI thread. Meanwhile the
                // loading form is shown modally and blocks here until Print_DoWork closes it.
                // Visible is set to false first because ShowDialog throws on a form that is
                // already visible.
                System.ComponentModel.BackgroundWorker backgroundWorker1 = null;
                backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(Print_DoWork);
                backgroundWorker1.RunWorkerAsync();
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else//fast report
            {
                try
                {
                    // Any exception from PrintFastReport shows the report-file error message
                    // instead.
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

        /// <summary>
        /// Runs on the worker thread, but Invoke runs the body on the UI thread, because print()
        /// updates controls and drives interop. The loading form closes whether print() succeeds or
        /// fails, which ends the modal wait in callPrint.
        /// </summary>
        public void Print_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke(
                  (MethodInvoker)
                  (
                        () =>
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
                        }
                   ));
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. Null becomes an
        /// empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the report data and opens the Access report. It resolves the journal voucher
        /// number, the report name and the barcode image, refills the Print table from the grid,
        /// then prints or previews.
        /// </summary>
        private void print()
        {
            // currJV is the first column of the first row, or "" when there are no rows. The query
            // runs a second time to read the value.
            string currJV = ""; if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) currJV = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string rpt = "";
            // The progress maximum is the row count minus one, which matches the insert loop below
            // that skips the last grid row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            Microsoft.Office.Interop.Access.Application accApp = new Microsoft.Office.Interop.Access.Application();

            Gen reportGen = new Gen();

            // With no report chosen, the name comes from row 24, column 1 of the report list.
            // Otherwise the report picked through btnSelectReport is used.
            if (btnSelectReport.Text == string.Empty)
                rpt = reportGen.get_report().Rows[24][1].ToString();
            else
                rpt = btnSelectReport.Text;

            string barCodePath = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            try
            {
                string voucherBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // A barcode image is written only for a 12-character code, as CODE39 with its text
                // printed underneath. Errors are ignored. The path is passed to the report whether
                // or not an image was written.
                if (voucherBarcode.Length == 12)
                {
                    if (File.Exists("BarCode.png"))
                        File.Delete("BarCode.png");

                    Barcode barcode = new Barcode();
                    barcode.EncodedType = BarcodeLib.TYPE.CODE39;
                    barcode.Height = 50;
                    barcode.BackColor = Color.White;
                    barcode.ForeColor = Color.Black;
                    barcode.IncludeLabel = true;
                    barcode.LabelFont = new System.Drawing.Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    barcode.AlternateLabel = voucherBarcode;
                    barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    System.Drawing.Image img = barcode.Encode(BarcodeLib.TYPE.CODE39, voucherBarcode);
                    img.Save(@AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");

                }
            }
            catch { }

            ALTENIX.DAL.DataAccessLayer1 Dal1 = new ALTENIX.DAL.DataAccessLayer1();
            reportGen.add_owner_to_rep();
            // If the data connection cannot open, Access quits without saving and nothing prints.
            try
            {
                Dal1.open();
            }
            catch
            {
                accApp.CloseCurrentDatabase();
                accApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                accApp = null;
                return;
            }

            // Print is emptied first, so the report shows only this voucher. Each row sends cells
            // 0–23 to F1–F24 and header fields to F25–F30. Cell 25 goes to F31, the barcode path
            // to PIc2, cells 26–29 to F32–F35 and the journal number to f80.
            Dal1.ExecuteCommand("DELETE FROM Print"); int i;
            for (i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                Dal1.ExecuteCommand
                      (
                      "INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,PIc2,F32,F33,F34,F35,f80)" +
                       "VALUES(" +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[16].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[17].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[20].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[21].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[22].Value.ToString()) + "'," +
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[23].Value.ToString()) + "'," +
                      "'" + sqlText(txtEntNo.Text) + "'," +//txtEntNo
                      "'" + sqlText(dtpDate.Text) + "'," + //dtpDate
                      "'" + sqlText(txtDebitTotal.Text) + "'," + //txtDebitTotal
                      "'" + sqlText(txtCreditTotal.Text) + "'," + //txtCreditTotal
                      "'" + sqlText(txtBook.Text) + "'," + //txtBook
                      "'" + sqlText(txtRemarks.Text) + "'," + //txtRemarks
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[25].Value.ToString()) + "'," +
                      "'" + sqlText(@barCodePath) + "'," + //barcode
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[26].Value.ToString()) + "'," + //26
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[27].Value.ToString()) + "'," + //27
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[28].Value.ToString()) + "'," + //28
                      "'" + sqlText(DGV_voucher.Rows[i].Cells[29].Value.ToString()) + "'," + //29
                      "'" + sqlText(currJV) + "')" //f80
                      );
                // After each insert, the progress bar advances and the counter shows how many rows
                // are done.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();

            }
            Dal1.close();

            // In print mode the report opens in a hidden Access instance. PrintOut repeats for the
            // copy count, which comes from frmPrintAll when printGroup is set and from the printer
            // dialog otherwise. Print errors are ignored, and Access then closes and quits.
            if (PrintMode == "print")
            {
                accApp.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                accApp.DoCmd.OpenReport(rpt, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                accApp.Visible = false;
                try
                {
                    if (printGroup == false)
                    {
                        for (i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        {
                            accApp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }

                    if (printGroup == true)
                    {
                        for (i = 0; i < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); i++)
                        {
                            accApp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }
                }
                catch { }
                accApp.CloseCurrentDatabase();
                accApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                accApp = null;
            }
            else
            {
                // Any other mode shows the report preview in a visible, maximized Access window.
                // Access is left running for the user.
                accApp.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                accApp.Visible = true;
                accApp.DoCmd.OpenReport(rpt, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);

                accApp.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Opens the account summary for the current row's account in column 3, only when the
        /// summary query returns rows.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary frmAccSummary = new ALTENIX.PL.AccSummary();
            if (DGV_voucher.Rows.Count == 0) return;
            if (rec.Get_Acc_Summry(DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count > 0)
            {
                frmAccSummary.AccID = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();
                frmAccSummary.ShowDialog();
            }
        }

        /// <summary>
        /// Resizes the columns whenever the grid's current row changes.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmEntVoucher1_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// When a report is chosen, its name goes into the button's text, which print() later reads
        /// as the report name. set_optons runs after. Errors from reading the selection are
        /// ignored.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }



    }
}
