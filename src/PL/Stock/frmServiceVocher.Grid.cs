/*
 * Handles the toolbar and grid events of the service voucher form: copying the shown voucher into
 * a new numbered document, the attachment, tax and report dialogs, and line editing in
 * DGV_voucher. Most grid commands act only while the form's edit field equals 1. Keyboard
 * shortcuts and context menu items reach the same button handlers through PerformClick, so they
 * pass the same checks. Inserting a row appends to dt1 and rebinds the grid before values are
 * shifted, and row_num renumbers column 0 after each structural change. Leaving a cell formats and
 * checks the numeric columns and calls call_balance, and cell painting draws the headers, the row
 * numbers and a totals row from the amt fields.
 */
using ALTENIX.BL;
using PopupControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.Properties;
using FastReport;

namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : Form
    {
        #region Events

        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // A true result from the permission check for command "9" with the duplicate
            // permission stops the copy at once. The Shown handler uses the same command code to
            // hide tabs.
            if (gen.UserCmdMsg("9",Permissions.Duplicte)) return;
            set_optons();
            // Column 4 of the first row returned for the current user is read as a boolean. True
            // means read-only access, so the bilingual error is shown and nothing is copied.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); return;
            }
            // Only a confirmation result of 1 goes on. Any other value leaves the displayed
            // voucher untouched.
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟"; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // In the full edition the user must pick a book first. Cells 0, 1 and 2 of the chosen
            // row supply the book number, its name and its start number, and a dialog result of 0
            // cancels the copy.
            if (!gen.IsSimpyfiedEddition())
            {
                frmServiceVocherBook frmBook = new frmServiceVocherBook();
                frmBook.ShowDialog();
                // If reading the chosen row throws, the exception is swallowed and the book fields
                // keep their previous values.
                try
                {
                    if (frmBook.select == 1)
                    {
                        txtBook.Text = "دفتر :" + frmBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBook.Text = txtBook.Text + " - " + frmBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        txtBookNo.Text = frmBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtStartNo.Text = frmBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        txtBookName.Text = frmBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        // Both option readers run after txtBookNo changes, so they load the
                        // settings of the newly chosen book.
                        read_option();
                        read_col_option();
                    }
                }
                catch { }
                if (frmBook.select == 0) return;
            }
            // Column 12 of the owner settings decides whether the copy takes today's date or keeps
            // the date of the source voucher.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
            // Setting edit to 1 and clearing printed before write() makes the copy an unprinted
            // voucher that is still being edited.
            edit = 1; printed = false;
            write();
            // The copy always starts with the unposted status text on a yellow background,
            // whatever the status of the source voucher.
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            // The new voucher's internal ID is the first cell returned by
            // get_last_service_voucher_ID.
            txtLastIntID.Text = acc.get_last_service_voucher_ID().Rows[0][0].ToString();
            // When the book query returns anything other than 1, that value becomes the number.
            // When it returns 1, the book's start number is used instead. For example, 1 with
            // start number 500 gives 500, and 37 gives 37.
            if (Convert.ToInt32(acc.get_service_voucher_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_service_voucher_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else txtEntNo.Text = txtStartNo.Text;
            // When documents restart from one, the serial from Einvoice.LastDocSerial for the new
            // internal ID replaces the number chosen above.
            if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

            // This first call still sees the previous document code, because txtDoc is rebuilt on
            // the next line. The second call, after the insert, passes the new code with
            // ChkPeriod's state.
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, false);
            // The document code joins the name prefix, the book number, a slash and the number.
            // For example, prefix "SV", book 3 and number 500 give "SV3/500".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // Saves the new voucher header with the number, date, remarks, status, document code,
            // book, internal ID, book name and start number gathered above.
            acc.add_Service_voucher_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
            enable_btn();
            // When the account has no summary rows the last-balance label is cleared, not left
            // with the value of the previous voucher.
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                lblLastBalance.Text = rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
            else lblLastBalance.Text = "";
            call_balance();
            // The position shows how many vouchers the book now has. If the lookup throws, it
            // falls back to "1".
            try
            {
                txtPosition.Text = acc.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
            }
            catch { txtPosition.Text = "1"; }
            // Record navigation stays off while the new copy is being edited.
            txtPosition.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            // The attachment navigator is refreshed only when its tab is visible, so that it
            // points at the new document code.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // A frozen voucher is recognised by comparing lblPost's text with the frozen status
            // word, and it cannot receive attachments.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The attachment dialog gets the document code, the voucher type "ServiceVoucher" and
            // the internal ID. These three values tie each stored attachment to this voucher.
            frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
            frm.Doc = txtDoc.Text;
            frm.Voucher = "ServiceVoucher";
            frm.VoucherID = txtLastIntID.Text;
            frm.ShowDialog();
            // The navigator reloads only when the dialog reports that an attachment was appended.
            if (tabControl2.Visible && frm.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the attachment list for the current document code, with the code in its
            // caption.
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.doc = txtDoc.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.ShowDialog();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Outside edit mode, Exit simply closes the form. In edit mode, the user must confirm
            // before changes are thrown away.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?"; frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Discarding reloads the book's voucher list, rereads the current voucher and
                    // locks the buttons, so unsaved grid edits are lost.
                    dt = acc.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text)); read(); Disable_btn();
                    // The navigation buttons are rebuilt from txtPosition. For example, with 5
                    // rows and position 3, Back is enabled and Next stays enabled. With position 4
                    // the first test disables Next, but the second test re-enables it, because 4
                    // is also less than or equal to 4.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
                    { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
                    { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0)
                    { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    // Edit drops back to 0 only on the discard path. Declining the prompt leaves
                    // the form open and still in edit mode.
                    edit = 0;
                }
                else { }
            }
            else
                Close();

        }

        private void frmServiceVocher_Shown(object sender, EventArgs e)
        {
            // Pending window messages are handled first, so the form is drawn before the slower
            // column sizing and data load run.
            Application.DoEvents();
            auto_size_col(DGV_voucher, 0);
            dateTextValidate(dtpDate);
            load();
            // Moving tabPage2 and tabPage3 to a TabControl that is never added to the form takes
            // them off tabControl1. This is how they are hidden when column 5 of the permission
            // row for command "9" is false.
            TabControl tab = new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("9").Rows[0][5].ToString()))
            {
                tabPage3.Parent = tab; tabPage2.Parent = tab; tabControl1.Refresh();
            }

        }

        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // The non-short-circuit | evaluates both tests. Either an empty text or the all-zero
            // placeholder sets the picker to today.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// Returns every descendant control whose exact runtime type equals type; subclasses are
        /// not matched. Deeper controls are collected first by recursion and then joined with the
        /// direct children before filtering.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }


        private void btnTax_Click(object sender, EventArgs e)
        {
            frmTaxSetUP Tse = new frmTaxSetUP();
            // Tax setup is per book, so nothing opens while no book number is loaded.
            if (txtBookNo.Text == string.Empty) return;
            Tse.Voucher = "ServiceVoucher"; Tse.Book = txtBookNo.Text;
            Tse.ShowDialog();
            // Options are reread only when the tax dialog reports a change with select equal to 1.
            if (Tse.select == 1) read_option();

        }

        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                // The chosen report name becomes the button's caption before set_optons runs. If
                // nothing is selected, the exception is swallowed and the caption keeps its old
                // value.
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }

        }

        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            // Rows can only be added in edit mode. The new row is appended to dt1 and the grid is
            // rebound to it.
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The grid's last row is painted as the totals row in CellPainting, so index
                // Rows.Count - 2 is the row just appended. Its column 1 receives focus before
                // renumbering and rebalancing.
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2]; row_num(DGV_voucher); call_balance();
                DGV_voucher.Focus();
            }
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A grid with one row holds only the totals row, so there is nothing to delete.
            if (DGV_voucher.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;
            try
            {
                // Every selected row is removed except the grid's last row, which is always kept.
                // Renumbering then closes the gaps in column 0.
                foreach (DataGridViewRow Row in DGV_voucher.SelectedRows)
                {
                    if (Row.Index != DGV_voucher.Rows.Count - 1) DGV_voucher.Rows.Remove(Row);
                }
                row_num(DGV_voucher);
            }
            catch { }
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    // Fills the current cell from the nearest earlier row whose value in the same
                    // column is not empty. For example, from row 5 with rows 4 and 3 empty, Row
                    // steps back to 3 and the value is copied from row 2.
                    int Row = DGV_voucher.CurrentCell.RowIndex;
                    int Col = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int J = 0; J < DGV_voucher.Rows.Count; J++)
                    {
                        if (DGV_voucher.Rows[Row - 1].Cells[Col].Value.ToString() == string.Empty) Row--;
                    }
                    DGV_voucher.CurrentRow.Cells[Col].Value = DGV_voucher.Rows[Row - 1].Cells[Col].Value;
                    // Copying column 1 also copies columns 2 and 12, so the product code that
                    // CellEnter looks up in column 12 stays matched with the name.
                    if (Col == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[Col].Value = DGV_voucher.Rows[Row - 1].Cells[Col].Value;
                        DGV_voucher.CurrentRow.Cells[Col + 1].Value = DGV_voucher.Rows[Row - 1].Cells[Col + 1].Value;
                        DGV_voucher.CurrentRow.Cells[12].Value = DGV_voucher.Rows[Row - 1].Cells[12].Value;
                    }
                }
            }
            catch { }
        }

        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int Row = DGV_voucher.CurrentCell.RowIndex;
            int Col = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    // The current cell's value is copied into the same column of every row below
                    // it, through the grid's last row.
                    for (int J = Row + 1; J < DGV_voucher.RowCount; J++)
                        DGV_voucher.Rows[J].Cells[Col].Value = DGV_voucher.Rows[Row].Cells[Col].Value;
                }
            }
            catch { }
        }

        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The empty row was appended first. Values are then shifted down from the end,
                // which frees the current row.
                int Row = DGV_voucher.CurrentCell.RowIndex;

                // Going from the bottom up, each row takes the formatted text of the row above it.
                // For example, with the cursor on row 1, row 2 gets row 1's old values and so on,
                // so numbers are copied as their displayed strings.
                for (int I = DGV_voucher.RowCount - 1; I > Row; I--)
                {
                    for (int J = 0; J < DGV_voucher.Columns.Count; J++)
                    {
                        DGV_voucher.Rows[I].Cells[J].Value = (DGV_voucher.Rows[I - 1].Cells[J].FormattedValue.ToString());
                    }
                }
                // Column 0, which holds the row number, is left alone. All other columns of the
                // freed row are cleared before renumbering.
                for (int J = 1; J < DGV_voucher.Columns.Count; J++)
                {
                    DGV_voucher.Rows[Row].Cells[J].Value = "";
                }
                row_num(DGV_voucher);
            }

        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving needs edit mode, but renumbering runs in either case. Errors such as
                // having no selected row are swallowed.
                if (edit == 1) row_up(); row_num(DGV_voucher);
            }
            catch { }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down(); row_num(DGV_voucher);
            }
            catch { }
        }

        private void row_up()
        {
            // Swaps every column's value with the row above and then moves the selection up with
            // it, so repeated clicks keep moving the same line.
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, (DGV_voucher.SelectedRows[0].Index - 1)].Value;
                    DGV_voucher[i, (DGV_voucher.SelectedRows[0].Index - 1)].Value = temp;
                }

                int idx = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();

                DGV_voucher.Rows[idx - 1].Selected = true;
            }
        }

        private void row_down()
        {
            // Index Rows.Count - 2 is the last data row, so moving down stops there and the totals
            // row never changes places.
            if (DGV_voucher.SelectedRows[0].Index != (DGV_voucher.Rows.Count - 2))
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, (DGV_voucher.SelectedRows[0].Index + 1)].Value;
                    DGV_voucher[i, (DGV_voucher.SelectedRows[0].Index + 1)].Value = temp;
                }
                int idx = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();

                // The selection follows the moved row by index, which was read before
                // ClearSelection.
                DGV_voucher.Rows[idx + 1].Selected = true;
            }

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The context menu items forward to the toolbar buttons, so they share the same
            // edit-mode checks and confirmations.
            btnDelRow.PerformClick();
        }

        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }

        private void DGV_voucher_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            switch (col)
            {
                case 0:

                    // A click in the number column switches to full-row selection, which the move,
                    // delete and right-click row menu rely on. Any other column goes back to
                    // row-header selection. Both switches happen only in edit mode.
                    if (edit == 1)
                    {
                        DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    }
                    break;
                default:
                    if (edit == 1)
                    {
                        DGV_voucher.SelectionMode =
                            DataGridViewSelectionMode.RowHeaderSelect;
                    }
                    break;

            }
        }

        private void DGV_voucher_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;

            // In edit mode the header and current cell of any column except the number column are
            // highlighted. CellLeave later resets these colours.
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn column = DGV_voucher.Columns[col];
                column.HeaderCell.Style.BackColor = Color.Orange;
                column.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
            // The product code in column 12 is put into a DataTable.Select filter on the main
            // form's product cards. Single quotes are doubled to escape them in the filter string.
            // The name in column 1 of the first match is shown; with no match the label is hidden.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString().Replace("'", "''") + "'").Length != 0)
            {
                DataRow[] foundRows = frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + DGV_voucher.CurrentRow.Cells[12].FormattedValue.ToString().Replace("'", "''") + "'");
                lblPrdName.Text = " بطاقة المادة: " + foundRows[0][1].ToString();
                lblPrdName.Visible = true;
            }
            else lblPrdName.Visible = false;
        }

        private void DGV_voucher_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The tooltip repeats the cell's value. A null value throws, the exception is
                // swallowed, and the tooltip is left unchanged.
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        private void DGV_voucher_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focus goes back to the grid and the edit is committed first, so the checks below see
            // the value just typed.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            DGV_voucher.EndEdit();

            try
            {
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                if (col != 0)
                {
                    DataGridViewColumn column = DGV_voucher.Columns[col];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = System.Drawing.Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    // Columns 2, 3 and 5 are formatted with the decimal places held in columns 19,
                    // 18 and 18 of the first Point_DT row.
                    Decimal_Point(2, 19);
                    Decimal_Point(3, 18);
                    Decimal_Point(5, 18);
                }

            }
            catch { }
            // Every per-cell style in the grid is removed, including the yellow highlight set in
            // CellEnter. Column default styles, such as the orange stop shading, are kept.
            for (int r = 0; r < DGV_voucher.RowCount; r++)
            {
                for (int c = 0; c < DGV_voucher.ColumnCount; c++)
                {
                    if (DGV_voucher.Rows[r].Cells[c].HasStyle)
                    {
                        DGV_voucher.Rows[r].Cells[c].Style = null;
                    }
                }
            }
            // Non-numeric text in columns 2, 3, 5 and 4 of the current row is cleared.
            chk_numiric(2);
            chk_numiric(3);
            chk_numiric(5);
            chk_numiric(4);
            // An empty name in column 1 also clears the product code in column 12, so no stale
            // code stays linked to the row.
            if (string.IsNullOrEmpty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()))
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[12].Value = "";
            }
            call_balance();
        }

        /// <summary>
        ///  دالة لقبول الأرقام الأشارية فقط
        /// </summary>
        /// <param name="cell"></param>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal recordNumber;
            // decimal.TryParse without a style allows thousands separators. Text formatted by
            // Decimal_Point, such as "1,234.50", therefore still counts as numeric. Empty text
            // fails and is set to "" again.
            bool isNumeric = decimal.TryParse((DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString()), out recordNumber);
            if (!isNumeric)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// دالة تنسيق الأرقام المدخله في الخلايا بحسب الخيار الموجود في جدول التعريفات
        /// </summary>
        /// <param name="cell"></param>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();
            decimal recordNumber;
            bool isNumeric = decimal.TryParse((DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString()), out recordNumber);
            // The pattern "#,0." is followed by the text in Point_DT. For example, a setting of
            // "00" turns 1234.5 into "1,234.50". The result is stored back as a string.
            if (isNumeric)
                DGV_voucher.CurrentRow.Cells[cell].Value = (Convert.ToString(string.Format("{0:#,0." + (Point_DT.Rows[0][col].ToString()) + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString()))));
        }

        /// <summary>
        /// دالة لرسم خلفيات جزئية لأسماء أعمدة الوصل وترقيم أسطره
        /// </summary>
        private void DGV_voucher_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                #region RowFollowOnScroll
                // Custom painting covers three cases: header cells, the number column, and the
                // last row as totals. Setting e.Handled stops the default painting for those
                // cells. Text is drawn 5 pixels below the top of the cell.
                SolidBrush sb = new SolidBrush(Color.Black);

                int col = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat Headerformat = new StringFormat();
                Headerformat.Alignment = StringAlignment.Center;
                int x, y, w, h;
                y = e.CellBounds.Y; x = e.CellBounds.X; w = e.CellBounds.Width; h = e.CellBounds.Height;
                RectangleF s = new RectangleF(x, (y + 5), w, h);
                Pen myPen = new Pen(DGV_voucher.GridColor, 1);

                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // A negative RowIndex marks a header cell. The header of the current column
                    // gets the selected background and blue text while editing; other headers get
                    // the normal background.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font fnt = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == col && edit == 1) sb = new SolidBrush(System.Drawing.Color.Blue);
                        else sb = new SolidBrush(Color.Black);
                        if (i == col && edit == 1) e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, fnt, sb, s, Headerformat);
                        e.Graphics.DrawRectangle(myPen, x, y, w, h);
                        e.Handled = true;
                        sb.Dispose();
                    }
                }

                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    // Cells in column 0 show the value stored there, which row_num keeps as the
                    // row number.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font fnt = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush sb1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), fnt, sb1, e.CellBounds, Headerformat);
                        e.Handled = true;
                        sb1.Dispose();
                    }
                }
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The grid's last row shows totals. amt1 to amt5 are drawn under the columns
                    // whose indexes are held in Qty, value, NetWTax1, TaxAmount1 and RowDescount1,
                    // and column 1 shows the totals caption.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font fnt = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush sb2 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == Qty) e.Graphics.DrawString(amt1, fnt, sb2, s, Headerformat);
                        if (i == value) e.Graphics.DrawString(amt2, fnt, sb2, s, Headerformat);
                        if (i == NetWTax1) e.Graphics.DrawString(amt3, fnt, sb2, s, Headerformat);
                        if (i == TaxAmount1) e.Graphics.DrawString(amt4, fnt, sb2, s, Headerformat);
                        if (i == RowDescount1) e.Graphics.DrawString(amt5, fnt, sb2, s, Headerformat);
                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", fnt, sb2, s, Headerformat);
                        e.Graphics.DrawRectangle(myPen, x, y, w, h);
                        e.Handled = true;
                        sb2.Dispose();
                    }
                }

                #endregion
            }
            catch { }
        }
     
        private void DGV_voucher_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmChooseColumns = new frmColumnsSearch();
                // The quantity, price and row discount columns open the column search dialog in
                // numeric mode. For read-only columns enable_replace is set to 1.
                if ((col == Qty || col == Price || col == RowDescount1))
                    frmChooseColumns.isNum = true;
                if (DGV_voucher.Columns[col].ReadOnly) frmChooseColumns.enable_replace = 1;
                frmChooseColumns.lblColName.Text = DGV_voucher.Columns[col].HeaderText;
                frmChooseColumns.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) frmChooseColumns.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frmChooseColumns.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                // Any open instance of the search form is closed first, so only one is open at a
                // time. The new one is shown modeless and owned by this form.
                Form frm = Application.OpenForms["frmColumnsSearch"];
                if (frm != null) { frm.Close(); }
                frmChooseColumns.Show(this);
            }
        }

        private void DGV_voucher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                // WinForms reuses the editing control across cells. Removing the handler before
                // adding it keeps each key press from being handled more than once.
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(DGV_voucher_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(DGV_voucher_PreviewKeyDown);
            }
        }

        private void DGV_voucher_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int currentRow, Col;
            try
            {
                if (DGV_voucher.CurrentCell == null)
                {
                    currentRow = 0;
                    Col = 0;
                }
                else
                {
                    currentRow = DGV_voucher.CurrentCell.RowIndex;
                    Col = DGV_voucher.CurrentCell.ColumnIndex;
                }
            }
            catch { currentRow = 0; Col = 0; }
            // F12 acts like double-clicking the current cell. F4 deletes rows, F5 duplicates from
            // above, and Insert inserts a row, all through the button handlers.
            if (e.KeyCode == Keys.F12)
            {
                DGV_voucher_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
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

            if (e.KeyCode == Keys.Return) DGV_voucher.EndEdit();


            int i;
            // Ctrl+S in edit mode sets stopCol to the current column and shades every later column
            // orange. Enter then wraps to the next row after stopCol instead of after the last
            // column.
            if (e.KeyData == (Keys.Control | Keys.S) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int n = 0; n < DGV_voucher.ColumnCount; n++)
                {
                    DGV_voucher.Columns[n].DefaultCellStyle.BackColor = Color.White;
                }

                try
                {
                    for (i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                        DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }
            }
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int StopIndex = 0;
                // A stopCol of 0 means no stop is set, so Enter wraps only after the last column.
                // For example, stopCol 4 gives StopIndex 5, and Enter in column 4 moves to column
                // 1 of the next row.
                if (stopCol == 0)
                    StopIndex = DGV_voucher.ColumnCount;
                else
                    StopIndex = stopCol + 1;
                int index = DGV_voucher.CurrentCell.ColumnIndex;

                int oldrow = DGV_voucher.CurrentCell.RowIndex;
                int row = DGV_voucher.CurrentCell.RowIndex, col = DGV_voucher.CurrentCell.ColumnIndex;
                if (index < StopIndex - 1)
                {
                    // Runs of hidden columns are skipped before the step. For example, from column
                    // 2 with columns 3 and 4 hidden, index becomes 4 and then 5.
                    for (i = index; i < DGV_voucher.ColumnCount - 1; i++)
                        if (!DGV_voucher.Columns[index + 1].Visible)
                        { index++; }

                    index++;
                }
                else
                {
                    index = 1; row++;
                }

                // Entering the grid's last row, the totals row, first appends a new data row. The
                // cursor therefore lands on a line that can be edited.
                if (row == DGV_voucher.RowCount - 1)
                {

                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                try
                {

                    DGV_voucher.CurrentCell = DGV_voucher[index, row];
                }
                catch
                {
                    // If the target cell cannot be made current, the cursor falls back to column 1
                    // of the following row. A row is appended first when the old row was the last
                    // data row.
                    if (oldrow == DGV_voucher.RowCount - 2)
                    {

                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, row + 1];

                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) { DGV_voucher.EndEdit(); }
        }


        private void DGV_voucher_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            // The row menu opens only in edit mode, on the number column, with full-row selection.
            // Any other column gets the cell menu, whatever the edit state.
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void DGV_voucher_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // User deletions, such as the Delete key, are always cancelled. Rows leave the grid
            // only through btnDelRow, whose Rows.Remove calls do not raise this event.
            e.Cancel = true;
        }
        #endregion
    }
}
