/*
 * Implements the cash-voucher form's row tools, account lookups, attachments, deletion and
 * printing, all working on the grid dataGridView1 and its bound table dt1. The edit flag gates
 * grid changes, and position and dt track the voucher's place among the book's vouchers for
 * navigation and deletion. Tax lines are built from the selected amounts in one amount column,
 * times the percentage in txtTax. Callers set PrintMode before calling callPrint, which either
 * runs print_cash through a background worker that fills the Print table and opens an Access
 * report, or calls PrintFastReport. IsShow and the saved tab geometry fields tie the two branches
 * of btnSwtch_Click together.
 */
using Greensoft.TlvLib;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    public partial class chash : System.Windows.Forms.Form
    {

        /// <summary>
        /// Copies the current cell's value down to every later row except the grid's last one. It
        /// does nothing outside edit mode or in column 0, and columns 3 and 4 are always copied
        /// together as a pair.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = dataGridView1.CurrentCell.RowIndex; int col = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 0 || col == 0)
                    return;
                // Example: with the current cell in row 2 and RowCount 6, rows 3 and 4 receive the
                // value and row 5 is left untouched.
                for (int i = row + 1; i < dataGridView1.RowCount - 1; i++)
                    dataGridView1.Rows[i].Cells[col].Value = dataGridView1.Rows[row].Cells[col].Value;


                /// استنساخ عملات الطرفين الى الاسفل
                if (col == 3)
                {
                    // The column itself was already copied by the loop above, so this pass adds
                    // the neighbouring column 4. Both cells of each row then come from the same
                    // source row.
                    for (int i = row + 1; i < dataGridView1.RowCount - 1; i++)
                    {
                        dataGridView1.Rows[i].Cells[col].Value = dataGridView1.Rows[row].Cells[col].Value;
                        dataGridView1.Rows[i].Cells[col + 1].Value = dataGridView1.Rows[row].Cells[col + 1].Value;
                    }
                }
                /// استنساخ عملات الحسابين الى الاسفل
                if (col == 4)
                {
                    // Mirror of the column 3 case: copying column 4 also brings column 3 along.
                    for (int i = row + 1; i < dataGridView1.RowCount - 1; i++)
                    {
                        dataGridView1.Rows[i].Cells[col].Value = dataGridView1.Rows[row].Cells[col].Value;
                        dataGridView1.Rows[i].Cells[col - 1].Value = dataGridView1.Rows[row].Cells[col - 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// When leaving the account box, an ID that rec.Search_acc_name cannot find clears both the
        /// ID and the name. A text box never keeps an unknown account.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear(); txtAccName.Clear();
            }
        }

        /// <summary>
        /// F12 opens the shared account search dialog, but only in edit mode (edit == 1). A
        /// confirmed pick (select == 1) copies cells 0 and 1 of the dialog's current row into ID
        /// and name. Any exception, such as having no current row, is swallowed.
        /// </summary>
        private void txtAccID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F12 && edit == 1)
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                frmAccNameSearch.get_AccNameSearch.ShowDialog(); try
                {
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    { txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString(); txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString(); }
                }
                catch { }
            }
        }





        private void btnExportToExel_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            // The export form receives the live grid and the window title. It is shown modally, so
            // the wait cursor set above stays in place until the form opens.
            frmExportToExel frmSTER = new frmExportToExel();
            frmSTER.dgv = this.dataGridView1; frmSTER.titl = this.Text;
            frmSTER.ShowDialog();

        }
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Both offsets use the button's width, so the import menu opens to the side of and
            // below the button's top-left corner.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {

            // The attachment form is told the document number, the voucher kind "cash" and the
            // voucher ID taken from txtLastCachID.
            frmAddAttachToVoucher frmAdd = new frmAddAttachToVoucher();
            frmAdd.Doc = txtDoc.Text;
            frmAdd.Voucher = "cash";
            frmAdd.VoucherID = txtLastCachID.Text;
            frmAdd.ShowDialog();

            // The embedded attachment navigator is reloaded only while the side panel is shown and
            // the dialog reports that an attachment was added.
            if (tabControl2.Visible && frmAdd.AttAppend == true)
            {
                DocNovigatAttach.isCash = true;
                DocNovigatAttach.Doc = txtLastCachID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {

            // Lists the attachments of the current voucher. The ID comes from txtLastCachID, while
            // the label shows the document number from txtDoc.
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.IsCash = true;
            frm.doc = txtLastCachID.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.ShowDialog();
        }

        private void txtNo_Leave(object sender, EventArgs e)
        {
            this.chk_numiric(txtNo);
        }
        /// <summary>
        /// Replaces any text that is not a valid Int32 with "1". For example, "abc", "3.5" or an
        /// empty box all become "1", and "42" is kept.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            int result; bool resultA = Int32.TryParse(txt.Text, out result);
            if (resultA == false) txt.Text = "1";
        }

        /// <summary>
        /// Deletes the current voucher after a chain of guards, each showing its own message. The
        /// guards are the command permission, read-only users (admin column 4), a reservation by
        /// another device, and audited vouchers for users without admin column 6. The last guard
        /// allows only the final voucher of the book.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // ضمان الحماية 
            if (this.gen.UserCmdMsg("2", 4))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" +
    "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // ChkDocRes is queried a second time to read the reserving device's name from row 0,
            // column 0.
            if (gen.ChkDocRes(txtLastCachID.Text, "Cash").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastCachID.Text, "Cash").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()))
            {
                if (chkChecked.Checked)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }

            //........تحديد الرقم الأخير مقابل دفتر القيود
            dt = acc.get_last_cash_no(txtBookNo.Text);
            // dt holds the book's vouchers in order, so only position == Count - 1 may be deleted.
            // Example: with 5 vouchers, only position 4 passes.
            if (position != dt.Rows.Count - 1)
            {
                frmOK.get_Ok.lblText.Text = "تعذر حذف القيد لأنه يوجد قيود تليه بالتسلسل";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); return;
            }
            // A posted voucher only shows this message; execution then continues to the
            // confirmation dialog below.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف القيد الحالي";
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // On confirmation, the value in column 6 of each line in dt1 is passed to
            // insertDeletedDoc. This happens before delete_cash_ID, while dt1 still holds the
            // voucher's lines.
            if (frmTowBtn.get_TowBtn.select == 1)
            { for (int i = 0; i < dt1.Rows.Count; i++) gen.insertDeletedDoc(dt1.Rows[i][6].ToString()); }
            else { return; }

            acc.delete_cash_ID(txtLastCachID.Text);
            // position is zero-based and txtPosition shows it one-based. Example: deleting at
            // position 4 leaves position 3 and the text "4".
            position--;
            txtPosition.Text = (position + 1).ToString();

            gen.update_all_balance();//تحديث حسابات أرصدة كافة الحسابات

            // dt is reloaded so the navigation checks below use the book's new voucher count.
            dt = acc.get_last_cash_no(txtBookNo.Text);
            // A non-empty recycle result sets the bin_blue_icon image; an empty result sets
            // bin_blue_full_icon.
            if (gen.recycle().Rows.Count > 0)
                frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
            else { frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon; }

            // A displayed position of zero or less means no voucher remains. The display is reset
            // to "1", and editing, deleting, printing and export are disabled.
            if (Convert.ToInt32(txtPosition.Text) <= 0)
            { txtPosition.Text = "1"; btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false; btnExportToExel.Enabled = false; }
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            // When txtPosition equals Count - 1, this test and the next both match. The second one
            // runs later, so Next and Last end up enabled. Example: Count 5 and text "4" disables
            // both buttons and then enables them again.
            if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            // At the first voucher, Back and First are disabled. The earlier block enables them
            // only when position > 0.
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }

            // Reloads the header and the lines of the voucher now at position. Any failure here is
            // ignored.
            try { get_last_cach_no(); get_last_cash_deteles(); } catch { }
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {//منع الحذف باستخدام زر دليت
            e.Cancel = true;
        }

        /// <summary>
        /// Shows each cell's formatted value as its tooltip. Header cells (index -1) and null
        /// values throw inside the try and are ignored.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Toggles the attachment side panel. On show, the current bounds of tabControl1 are saved
        /// into tabxL, tabyL, tabH and tabW. Hiding restores those saved values, so it relies on a
        /// show having happened first (IsShow starts the cycle).
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {

                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // Example: with a width of 1000, tabControl1 becomes 600 wide and tabControl2
                // becomes 400 wide.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                // Subtracting the negated 40% shifts the left edge right by that amount. With a
                // width of 1000, x moves from tabxL to tabxL + 400.
                tabControl1.Location = new Point(tabxL - Convert.ToInt32((-(tabW * 0.4))), tabyL);

                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);

                tabControl2.Visible = true;
                IsShow = true;

                // A Form can only be added to another control's Controls collection when TopLevel
                // is false; WinForms throws otherwise. This line therefore has to come before the
                // Controls.Add call.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);

                DocNovigatAttach.isCash = true;
                DocNovigatAttach.Doc = txtLastCachID.Text;
                DocNovigatAttach.Show();
                auto_size_col(dataGridView1, 0);

                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                // Doc is assigned again just before get_attachNovigate, which loads the
                // attachments for the voucher ID.
                DocNovigatAttach.Doc = txtLastCachID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
            }
        }

        /// <summary>
        /// DoEvents lets the form paint before the slower work below runs. isLoading makes the
        /// column auto-size run only on the first show.
        /// </summary>
        private void chash_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading)
                auto_size_col(dataGridView1, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            load();

            TabControl tabC = new TabControl();
            // Without permission column 5, tabPage3 is re-parented to a throwaway TabControl. This
            // removes the page from tabControl1 without disposing it.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("2").Rows[0][5].ToString()))
            { tabPage3.Parent = tabC; tabControl1.Refresh(); }

            //  لتعطيل امكانية الذهاب الى السندات المحذوفة من قبل الاعضاء
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][8].ToString()))
            { btnSearch1.Enabled = false; txtCashID.Enabled = false; }


        }

        private void btnTax_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            // Pre-seeds Settings.Default.AccID with the current tax account before the search
            // dialog opens.
            if (txtTaxID.Text != string.Empty)
                Settings.Default.AccID = txtTaxID.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                // A confirmed pick fills the tax account and then calls set_option with the new
                // values.
                txtTaxID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_option();
            }
        }

        /// <summary>
        /// Inserts a VAT line directly below the current row in edit mode. The amount is the sum of
        /// the selected cells in the current amount column (1 or 2) times txtTax / 100. It needs a
        /// non-empty amount in the current row, a current row other than the grid's last, and both
        /// the tax rate and the tax account.
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow.Cells[1].Value.ToString() == string.Empty && dataGridView1.CurrentRow.Cells[2].Value.ToString() == string.Empty)
            { return; }

            bool IsEmpty = true;
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1)
                return;
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات يومية الصندوق";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (edit == 1)
            {
                dataGridView1.EndEdit();
                // The tax line always targets the row just below the current cell.
                int row = dataGridView1.CurrentCell.RowIndex + 1;
                int column = dataGridView1.CurrentCell.ColumnIndex;
                decimal Extract = 0;
                // Only selected, non-empty cells of this column are summed; the grid's last row is
                // skipped. FormattedValue is parsed, so the thousands separators added by the
                // amount format must be parseable by Convert.ToDecimal.
                if (column == 1)
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[column].FormattedValue.ToString() != string.Empty)
                        {
                            if (dataGridView1.Rows[i].Cells[column].Selected == true)
                                Extract = Extract + Convert.ToDecimal(dataGridView1.Rows[i].Cells[column].FormattedValue.ToString());
                        }
                    }
                if (column == 2)
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[column].FormattedValue.ToString() != string.Empty)
                        {
                            if (dataGridView1.Rows[i].Cells[column].Selected == true)
                                Extract = Extract + Convert.ToDecimal(dataGridView1.Rows[i].Cells[column].FormattedValue.ToString());
                        }
                    }

                // Also reached when the current column is neither 1 nor 2, because Extract then
                // stays 0 and no line is added.
                if (Extract == 0)
                    return;

                // The target row counts as occupied if any cell from column 1 onward has formatted
                // text.
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    if (dataGridView1.Rows[row].Cells[i].FormattedValue.ToString() != string.Empty)
                        IsEmpty = false;

                if (IsEmpty == false)
                {
                    // An occupied target needs a free slot. A row is appended to dt1 and the grid
                    // is rebound so the extra row appears before the shift below.
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    // Rows are shifted from the bottom up, each taking the formatted text of the
                    // row above it. Working upward means no row is overwritten before it has been
                    // copied.
                    for (int i = dataGridView1.RowCount - 1; i > row; i--)
                    {
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString(); ;
                        }
                    }



                    // After the shift, the target row still holds the old contents, so they are
                    // blanked here. Column 0 is left as it is.
                    for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Rows[row].Cells[i].Value = "";
                    }

                    /// تغيير حالة المؤشر الي السطر الاضافي   
                    dataGridView1.CurrentCell = dataGridView1[1, row];

                    /// اضافة المعلومات 
                    dataGridView1.Rows[row].Cells[3].Value = txtTaxID.Text;
                    dataGridView1.Rows[row].Cells[4].Value = txtTaxName.Text;
                    // Column 11 takes ItemType[0], column 12 takes the first origin row's second
                    // field, and column 10 takes the first tax type row's first field. This is the
                    // same set of fields as the other two branches.
                    dataGridView1.Rows[row].Cells[11].Value = ItemType[0].ToString();
                    dataGridView1.Rows[row].Cells[12].Value = tax.get_item_Origin().Rows[0][1].ToString();
                    dataGridView1.Rows[row].Cells[10].Value = taxList.get_tax_type().Rows[0][0].ToString();

                    /// تحديد قيمة الحركة
                    if (column == 1)
                    {
                        // Example: selected cells of 200 and 300 with txtTax "15" give 500 × 0.15
                        // = 75. If Point_DT row 0, column 18 holds "00", the pattern is
                        // "{0:#,0.00}" and the text is "75.00".
                        dataGridView1.Rows[row].Cells[1].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Extract * (Convert.ToDecimal(txtTax.Text) / 100))));
                        // The new line inherits column 9 from the row above it, which is the row
                        // the amount came from.
                        dataGridView1.Rows[row].Cells[9].Value = dataGridView1.Rows[row - 1].Cells[9].FormattedValue.ToString();
                    }
                    if (column == 2)
                    {
                        dataGridView1.Rows[row].Cells[2].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Extract * (Convert.ToDecimal(txtTax.Text) / 100))));
                        dataGridView1.Rows[row].Cells[9].Value = dataGridView1.Rows[row - 1].Cells[9].FormattedValue.ToString();
                    }
                    this.row_num(dataGridView1);
                    dataGridView1.Focus();

                }
                else
                {
                    // The target row is empty, so the tax line is written into it directly,
                    // without any shifting.
                    if (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 2)
                    {
                        /// تغيير حالة المؤشر الي السطر الاضافي                 
                        dataGridView1.CurrentCell = dataGridView1[1, row];

                        dataGridView1.Rows[row].Cells[3].Value = txtTaxID.Text;
                        dataGridView1.Rows[row].Cells[4].Value = txtTaxName.Text;
                        dataGridView1.Rows[row].Cells[11].Value = ItemType[0].ToString();
                        dataGridView1.Rows[row].Cells[12].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        dataGridView1.Rows[row].Cells[10].Value = taxList.get_tax_type().Rows[0][0].ToString();


                        /// تحديد قيمة الحركة
                        if (column == 1)
                        {
                            dataGridView1.Rows[row].Cells[1].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Extract * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[row].Cells[9].Value = dataGridView1.Rows[row - 1].Cells[9].FormattedValue.ToString();
                        }
                        if (column == 2)
                        {
                            dataGridView1.Rows[row].Cells[2].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Extract * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[row].Cells[9].Value = dataGridView1.Rows[row - 1].Cells[9].FormattedValue.ToString();
                        }
                        this.row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                    else
                    {
                        // When the current row is the last data row, btnAddNewRow appends a row
                        // first. The tax fields then go into the row that is second from the end
                        // after that click.
                        if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 2)
                        {
                            btnAddNewRow.PerformClick();
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[3].Value = txtTaxID.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[4].Value = txtTaxName.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[11].Value = ItemType[0].ToString();
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[12].Value = tax.get_item_Origin().Rows[0][1].ToString();
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[10].Value = taxList.get_tax_type().Rows[0][0].ToString();

                            /// تحديد قيمة الحركة
                            if (column == 1)
                            {
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Extract * (Convert.ToDecimal(txtTax.Text) / 100))));
                                dataGridView1.Rows[row].Cells[9].Value = dataGridView1.Rows[row - 1].Cells[9].FormattedValue.ToString();
                            }
                            if (column == 2)
                            {
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (Extract * (Convert.ToDecimal(txtTax.Text) / 100))));
                                dataGridView1.Rows[row].Cells[9].Value = dataGridView1.Rows[row - 1].Cells[9].FormattedValue.ToString();
                            }
                        }
                        this.row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                }

            }
        }

        /// <summary>
        /// A rate that does not parse as a decimal is cleared before set_option runs, so only
        /// numeric rates remain in txtTax.
        /// </summary>
        private void txtTax_Leave(object sender, EventArgs e)
        {
            decimal result; bool resultA = decimal.TryParse(txtTax.Text, out result);
            if (resultA == false) txtTax.Clear();
            set_option();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // PrintMode must be set before callPrint, because print_cash chooses between printing
            // and preview from it.
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }
        /// <summary>
        /// Runs on the worker thread but immediately marshals everything onto the UI thread with
        /// Invoke, so print_cash can touch controls. The loading form is closed in every case,
        /// which ends the modal wait in callPrint.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // Only the first tab triggers print_cash; on any other tab nothing is printed.
                    if (tabControl1.SelectedIndex == 0)
                        print_cash();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                frmLoading1.get_loading.Close();
            }));
        }


        public void callPrint()
        {
            ////التحقق من امكانية الطباعة اور الطباعة المعاينة 
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            //اذا طباعة عادية

            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker bw = null;
                bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(Print_DoWork);
                // The worker is started before ShowDialog, which blocks until Print_DoWork closes
                // the loading form.
                bw.RunWorkerAsync();
                // ShowDialog throws on a form that is already visible, so the form is hidden
                // first.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }

        }

        /// <summary>
        /// Returns an empty string for null and doubles each single quote so the value can sit
        /// inside a quoted SQL literal. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string sql_text(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the voucher's print rows into the Print table and opens the Access report over
        /// them. Row 0 of the print data is not inserted itself: its first two fields are copied
        /// into F11 and F12 of every inserted line. Lines start at index 1, which is why the
        /// progress maximum is Count - 1.
        /// </summary>
        private void print_cash()
        {

            DataTable dt = new DataTable();
            dt = acc.get_cash_print(txtDoc.Text, txtBookNo.Text);

            //  لادخال بيانات الطباعة الي الجدول تمهيدا للطباعة 
            frmLoading1.get_loading.progressBar1.Maximum = (dt.Rows.Count - 1);
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dt.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            // Access is started before the database connection is opened, so the failure path
            // below has to quit it again.
            Microsoft.Office.Interop.Access.Application aApp = new Microsoft.Office.Interop.Access.Application();
            Gen gen = new Gen();
            // The report name is read from row 1, column 1 of the report list.
            string Rpt = gen.get_report().Rows[1][1].ToString();

            DataAccessLayer1 dataaccesslayer1 = new DataAccessLayer1();
            List<CurrencyInfo> CurrencyItems = new List<CurrencyInfo>();
            CurrencyItems.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            gen.add_owner_to_rep();

            try
            {
                dataaccesslayer1.open();
            }
            catch { aApp.CloseCurrentDatabase(); aApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone); aApp = null; return; }

            // The Print table is emptied first, so the report shows only this voucher.
            dataaccesslayer1.ExecuteCommand("DELETE FROM Print");

            for (int i = 1; i < dt.Rows.Count; i++)
            {
                // F10 and F13 take the document number and book name from the form. F14 takes
                // field 10 of the line, and F1 to F9 take fields 0 to 8.
                dataaccesslayer1.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14)" +
                "VALUES('" + sql_text(dt.Rows[i][0].ToString()) + "','" + sql_text(dt.Rows[i][1].ToString()) + "','" + sql_text(dt.Rows[i][2].ToString())
                + "','" + sql_text(dt.Rows[i][3].ToString()) + "','" + sql_text(dt.Rows[i][4].ToString()) + "','" + sql_text(dt.Rows[i][5].ToString()) + "','"
                + sql_text(dt.Rows[i][6].ToString()) + "','" + sql_text(dt.Rows[i][7].ToString()) + "','" + sql_text(dt.Rows[i][8].ToString()) + "','" + sql_text(txtDoc.Text)
                + "','" + sql_text(dt.Rows[0][0].ToString()) + "','" + sql_text(dt.Rows[0][1].ToString()) + "','" + sql_text(txtBook.Text) + "','" + sql_text(dt.Rows[i][10].ToString()) + "')");
                frmLoading1.get_loading.progressBar1.Value = i;
                frmLoading1.get_loading.lblCounter.Text = i.ToString();
                frmLoading1.get_loading.Update();
            }
            dataaccesslayer1.close();
            // Any PrintMode other than "print" takes the preview branch.
            if (PrintMode == "print")
            {
                aApp.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                aApp.DoCmd.OpenReport(Rpt, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                aApp.Visible = false;
                try
                {
                    // Prints txtCopies times; for example, "2" prints twice. A non-numeric count
                    // throws, and together with any PrintOut failure it is swallowed by the empty
                    // catch.
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        aApp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll,
                         Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                catch
                { }

                // After printing, the database is closed and Access quits without saving.
                aApp.CloseCurrentDatabase();
                aApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                aApp = null;
            }
            else
            {
                aApp.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                aApp.DoCmd.OpenReport(Rpt, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                // In preview, Access is left open, visible and maximized for the user.
                aApp.Visible = true; aApp.DoCmd.Maximize();
            }

        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // Preview skips the printer dialog and goes straight to callPrint.
            PrintMode = "prevew";
            callPrint();
        }

        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            // An unknown tax account clears both the ID and the name. An empty ID also clears the
            // rate, so set_option always sees either a complete tax setting or none.
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear(); txtTaxName.Clear();
            }
            if (txtTaxID.Text == string.Empty)
            { txtTaxName.Clear(); txtTax.Clear(); }
            set_option();
        }

        private void txtTaxID_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike txtAccID_KeyDown, this F12 search does not check the edit flag.
            if (e.KeyData == Keys.F12)
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                try
                {
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        txtTaxID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtTaxName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
                catch { }
            }
        }

        private void txtDayDate_Leave(object sender, EventArgs e)
        {
            // Applies the integer check to txtOp, resetting it to "1" when it is not a valid
            // Int32.
            chk_numiric(txtOp);
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Refits the grid columns each time a row loses focus.
            auto_size_col(dataGridView1, 0);
        }

        private void chash_Enter(object sender, EventArgs e)
        {
            // Refits the grid columns whenever the form becomes active.
            auto_size_col(dataGridView1, 0);
        }

    }
}
