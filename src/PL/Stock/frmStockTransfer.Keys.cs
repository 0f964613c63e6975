/*
 * Handles the keyboard, the attachments panel, closing and saving for the stock-transfer voucher
 * form. Grid keys fill product rows from a lookup or a search dialog and move the cursor across
 * columns and rows. Form keys resolve account and cost-centre codes and send function keys to the
 * toolbar buttons. Saving first checks the licence and the document name, then runs save() on the
 * UI thread while a loading dialog is open. save() rewrites the voucher header and two account
 * rows, writes each detail row, and reloads the voucher. The shared edit flag gates most actions:
 * 1 while a voucher is being edited, 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.PL.Account;
using ALTENIX.PL;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer :Form 
    {
       #region Key Press
        /// <summary>
        /// Runs before the grid handles a key, so Enter can be caught here before the grid's own
        /// move down. Nothing happens unless the form is in edit mode.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            string oldvalue = "";
            // The product code is captured before any EndEdit, so later steps can tell whether
            // Enter actually changed the code and skip reloading units and price when it did not.
            oldvalue = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            int index1, index2, index3;
            // If there is no current cell, the indexes fall back to 0, which is the first row and
            // column.
            try
            {
                index1 = DGV_voucher.CurrentCell.RowIndex;
                index2 = DGV_voucher.CurrentCell.RowIndex;
                index3 = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                index1 = 0;
                index2 = 0;
                index3 = 0;
            }
            // F12 does the same as double-clicking the current cell.
            if (e.KeyCode == Keys.F12)
            {

                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));


            }
            // F4, F5 and Insert route through the row buttons, so the keyboard and the toolbar
            // share one code path.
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
            // Enter in the product-code column (1) resolves the typed text into a product. An
            // empty cell is ignored.
            if (e.KeyCode == Keys.Return && index3 == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();

                // Exactly one match fills the row straight away. Zero or several matches fall
                // through to the search dialog below.
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // Column 3 of the lookup result gives the unit index that FNgetPrdUnits and
                    // the price lookup use. Column 1 gives the name and column 0 the code.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    // An empty quantity (column 4) defaults to 1 before unit data is loaded,
                    // because FNgetPrdUnits receives that quantity.
                    if (DGV_voucher.Rows[index2].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[index2].Cells[4].Value = "1";
                    if (DGV_voucher.Rows[index2].Cells[1].FormattedValue.ToString() != oldvalue)
                    str.FNgetPrdUnits(DGV_voucher.Rows[index2].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[index2].Cells[4].FormattedValue.ToString(), DGV_voucher, index2, 3, 4, 5, 6, 1);
                    // Price list 0 in cmbDefultPrice means no automatic price. For any other
                    // choice, column SelectedIndex - 1 of the price table is used. For example,
                    // the second entry reads price column 0.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[index2].Cells[1].FormattedValue.ToString() != oldvalue)
                    {
                        DGV_voucher.Rows[index2].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // The cursor jumps to column 3, the next cell to fill after the product is
                    // chosen.
                    DGV_voucher.CurrentCell = DGV_voucher[3, index2];
                }
                else
                {
                    // The search dialog opens with the typed text. The row is filled only when the
                    // dialog reports select == 1.
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[index2].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[index2].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[index2].Cells[4].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[index2].Cells[4].Value = "1";
                            // A product picked in the dialog always uses unit index 1, unlike the
                            // direct match, which reads the unit from the lookup.
                            str.FNgetPrdUnits(DGV_voucher.Rows[index2].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[index2].Cells[4].FormattedValue.ToString(), DGV_voucher, index2, 3, 4, 5, 6, 1);
                            if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[index2].Cells[1].FormattedValue.ToString() != oldvalue)
                            {
                                DGV_voucher.Rows[index2].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, index2];
                        }
                    }
                }

            }
            int ColIndex, ii;
            // Ctrl+S sets stopCol to the current column and paints every column after it orange.
            // Enter then wraps to the next row once it reaches stopCol.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;

                for (int j = 0; j < DGV_voucher.ColumnCount; j++)
                {
                    DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    // If stopCol + 1 is already past the last column, the loop does not run. The
                    // catch resets stopCol to 0, which means no stop column.
                    for (int q = stopCol + 1; q < DGV_voucher.ColumnCount; q++)
                        DGV_voucher.Columns[q].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            // Enter on any row but the last moves the cursor by hand. The preview handler keeps
            // running, so this path always fires on Enter.
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();

                int v_d = 0;
                // v_d is one past the last column Enter may visit. With stopCol = 3, v_d = 4, so
                // columns 1 to 3 are visited before wrapping. With stopCol = 0 the whole width is
                // used.
                if (stopCol == 0)
                    v_d = DGV_voucher.ColumnCount;
                else
                    v_d = stopCol + 1;

                ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
                int RowIndex = DGV_voucher.CurrentCell.RowIndex;
                int iRow = DGV_voucher.CurrentCell.RowIndex;


                // Before the stop, hidden columns are skipped. Past it, the cursor goes to column
                // 1 of the next row.
                if (ColIndex < v_d - 1)
                {
                    for (ii = ColIndex; ii < DGV_voucher.ColumnCount - 1; ii++)
                        if (!DGV_voucher.Columns[ColIndex + 1].Visible)
                        {

                            ColIndex++;

                        }
                    ColIndex++;
                }
                else
                {
                    ColIndex = 1;
                    RowIndex++;
                }
                // Reaching the grid's last row adds a blank row to dt1 and rebinds the grid, so
                // there is always a row to move into.
                if (RowIndex == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();

                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                // If the target cell cannot be selected, for example because it is hidden or out
                // of range, the cursor falls back to column 1 of the next row. A row is added
                // first when the current row is second to last.
                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[ColIndex, RowIndex];

                }
                catch
                {
                    if (iRow == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();

                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, RowIndex + 1];



                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }

        }
        /// <summary>
        /// The grid's own row deletion is always cancelled, so rows go only through the delete-row
        /// button (F4 above).
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
        #endregion
        /// <summary>
        /// Toggles a side panel that shows the voucher's attachments. IsShow records which state
        /// the form is in.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                // The original bounds are saved so the else branch can restore them exactly.
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // The main tab control keeps 60% of its width and shifts right by the other 40%.
                // The attachments tab takes that 40%. For example, with tabW = 1000, tabControl1
                // becomes 600 wide at tabxL + 400, and tabControl2 is 400 wide.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);

                tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                // The attachment viewer is a form. TopLevel must be false before it can be added
                // as a child control of tabControl2.
                this.DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(this.DocNovigatAttach);
                // The document number is given to the viewer before get_attachNovigate, so the
                // attachments loaded are the ones for the current voucher.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                this.DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Resources.image_link;
            }
        }
        /// <summary>
        /// DoEvents lets the form finish painting before load() runs, and the one-time column
        /// sizing happens only while isLoading is still set.
        /// </summary>
        private void frmStockTransfer_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading) auto_size_col(DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            load();
            System.Windows.Forms.TabControl Template = new System.Windows.Forms.TabControl();
            // When permission "20" has false in column 5, tabPage3 is moved into a TabControl that
            // is never shown. This takes the page out of tabControl1 without destroying it.
            if (Convert.ToBoolean(gen.getUserSecureCmdPermission("20").Rows[0][5].ToString())==false) { tabPage3.Parent = Template; this.tabControl1.Refresh(); }
        }
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // A blank date or the all-zero placeholder text is replaced with the current date. Any
            // other value is kept.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = System.DateTime.Now;
        }
        /// <summary>
        /// Resolves a cost-centre code, but only when the ID box has focus, so one Enter handler
        /// can call it for both cost-centre pairs.
        /// </summary>
        private void ApplyCostSearch(TextBox CostID, TextBox CostName)
        {
            if (CostID.Focused)
            {
                // A single match writes back the full code and its name. Anything else opens the
                // cost-centre search in mode 1 with the typed text, even when that text is empty.
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();

                }
                else
                {
                    frmSearchCoast.get_Coast.mode = 1;
                    frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    frmSearchCoast.get_Coast.ShowDialog();
                    if (frmSearchCoast.get_Coast.select == 1)
                    {
                        CostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }

            }
        }
        /// <summary>
        /// Form-level keys: Enter resolves the code in the focused box and moves to the next
        /// control, and the function keys map to the toolbar buttons.
        /// </summary>
        private void frmStockTransfer_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                ApplyCostSearch(txtCostCenterIDOut, txtCostCenterNameOut);
                ApplyCostSearch(txtCostCenterIDIn, txtCostCenterNameIn);
                // Each account lookup is wrapped in a try whose catch does nothing, so a failed
                // lookup leaves the boxes as they were and does not stop the rest of the Enter
                // handling.
                try {if (txtAccID.Focused)
                {

                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {

                        // The name is set before the ID is overwritten, because both lookups use
                        // the text the user typed.
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // Column 2 of the account record must equal the detail-account type
                            // text. Any other type shows a warning and clears both boxes. A failed
                            // lookup also clears them.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName.Clear(); txtAccID.Clear();
                        }

                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }

                        }

                    }

                }
                } catch { } 
                try { if (txtAccID1.Focused)
                {

                    if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                    {

                        txtAccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                        txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();

                        try
                        {
                            if (rec.searach_acc_by_ID(txtAccID1.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName1.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName1.Clear();
                                txtAccID1.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName1.Clear(); txtAccID1.Clear();
                        }

                    }
                    else
                    {
                        if (txtAccID1.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }

                        }

                    }

                }}
                catch { }
                // Outside the grid, Enter moves focus to the next control in tab order.
                // SuppressKeyPress stops the beep and any newline. In the grid, Enter is
                // suppressed because the grid's preview handler has already moved the cursor.
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    GetNextControl(ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && DGV_voucher.Focused) e.SuppressKeyPress = true;
            }
            if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();

            }
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();

            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            // The arrow keys browse vouchers only while the matching navigation button is enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // When not editing, the arrow keys are marked handled so they only browse vouchers.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;

        }
        /// <summary>
        /// On leaving the box, a code with no matching account clears both ID and name, so an
        /// unresolved code is never kept.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            txtAccID1.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }
       
        /// <summary>
        /// set_optons runs before the prompt, so it runs even when the close is then cancelled.
        /// While editing, the close goes ahead only if the user confirms. Confirming clears edit so
        /// the form can close.
        /// </summary>
        private void frmStockTransfer_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
                else edit = 0;
            }
        }
        /// <summary>
        /// While editing, Exit does not close the form. After the user confirms, it discards the
        /// edits by reloading the voucher and restoring the navigation buttons. When not editing,
        /// it closes the form, and FormClosing then sees edit = 0 and does not prompt.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    // position is zero-based, while txtPosition holds the one-based number shown
                    // to the user.
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }
                    // Next and Last end up disabled only when txtPosition is greater than
                    // dt.Rows.Count - 1, because the check after this one turns them back on
                    // otherwise. For example, with 5 rows, position 4 leaves them enabled and
                    // position 5 disables them.
                    if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false; btnLastest.Enabled = false;
                    }
                    if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = true; btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false; btnfirstest.Enabled = false;
                    }
                    edit = 0;
                }
            }
            else
                this.Close();
        }
      
       
        /// <summary>
        /// Returns every control of exactly the given type under the container at any depth, with
        /// deeper controls listed before direct children. Subclasses do not match because the type
        /// is compared with ==. The result is evaluated lazily each time it is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                     .Concat(controls)
                                       .Where(c => c.GetType() == type);
        }
        //**********************************************save************************************************
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Totals are recalculated before any check, so the figures are up to date even when
            // the save stops early.
            call_balance();
            DonglePermmision per = new DonglePermmision();
            // If the operation-count check returns true, the save stops without a message from
            // this method.
            if (per.chk_OP_Count(dtpDate.Value)) return;
            // The licence message appears only when the licence has no stock feature and the trial
            // check returns true.
            if (!per.Stock()&&per.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A document name that is empty or only spaces blocks the save.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
                call_save();
            
        }

        /// <summary>
        /// The worker's only job is to marshal save() onto the UI thread. The loading dialog's
        /// ShowDialog runs the message loop in which that delegate executes, and save() closes the
        /// dialog. The print prompt appears after the dialog closes, and only when the owner
        /// setting in column 14 is true and the voucher shows the posted status text.
        /// </summary>
        public void call_save()
        {
            var worker = (BackgroundWorker)null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
            }
            
        }
        /// <summary>
        /// Everything inside Invoke runs on the UI thread, so save() can touch the grid and the
        /// controls. Any exception closes the loading dialog and shows the message, so ShowDialog
        /// in call_save returns.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                frmLoading1.get_loading.Update();
                try
                {
                    save();
                }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }
        /// <summary>
        /// Rewrites the whole voucher. It deletes the old entries, writes the header with flag "1"
        /// and two account rows, then writes each detail row. After that it balances, validates and
        /// writes the account entries. It posts with flag "0" only when no row failed and the
        /// quantity total is above zero, and finally reloads the voucher.
        /// </summary>
        private void save()
        {
            //===========================Get Current Journal Op===================================//
            string Last_jur_op = "";
            // The current journal operation is read before anything changes, so CalCardValidate
            // can compare against it after the rewrite.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                Last_jur_op = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string ac_op_id = "";
            int stopAlerts = 0; error = 0;
            // An existing voucher keeps its operation id. A new one takes the value returned by
            // get_last_op.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                ac_op_id = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                ac_op_id = set1.get_last_op().Rows[0][0].ToString();
            
            // Old entries for this document are deleted before the header and rows are written
            // again, so saving twice does not duplicate them.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            acc.update_STransfer_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, btnStorExport.Text, btnStorImport.Text, btnRakExport.Text, btnRakImport.Text, "1", txtVoucherInfo.Text, txtCostCenterIDOut.Text, txtCostCenterIDIn.Text);
            // Two account rows are written, with the indexes "0" and "1" as their keys.
            // save_cont_acc later updates them using the same two indexes.
            for (int i = 0; i < 2; i++)
                acc.add_STransfer_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, i.ToString(), ac_op_id, txtBookNo.Text);
            // The progress maximum counts every grid row except the last, matching the loop below.
            // For example, with 6 grid rows the bar runs from 0 to 5.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            for (int i = 0; i < DGV_voucher.Rows.Count-1; i++)
            {
                try
                {
                    // A row with an empty product code is skipped but still advances the progress
                    // bar.
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.add_Stransfer_deteles(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(), btnStorExport.Text, DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), txtBookNo.Text, btnRakExport.Text, dtpDate.Value, ac_op_id, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), txtAccID.Text, btnStorImport.Text, btnRakImport.Text, txtAccID1.Text, DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString(), txtCostCenterIDOut.Text, txtCostCenterIDIn.Text, DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString());
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = ((i + 1)).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    
                    // The local flag stopAlerts stops the prompts once the user declines to keep seeing
                    // them. Later failing rows still mark the voucher unposted and set error.
                    if (stopAlerts == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) stopAlerts = 1;
                    }
                    // Any row that fails marks the header, the entries and both transfer sides
                    // with the unposted status, and sets error. Posting further down is then
                    // skipped.
                    acc.post_STransfer_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_STransfer_deteles(System.Convert.ToString(txtDoc.Text), "غير مرحل", "0");
                    acc.post_STransfer_deteles(System.Convert.ToString(txtDoc.Text), "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                    error = 1;

                }
            }
            
            // Balancing and error checks run before the account entries are written, so
            // save_cont_acc uses the recalculated txtSubTotal.
            call_balance();
            check_error();
            save_cont_acc();
            frmLoading1.get_loading.Close(); 
            // The method returns early, before reloading, when CalCardValidate returns true or
            // when any row failed. The loading dialog has already been closed at this point.
            if (gen.CalCardValidate(txtDoc.Text, Last_jur_op)) return;
            if (error == 1) return;
            if (error != 1 && System.Convert.ToDecimal(lblQtyCount.Text) > 0)
            {
                acc.update_STransfer_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, btnStorExport.Text, btnStorImport.Text, btnRakExport.Text, btnRakImport.Text, "0", txtVoucherInfo.Text, txtCostCenterIDOut.Text, txtCostCenterIDIn.Text);
                post();
            }
            Disable_btn();

                
            // Reloads the voucher list for the book and the saved voucher, so the form shows what
            // was written rather than what was typed.
            dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled only when the saved voucher has detail rows.
            if (acc.get_last_STransfer_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();
            Disable_btn();
            if (position > 0)
            {
                btnBack.Enabled = true; btnfirstest.Enabled = true;
            }
            if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
            {
                btnNext.Enabled = false; btnLastest.Enabled = false;
            }
            if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
            {
                btnNext.Enabled = true; btnLastest.Enabled = true;
            }
            if (position == 0)
            {
                btnBack.Enabled = false; btnfirstest.Enabled = false;
            }
           
        }
        /// <summary>
        /// Writes the two account entries for the transfer. Both use txtSubTotal, mirrored between
        /// the two amount arguments: index "0" goes to txtAccID1 with the incoming cost centre, and
        /// index "1" goes to txtAccID with the outgoing one. Each entry also names the other
        /// account.
        /// </summary>
        private void save_cont_acc()
        {
            string StransferDesc = txtVoucherInfo.Text;
            // The description defaults to a fixed text when the voucher info is empty, and the
            // document number is always appended.
            if (StransferDesc == string.Empty) StransferDesc = "مناقلة مواد";

            // When the store setting in column 10 is true, both entries are written even if an
            // account ID is empty. Otherwise they are written only when both IDs are filled in.
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                acc.update_Stransfer_acc(txtAccID1.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, StransferDesc + " " + txtDoc.Text, txtLastIntID.Text, "0", txtAccID.Text, txtCostCenterIDIn.Text);
                acc.update_Stransfer_acc(txtAccID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, StransferDesc + " " + txtDoc.Text, txtLastIntID.Text, "1", txtAccID1.Text, txtCostCenterIDOut.Text);
            }
            if (!Convert.ToBoolean(str.get_storSetting().Rows[0][10]) && txtAccID.Text != string.Empty && txtAccID1.Text != string.Empty)
            {
                acc.update_Stransfer_acc(txtAccID1.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, StransferDesc + " " + txtDoc.Text, txtLastIntID.Text, "0", txtAccID.Text, txtCostCenterIDIn.Text);
                acc.update_Stransfer_acc(txtAccID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, StransferDesc + " " + txtDoc.Text, txtLastIntID.Text, "1", txtAccID1.Text, txtCostCenterIDOut.Text);
            }
        }
    }
    
}
