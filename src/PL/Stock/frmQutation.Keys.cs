/*
 * Keyboard shortcuts and toolbar actions for the quotation entry form. Inside the voucher grid,
 * Enter commits the cell, resolves a typed product code into code, name, units and price, and
 * moves to the next editable cell. At form level, Enter resolves customer and salesperson account
 * codes, and function keys trigger the toolbar buttons. The handlers share the form's `edit` flag
 * (0 while viewing, 1 while editing), the `stopCol` column limit, the table `dt1` bound to
 * `DGV_voucher`, and the record list `dt` with its index `position`. Duplicating, renumbering,
 * checking and deleting a quotation are done through the `acc` and `gen` data calls, and the grid
 * row buttons act only on `dt1`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.Properties;
using ALTENIX.PL.Account;
using System.Media;
using ALTENIX.PL.Stock;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms.Design;

namespace ALTENIX.PL.Stock
{
    public partial class frmQutation : Form
    {

        /// <summary>
        /// Runs before the grid handles the key, so it can react to Enter, function keys and Ctrl+S
        /// while a cell is being edited. While viewing (`edit == 0`) the grid ignores every
        /// shortcut.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;
            String ss = "";
            // The product code is captured before the edit is committed, so `ss` holds the
            // previously stored code. Later comparisons against `ss` reload units and price only
            // when the row now holds a different product.
            if (e.KeyCode == Keys.Return) ss = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();

            int i, j, k;
            try
            {
                 // `j` is the current row and `k` the current column. When there is no current
                 // cell, the catch falls back to row 0, column 0.
                 i = DGV_voucher.CurrentCell.RowIndex;
                j = DGV_voucher.CurrentCell.RowIndex;
                k = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                 i = 0;
                 j = 0;
                 k = 0;
        }


            // F12 opens the current cell as if it had been double-clicked.
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }

            // F4, F5 and Insert reuse the delete-rows, copy-from-above and insert-row buttons, so
            // the same checks apply as with the mouse.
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
            // The pending edit is committed first, so the `FormattedValue` reads below see what
            // the user typed, not the old cell content.
            if (e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }
             
            // Product lookup runs only when Enter is pressed in column 1 (product code) of a
            // non-empty cell while editing.
            if ((e.KeyCode == Keys.Return) && (k==1) && (edit == 1) && (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty))
            {
                DGV_voucher.EndEdit();
                // With exactly one match, the row is filled directly. Result column 0 is the full
                // code, column 1 the name and column 3 the unit index. Zero or several matches
                // fall through to the search dialog below.
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());

                    // The name is written before cell 1 is replaced, so both lookups search with
                    // the text the user typed. A partial code that matches one product becomes
                    // that product's full code.
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    // An empty quantity in column 4 defaults to "1" so the unit routine has a
                    // quantity to work with.
                    if (DGV_voucher.Rows[j].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[j].Cells[4].Value = "1";
                    // Units are reloaded only when the resolved code differs from the one stored
                    // before the edit. Re-entering the same product keeps the row's existing unit
                    // columns (3 to 6).
                    if (DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString() != ss)
                        str.FNgetPrdUnits(DGV_voucher.Rows[j].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[j].Cells[4].FormattedValue.ToString(), DGV_voucher, j, 3, 4, 5, 6, 1);
                    //اذا كان نوع المبيع ليس مفرد وهناك سعر محفوظ نعتمده
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        // The price combo's index maps to price-table column index minus one. For
                        // example, SelectedIndex 2 reads column 1 of the first price row into cell
                        // 7.
                        if (DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString() != ss)
                        {
                            DGV_voucher.Rows[j].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                        }

                    }
                    // After filling the row, it renumbers the rows, resizes the columns and moves
                    // the cursor to column 3 of the same row.
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    DGV_voucher.CurrentCell = DGV_voucher[3, j];

                }
                else
                {
                    // The dialog opens already filtered by the typed text. Its `select` is 1 only
                    // when the user picked a product, and otherwise the row is left as typed.
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[j].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[j].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[j].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[j].Cells[4].Value = "1";
                            // On this branch, unit index 1 is passed, and units are reloaded
                            // without comparing against `ss`.
                            str.FNgetPrdUnits(DGV_voucher.Rows[j].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[j].Cells[4].FormattedValue.ToString(), DGV_voucher, j, 3, 4, 5, 6, 1);
                            //اذا كان نوع المبيع ليس مفرد وهناك سعر محفوظ نعتمده
                            if (cmbDefultPrice.SelectedIndex != 0)
                            {
                                if (DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString() != ss)
                                {
                                    DGV_voucher.Rows[j].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                                }
                            }
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, j];

                        }

                    }
                }
            }
            

            // Ctrl+S sets the current column as the last column Enter visits. All columns are
            // repainted white, then the columns after it turn orange. If that fails, the limit is
            // cleared back to 0 (no limit).
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                for (int Y = 0; Y < DGV_voucher.ColumnCount; Y++)
                {
                    DGV_voucher.Columns[Y].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int Y = stopCol + 1; Y < DGV_voucher.ColumnCount; Y++)
                        DGV_voucher.Columns[Y].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }
            }
            // Enter navigation applies only while editing and not on the grid's last row.
            if ((e.KeyData == (Keys.Return)) && (edit == 1) && (DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1))
            {
                DGV_voucher.EndEdit();
                int col;
                // `col` is one past the last column Enter may visit. With `stopCol` 0 every column
                // is allowed. With `stopCol` 5, `col` is 6, so Enter in column 5 wraps to column 1
                // of the next row.
                if (stopCol == 0) col = DGV_voucher.ColumnCount; else col = stopCol + 1;
                int r = DGV_voucher.CurrentCell.ColumnIndex;
                int x = DGV_voucher.CurrentCell.RowIndex;
                int mm = DGV_voucher.CurrentCell.RowIndex;
                if (r < col - 1)
                {
                    // Hidden columns right after the current one are skipped. For example, from
                    // column 2 with column 3 hidden, `r` becomes 3 in the loop and 4 after it.
                    for (int Y = r; Y < DGV_voucher.ColumnCount - 1; Y++)
                        if (DGV_voucher.Columns[r + 1].Visible == false)
                        {
                            r = r + 1;
                        }
                    r = r + 1;

                }

                else
                {
                    // At or past the limit, the cursor wraps to column 1 (product code) of the
                    // next row.
                    r = 1;
                    x = x + 1;
                }

                // When the target is the grid's last row, a real row is added to `dt1` and the
                // table is rebound, so the cursor lands on a data row and row numbers stay
                // current.
                if (x == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }

                try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[r, x];
                }
                catch
                {
                    // If selecting the target cell throws, a row is added when the cursor started
                    // on the second-to-last grid row, and the cursor moves to column 1 of the
                    // following row instead.
                    if (mm == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, x + 1];
                }
            }
           

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }




        }

        /// <summary>
        /// Form-level key handling. Enter resolves the focused account field and then moves focus.
        /// The other keys map to toolbar buttons.
        /// </summary>
        private void frmQutation_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (txtAccID.Focused)
                    {

                        // Exactly one match from the name search fills the name (result column 1)
                        // and replaces the typed text with the account code (result column 0). The
                        // name is set first, so both lookups use the typed text.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // The account's type (column 2 of the by-ID lookup) must equal one
                                // fixed type name. Any other type shows a red message and clears
                                // both fields.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {

                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear(); txtAccID.Clear();
                                }
                            }
                            catch
                            {
                                // A failed type lookup, for example when no row comes back, also
                                // clears both fields.
                                txtAccName.Clear(); txtAccID.Clear();
                            }

                        }
                        else
                        {
                            if (txtAccID.Text != string.Empty)
                            {
                                // No single match opens the account search in mode 1, prefilled
                                // with the typed text. The fields change only when a row was
                                // chosen.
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
                }
                catch { }

                try
                {

                    // The salesperson fields follow the same lookup, type check and search-dialog
                    // path as the customer account above.
                    if (txtSalerID.Focused)
                    {

                        if (rec.Search_acc_name(txtSalerID.Text).Rows.Count == 1 && txtSalerID.Text != string.Empty)
                        {
                            txtSalerName.Text = rec.Search_acc_name(txtSalerID.Text).Rows[0][1].ToString();
                            txtSalerID.Text = rec.Search_acc_name(txtSalerID.Text).Rows[0][0].ToString();
                            try
                            {
                                if (rec.searach_acc_by_ID(txtSalerID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {

                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalerName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtSalerName.Clear(); txtSalerID.Clear();
                                }
                            }
                            catch
                            {
                                txtSalerName.Clear(); txtSalerID.Clear();
                            }

                        }
                        else
                        {
                            if (txtSalerID.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalerID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtSalerID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtSalerName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                // Outside the grid, Enter moves focus to the next control in tab order and
                // suppresses the key press.
                if (e.KeyData == Keys.Return && !DGV_voucher.Focused)
                {
                    GetNextControl(this.ActiveControl, true)?.Focus(); e.SuppressKeyPress = true;
                }
                // Inside the grid, the key press is suppressed so the grid's own Enter handling
                // doesn't run; movement is handled in the PreviewKeyDown handler above.
                if (e.KeyData == Keys.Return && DGV_voucher.Focused) e.SuppressKeyPress = true;


            }
           
            
            // Ctrl+D duplicates the voucher. F6 to F10 map to new, edit, save, add row and print,
            // and Escape closes the form.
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
            // Right and Left step through records only while the matching navigation button is
            // enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // While viewing, the arrow keys are marked handled, so they do nothing beyond record
            // navigation.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0)) e.Handled = true;

        }

     
      
        /// <summary>
        /// When a store is picked, the button shows its code (column 0) and the cursor moves to the
        /// first row's product code cell.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor frm = new frmStor();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                btnStor.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                DGV_voucher.Focus();
                DGV_voucher.CurrentCell = this.DGV_voucher[1, 0];
            }
        }

        private void btnPrj_Click(object sender, EventArgs e)
        {
            try
            {
                // The project picker receives the current account code. After a pick, focus goes
                // to the store button if no store is set yet, or else to the grid. Any exception
                // is swallowed.
                frmCastPrj prj = new frmCastPrj();
                prj.AccID = txtAccID.Text;
                prj.ShowDialog();
                if (prj.select == 1)
                {
                    btnPrj.Text = prj.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    if (btnStor.Text == "") btnStor.Focus();
                    else
                    {
                        DGV_voucher.Focus();
                        DGV_voucher.CurrentCell = this.DGV_voucher[1, 0];
                    }
                    getPrjColor();
                }
            }
            catch { }

           
        }

        /// <summary>
        /// Copies the displayed quotation into a new one. The order is: permission and read-only
        /// checks, confirmation, book choice, then a new header that takes the current grid rows
        /// and form values.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("17", 2)) return;
            set_optons();
            // Column 4 of the current user's row is a read-only flag. When it is true, only an
            // error message is shown.
            if ((Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString())))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {

                    // Only the full edition asks for a target book, and that book may require a
                    // password. The simplified edition keeps the current book fields.
                    if (!gen.IsSimpyfiedEddition())
                    {
                        frmQutationBook frm = new frmQutationBook();

                        frm.ShowDialog();
                        try
                        {
                            if (frm.select == 1)
                            {
                                if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Qutation"))
                                {
                                    return;
                                }
                                txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtBook.Text = txtBook.Text + " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                read_option();
                                read_col_option();
                                // The loop stops before the grid's last row. Column 12 is unmarked
                                // and column 11 cleared on each copied row.
                                for (int c = 0; c < DGV_voucher.Rows.Count - 1; c++)
                                {
                                    DGV_voucher.Rows[c].Cells[12].Value = "False";//تأشير السطر للترحيل
                                    DGV_voucher.Rows[c].Cells[11].Value = "";
                                }
                            }
                        }
                        catch { }
                        // Cancelling the book dialog aborts before anything is written.
                        if (frm.select == 0) return;
                    }

                    edit = 1;
                    write();

                    // Column 12 of the owner settings decides whether the copy takes today's date
                    // or keeps the displayed one.
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                    txtLastIntID.Text = acc.get_last_Qution_ID().Rows[0][0].ToString();
                    // The book's next number is used unless it is 1, in which case the book's
                    // start number is used. For example, a result of 1 with start number 500 gives
                    // entry number 500. E-invoice serial numbering overrides both.
                    if (Convert.ToInt32(acc.get_Qutaion_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_Qutaion_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else txtEntNo.Text = txtStartNo.Text;
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

                    // The document name joins the prefix, book number and entry number. For
                    // example, prefix "Q", book 3 and entry 15 give "Q3/15".
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    // The header is first inserted with the number, date, remarks and document
                    // name. The update below then stores the project, store, account, salesperson,
                    // tax flags and the other form values.
                    acc.add_Qutation_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text,
                   Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                    enable_btn();
                    call_balance();
                    try
                    {
                        // The new record's position is the count of quotations in the book, so it
                        // is shown as the last one. Navigation stays off while the copy is being
                        // edited.
                        txtPosition.Text=acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch { txtPosition.Text = "1"; }
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    acc.update_Qotation_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text,"0",Item_orgin, txtSalerID.Text,
                       chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked,DateRevGood);
                    // Attachments are re-linked to the new document name only when the attachments
                    // tab is shown.
                    if (tabControl2.Visible)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                  
                 
                }
            }
        }
       
        /// <summary>
        /// Reloads the owner settings and options. While viewing, the full record is reloaded.
        /// While editing, only the column options are reread and `load()` is not called.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0) load(); else read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher,0);
        }   

        /// <summary>
        /// Renumbers the current book in ascending order and renames each document to match its new
        /// number.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + "\n" + "The Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                set_optons();
                // The call receives the start number minus one. For example, start 100 passes 99.
                Int32 strt = Convert.ToInt32(txtStartNo.Text) - 1;
                // Renumbering is refused while the recycle bin holds records.
                if (book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة" + "\n" + "Could Not be Renumbered Because The Recycle Bin is Not Empty";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        acc.sort_Qotation_no(Convert.ToInt32(txtBookNo.Text), strt);
                        frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح" + "\n" + "Renumber has been successful";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace; frmOK.get_Ok.ShowDialog();
                        // After renumbering, the form is reloaded so the displayed number and
                        // document name are current.
                        btnReload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the book's numbering is in sequence. It does nothing when no quotations
        /// are loaded or the check returns no value.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            int sort = 0;

            if (acc.chck_Qutation_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_Qutation_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            // The two values in the check's first row are compared as integers. Any difference
            // reports the sequence as broken.
            if (Convert.ToInt64(acc.chck_Qutation_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_Qutation_sort(txtBookNo.Text).Rows[0][1].ToString())) sort = 1;
            if (sort == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم"; 
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
            }
            if (sort == 0) {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم"; 
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace; frmOK.get_Ok.ShowDialog();
              }
        }

        /// <summary>
        /// Deletes the displayed quotation after the permission, read-only and reservation checks
        /// and a confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("17", 4)) return;
            if ((Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString())))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "Qutation").Rows.Count > 0)
            {  
                // A quotation reserved by another machine can't be deleted. The message names that
                // machine from column 0 of the reservation row.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Qutation").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف عرض السعر الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // The header and its detail lines are sent to the recycle bin by document
                    // name, and then balances are recalculated.
                    acc.sent_Qotaion_no_to_recycle(txtDoc.Text);
                    acc.sent_Qotaion_deteles_to_recycle(txtDoc.Text);
                    gen.update_all_balance();
                    // The position steps back one, and the shown position is one-based. From
                    // position 3 the new position is 2 and "3" is shown. Deleting at position 0
                    // gives -1, which is reset to 0 and "1" when records remain.
                    position--;
                    txtPosition.Text = (position+1).ToString();
                    dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon; else frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;
                    // With no records left, the shown position is set to "1" and the edit, delete,
                    // print, duplicate and export buttons are turned off.
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1"; btnEdit.Enabled = false; btnDelete.Enabled = false;
                        btnPrint.Enabled = false; btnDuplicatVocher.Enabled = false; btnExportToExel.Enabled = false;
                    }
                    // The Back and Next buttons are recomputed from the new position and the
                    // reloaded record count.
                    if (position > 0)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
                    { btnNext.Enabled = false; btnLastest.Enabled = false; }

                    if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
                    { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0)
                    { btnBack.Enabled = false; btnfirstest.Enabled = false; }


                    // The record now at the current position and its detail lines are loaded. A
                    // failure, for example when no records remain, is swallowed.
                    try { get_last_pruch_no(); get_last_pruch_deteles(); }
                    catch { }
                    

                }


            }
        }

        /// <summary>
        /// Double-clicking a column header opens the column search/replace window for that column.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                // Columns 4 to 7 are searched as numbers. A read-only column sets `enable_replace`
                // to 1.
                if (col == 4 || col == 5 || col == 6 || col == 7) frm.isNum = true;
                if (DGV_voucher.Columns[col].ReadOnly == true) frm.enable_replace = 1;
                frm.lblColName.Text = DGV_voucher.Columns[col].Name;
                frm.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) frm.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frm.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                // Any open column-search window is closed before the new one is shown, so only one
                // stays open, owned by this form.
                Form fCollection = Application.OpenForms["frmColumnsSearch"];
                if (fCollection != null) fCollection.Close();
                frm.Show(this);

            }
        }

        /// <summary>
        /// Appends an empty row while editing and places the cursor on its product code cell.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // `Rows.Count - 2` is the newly added row, just above the grid's last row. For
                // example, with 5 grid rows the cursor goes to index 3.
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // A grid with one row has nothing to delete.
            if (DGV_voucher.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
             frmTowBtn.get_TowBtn.ShowDialog();

            if (frmTowBtn.get_TowBtn.select == 0) { }
            else
            {
                try
                {
                    foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
                    {
                        // The grid's last row is never removed, even when selected.
                        if (row.Index == DGV_voucher.Rows.Count - 1) { }
                        else DGV_voucher.Rows.Remove(row);
                    }
                    row_num(DGV_voucher);
                }
                catch { }
                (DGV_voucher.DataSource as DataTable).AcceptChanges();
            }
        }

        /// <summary>
        /// Copies the current cell's value from the nearest non-empty cell above it in the same
        /// column.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int row = DGV_voucher.CurrentCell.RowIndex;
                    int m = DGV_voucher.CurrentCell.ColumnIndex;
                    // Empty cells above are skipped. For example, on row 5 with row 4 empty and
                    // row 3 filled, `row` becomes 4 and the value is copied from row 3. Reaching
                    // the top throws, and the catch swallows it.
                    for (int nn = 0; nn < DGV_voucher.Rows.Count; nn++)
                    {
                        if (DGV_voucher.Rows[row - 1].Cells[m].Value.ToString() == string.Empty) row = row - 1;
                    }

                    DGV_voucher.CurrentRow.Cells[m].Value = DGV_voucher.Rows[row - 1].Cells[m].Value;
                    // In the product code column, the name in column 2 is copied along with the
                    // code.
                    if (m == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[m].Value = DGV_voucher.Rows[row - 1].Cells[m].Value;
                        DGV_voucher.CurrentRow.Cells[m + 1].Value = DGV_voucher.Rows[row - 1].Cells[m + 1].Value;

                    }

                }
            }

            catch { }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, through the
        /// grid's last row, while editing.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = DGV_voucher.CurrentCell.RowIndex;
            int m = DGV_voucher.CurrentCell.ColumnIndex;

            try
            {
                if (edit == 1)
                {
                    for (int n = row + 1; n < DGV_voucher.RowCount; n++)
                        DGV_voucher.Rows[n].Cells[m].Value = DGV_voucher.Rows[row].Cells[m].Value;
                }
            }

            catch { ; }
        }

        /// <summary>
        /// Inserts an empty row at the cursor while editing, by adding a row to `dt1` and shifting
        /// content down.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int row = DGV_voucher.CurrentCell.RowIndex;
                // Rows are copied from the bottom up, so each row is copied before it is
                // overwritten. Values are copied as formatted text.
                for (int i = DGV_voucher.RowCount - 1; i > row; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                // Column 0 is left for `row_num` to renumber. The other columns are cleared, and
                // column 12 is set to false instead of empty text.
                for (int j = 1; j < DGV_voucher.Columns.Count; j++)
                {
                    if (j != 12)
                        DGV_voucher.Rows[row].Cells[j].Value = "";
                    if (j == 12) DGV_voucher.Rows[row].Cells[j].Value = false;
                }
                row_num(DGV_voucher);
            }
        }

        /// <summary>
        /// Moves the current row up while editing, and the rows are renumbered in both modes.
        /// Exceptions are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch { ; }
        }    

    }
}
