/*
 * Handles the rest of the cash-journal voucher form: editing grid amounts, numbering documents,
 * duplicating a voucher, switching books and cash accounts, importing rows from Excel and printing
 * through FastReport. The handlers share form state: dataGridView1 and its bound table dt1, the
 * header table dt, the option row Point_DT, the book number in txtBookNo, the mode and edit flags,
 * and PrintMode. Most edits finish by calling write, call_balance or the resize and row-number
 * helpers, so saved lines, totals and layout follow the grid change. In day mode, document numbers
 * come from the number of days between dtpDate and the first stored cash date. Printing copies one
 * voucher into a single flat table that a per-book FastReport template reads under the name
 * ALTENIX.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlClient;
using PopupControl;
using CompleteDateTimePicker;
using Microsoft.VisualBasic.PowerPacks;
using Microsoft.Win32;
using Microsoft.SqlServer;
using ZedGraph;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Voucher;


namespace ALTENIX.PL.Voucher
{
    public partial class chash : System.Windows.Forms.Form
    {
       
        #region main cod
        /// <summary>
        /// Removes VAT from the amount in the current cell of column 1 or 2 by dividing it by 1 +
        /// rate/100. With txtTax at 15, a cell showing 1,150 becomes 1150 / 1.15 = 1,000. The
        /// result is written back as a formatted string, not as a number.
        /// </summary>
        private void btnReturnAmount_Click(object sender, EventArgs e)
        {
            // The last grid row is skipped. The loops in this form stop at Rows.Count - 1 for the
            // same row.
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1)
                return;

            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات يومية الصندوق";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            int col = dataGridView1.CurrentCell.ColumnIndex;
            if (col == 1)
            {
                if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()) / (1 + (Convert.ToDouble(txtTax.Text) / 100))));
                }
                dataGridView1.Focus();
            }

            if (col == 2)
            {
                if (dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()) / (1 + (Convert.ToDouble(txtTax.Text) / 100))));
                }
                dataGridView1.Focus();
            }
            // When automatic tax is on, the tax lines are rebuilt from the new net amounts by
            // running the insert-tax button's handler.
            if (chkAddTax.Checked)
                btnInsertTax.PerformClick();
        }
        /// <summary>
        /// In day mode, the document number is txtDocName followed by (days since the first stored
        /// cash date / txtNo) + 1, using integer division. For example, 10 days with txtNo at 5
        /// gives 10 / 5 + 1 = 3. An empty or non-numeric txtNo makes Convert.ToInt32 throw, and 0
        /// gives a division by zero.
        /// </summary>
        private void dtpDate_Leave(object sender, EventArgs e)
        {
            if (rdbDay.Checked)
            {
                // With no stored cash date yet, the first document gets the suffix 1.
                if (acc.get_cash_date().Rows[0][0] != System.DBNull.Value)
                {
                    int VocNo = ((dtpDate.Value - (Convert.ToDateTime(acc.get_cash_date().Rows[0][0]))).Days / Convert.ToInt32(txtNo.Text)) + 1;
                    txtDoc.Text = txtDocName.Text + VocNo.ToString();
                }
                else
                    txtDoc.Text = txtDocName.Text + "1";
            }
            // The date is validated in both numbering modes, not only in day mode.
            dateTextValidate(dtpDate);
        }

        /// <summary>
        /// Copies the formatted text of the current cell into the same column of a row whose
        /// 1-based number the user types into frmCopyCell. Entering 3 writes into Rows[2] and moves
        /// the current cell there.
        /// </summary>
        private void btnCellCopy_Click(object sender, EventArgs e)
        {
            frmCopyCell frm = new frmCopyCell();
            int col = 0;
            int row = 0;
            if (dataGridView1.Rows.Count == 0)
                return;
            string val = "";
            // If the current column cannot be read, col stays 0, and the column-0 check below
            // stops the copy.
            try
            {
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {

            }
            val = dataGridView1.CurrentRow.Cells[col].FormattedValue.ToString();
            // Column 0 is never copied, and neither is an empty value.
            if (val == string.Empty || col == 0)
                return;
            frm.lblText.Text = "نسخ " + val + " الى السطر رقم";
            frm.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frm.lblText.ForeColor = Color.Black;
            frm.ShowDialog();
            // select == 1 means the user confirmed the dialog. A row number that does not parse or
            // is out of range falls into the empty catch, and nothing is copied.
            if (frm.select == 1 && frm.txt.Text != string.Empty)
            {
                try
                {
                dataGridView1.Focus();
                row = Convert.ToInt32(frm.txt.Text);
                dataGridView1.Rows[row - 1].Cells[col].Value = val;
                dataGridView1.CurrentCell = dataGridView1[col, row - 1];
                }
                catch
                {
                }
            }
        }

        private void txtStartNo_Leave(object sender, EventArgs e)
        {
            // Runs the form's numeric check on the starting number when focus leaves it.
            chk_numiric(txtStartNo);
        }

        /// <summary>
        /// rdbDay and rdbOp are kept mutually exclusive by hand. Day mode enables only txtNo, the
        /// day count used as the divisor when numbering documents.
        /// </summary>
        private void rdbDay_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDay.Checked)
            {
                rdbOp.Checked = false;
                txtNo.Enabled = true;
                txtOp.Enabled = false;
                txtStartNo.Enabled = false;
            }
        }

        /// <summary>
        /// Operation mode enables the operation and start-number boxes and disables the day count.
        /// </summary>
        private void rdbOp_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbOp.Checked)
            {
                rdbDay.Checked = false;
                txtOp.Enabled = true;
                txtStartNo.Enabled = true;
                txtNo.Enabled = false;
            }
        }
        private void txtAccID_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return moves focus to the next control in tab order, so the user can step through
            // fields with Enter.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// After each rebind, every column is reset to white and each column after stopCol is
        /// painted orange. A stopCol of 0 turns this off.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0)
                return;
            for (int c = 0; c < dataGridView1.ColumnCount; c++)
            {
                dataGridView1.Columns[c].DefaultCellStyle.BackColor = Color.White;
            }

            try
            {
                for (int c = stopCol + 1; c < dataGridView1.ColumnCount; c++)
                    dataGridView1.Columns[c].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                // Any exception while colouring sets stopCol to 0, so later bindings skip the
                // orange columns.
                stopCol = 0;
            }
        }
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Summing the grid's columns is left to Gen.col_sum. This uses a new local Gen, not
            // the form's gen field.
            Gen gen = new Gen();
            gen.col_sum(dataGridView1);
        }
        /// <summary>
        /// Creates a new voucher that copies the lines of the one shown. It assigns a new ID, entry
        /// number and document number, saves the header, writes the lines and leaves the form in
        /// edit mode on the new record.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // UserCmdMsg returning true ends the action before any check or change.
            if (gen.UserCmdMsg("2", 2) == true)
                return;
            set_option();
            // Column 4 of the user's admin row, when true, marks a read-only user, as the message
            // shown says, and blocks the duplicate.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // When option column 12 in Point_DT is true, the copy takes the current date
                // instead of the original voucher date.
                if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                    dtpDate.Value = System.DateTime.Now;
                mode = 0;
                edit = 1;
                // Column 6 is cleared on every line except the last grid row. This runs before
                // DocPeriodAcive below, which therefore reads row 0's cleared column-6 value.
                for (int z = 0; z < dataGridView1.Rows.Count - 1; z++)
                    dataGridView1.Rows[z].Cells[6].Value = "";
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
                // The new header ID and the book's entry number are fetched before add_cach_no,
                // which saves them with the unposted status and "no".
                txtLastCachID.Text = acc.get_last_cach_ID().Rows[0][0].ToString();
                txtEntNo.Text = acc.get_cach_no(this.txtBookNo.Text).Rows[0][0].ToString();
                // Day mode recomputes the document number for the possibly changed date, as
                // dtpDate_Leave does.
                if (rdbDay.Checked)
                {
                    if (acc.get_cash_date().Rows[0][0] != System.DBNull.Value)
                    {
                        int VocNo = ((this.dtpDate.Value - (Convert.ToDateTime(acc.get_cash_date().Rows[0][0]))).Days / Convert.ToInt32(txtNo.Text)) + 1;
                        txtDoc.Text = txtDocName.Text + VocNo.ToString();
                     }
                    else
                        txtDoc.Text = txtDocName.Text + "1";
                }
                if (dataGridView1.Rows.Count > 0)
                    gen.DocPeriodAcive(dataGridView1.Rows[0].Cells[6].FormattedValue.ToString(), dtpDate.Value, false);
                // getCashNum runs before the header is saved, so add_cach_no uses what it sets.
                getCashNum();
                acc.add_cach_no(Convert.ToInt32(txtLastCachID.Text), txtDoc.Text, this.dtpDate.Value, this.txtRemarks.Text, "غير مرحل", "no", Convert.ToInt32(txtEntNo.Text), this.txtBookNo.Text);
                // dt is reloaded after the insert, so its row count is the new voucher's 1-based
                // position in the book.
                dt = acc.get_last_cash_no(this.txtBookNo.Text);
                write();
                try
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                // Navigation stays disabled while the new voucher is being edited.
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                call_balance();
                enable_btn();
                // When the attachments tab is visible, the attachment navigator is pointed at the
                // new voucher ID.
                if (tabControl2.Visible)
                {
                    DocNovigatAttach.isCash = true;
                    DocNovigatAttach.Doc = txtLastCachID.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the period check to the first line's column-6 value and the voucher date,
            // passing the current state of ChkPeriod.
            if (dataGridView1.Rows.Count > 0)
                gen.DocPeriodAcive(dataGridView1.Rows[0].Cells[6].FormattedValue.ToString(), dtpDate.Value, ChkPeriod.Checked);
        }
        /// <summary>
        /// Switches the form to another cash book. The current book is saved to settings first,
        /// then the user picks one in frmCashBook. A book with a password is opened only after
        /// BookPasswordRequr succeeds. The form then loads the book's last voucher.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            ALTENIX.Properties.Settings.Default.cashBook = this.txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            ALTENIX.PL.Voucher.frmCashBook frm = new ALTENIX.PL.Voucher.frmCashBook();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // A failed or cancelled password check leaves the current book unchanged.
                if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Cash"))
                {
                    return;
                }

                txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                // BookChange records that the book was switched. Navigation is turned off here and
                // turned back on below from the new book's voucher count.
                BookChange = true;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                try
                {
                    // Failures while reading the book's options are ignored, and loading
                    // continues.
                    read_option();
                }
                catch
                {

                }
                dt = acc.get_last_cash_no(this.txtBookNo.Text);
                // The form opens on the last voucher. For a book with 5 vouchers, position is 4
                // and txtPosition shows 5, so Back and First are enabled while Next and Last stay
                // off.
                position = dt.Rows.Count - 1;
                this.txtPosition.Text = (position + 1).ToString();
                // An empty book gives position -1. The display is raised from 0 to 1 so
                // txtPosition never shows 0.
                if (txtPosition.Text == "0")
                    this.txtPosition.Text = "1";
                if (Convert.ToInt32(this.txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(this.txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // With no vouchers, the record buttons are disabled, the grid is unbound and the
                // status is shown as unposted. The method returns before loading any voucher.
                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnPrint.Enabled = true;
                    btnExportToExel.Enabled = true;
                    btnDelete.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnPrint.Enabled = false;
                    btnExportToExel.Enabled = false;
                    btnDelete.Enabled = false;
                    btnAddAttach.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    dataGridView1.DataSource = null;
                    txtEntNo.Clear();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    return;
                }
                // Loads the header and then the lines of the voucher at position, and fits the
                // grid to them.
                get_last_cach_no();
                get_last_cash_deteles();
                resize_dgv(dataGridView1);
            }
        }
        /// <summary>
        /// Opens the shared account search in mode 1. The current cash account ID is stored in
        /// settings first, and the search form can start from that setting.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (this.txtCashID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtCashID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtCashID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtCashName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // set_option runs only after a confirmed pick, so options follow the chosen cash
                // account.
                set_option();
            }
        }
        private void txtCashID_Leave(object sender, EventArgs e)
        {
            // An ID that Search_acc_name cannot find clears both the ID and the name. set_option
            // below runs in every case, even with the box now empty.
            if (rec.Search_acc_name(this.txtCashID.Text).Rows.Count == 0)
            {
                this.txtCashID.Clear();
                this.txtCashName.Clear();
            }
            if (txtCashID.Text == string.Empty)
            {
                this.txtCashID.Clear();
                this.txtCashName.Clear();
            }
            set_option();
        }
        private void txtCashID_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 opens the same account search without pre-filling the current ID and without
            // calling set_option afterwards.
            if (e.KeyData == (Keys.F12))
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                // Reading the selected row is wrapped so that a dialog closed with no current row
                // does not throw.
                try
                {
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        this.txtCashID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        this.txtCashName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
                catch
                {

                }

            }
        }
        /// <summary>
        /// Opens the password setup for the current book as a Cash voucher book. With no book
        /// selected, nothing happens.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmBookPassword frm = new frmBookPassword();
            if (txtBookNo.Text == string.Empty)
                return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "Cash";
            frm.ShowDialog();
        }

        /// <summary>
        /// Replaces the grid's lines with rows imported from Excel. frmImportFromExel receives a
        /// table with dt1's column count and the grid's header texts, plus fixed column positions
        /// for its mapping. On confirm, its result becomes dt1.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
                // tempDt gets as many untyped, default-named columns as dt1, filled with dt1's row
                // values.
                DataTable tempDt = new DataTable();
                tempDt.Columns.Clear();
                for (int i = 0; i < dt1.Columns.Count; i++)
                    tempDt.Columns.Add();
                foreach (DataRow dr in dt1.Rows)
                {
                    tempDt.Rows.Add(dr.ItemArray);
                }
                try
                {
                    frmImportFromExel frm = new frmImportFromExel();
                    frm.dataGridView1.DataSource = tempDt;
                    frm.colCount = dt1.Columns.Count;
                    for (int c = 0; c < dataGridView1.Columns.Count; c++)
                    {
                        frm.col[c] = dataGridView1.Columns[c].HeaderText;
                    }

                    // The import form's grid is then emptied, so it keeps the column layout but
                    // starts with no rows.
                    for (int i = frm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                    {
                        frm.dataGridView1.Rows.RemoveAt(i);
                    }
                    frm.num[0] = 1;
                    frm.num[1] = 2;
                    frm.num[2] = 15;
                    frm.num[3] = 16;
                    frm.num[4] = 17;
                    frm.AccID = 3;
                    frm.prdID = 0;
                    frm.Cost = 7;
                    frm.Prj = 9;
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        dt1 = frm.dt;
                        // A blank row is added to the imported table. The cleanup below stops at
                        // Rows.Count - 1 and keeps it.
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;

                        // Removes each row where every cell is null or empty text.
                        for (int r = 0; r < dataGridView1.Rows.Count - 1; r++)
                        {
                            bool isEmpty = true;

                            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                            {
                                object val = dataGridView1.Rows[r].Cells[i].Value;
                                if (val != null && (val.ToString().Length > 0))
                                {
                                    isEmpty = false;
                                    break;
                                }
                            }
                            if (isEmpty)
                            {
                                // r-- after RemoveAt makes the loop check the row that moved into
                                // index r. If rows 2 and 3 are both empty, row 2 is removed, and
                                // then the former row 3 is checked at index 2.
                                dataGridView1.Rows.RemoveAt(r--);
                            }
                        }
                        call_balance();
                        auto_size_col(dataGridView1, 0);
                        row_num(dataGridView1);
                    }
                }
                catch
                {
                    // Any exception during the import, in setup or after confirmation, ends here
                    // with a failure message.
                    frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
        }

        /// <summary>
        /// Imports one Excel column into a chosen grid column. frmImportSpecColExcel receives the
        /// grid and dt1 themselves and writes into them. On confirm, the form renumbers rows,
        /// resizes, saves the lines with write and recalculates the balance.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 1;
            frm.num[1] = 2;
            frm.num[2] = 15;
            frm.num[3] = 16;
            frm.num[4] = 17;
            frm.AccID = 3;
            frm.prdID = 0;
            frm.Cost = 7;
            frm.Prj = 9;
            // Only visible columns from index 1 onward are offered, each listed as "index-header"
            // so the import form can recover the column index.
            for (int c = 1; c < dataGridView1.Columns.Count; c++)
            {
                if (dataGridView1.Columns[c].Visible)
                frm.ListColTrg.Items.Add(dataGridView1.Columns[c].Index.ToString() + "-" + dataGridView1.Columns[c].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0;
            frm.dgv = dataGridView1;
            frm.dt1 = dt1;
            frm.ShowDialog();
            if (frm.select)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                row_num(dataGridView1);
                resize_dgv(dataGridView1);
                write();
                call_balance();
            }
        }
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // Opens the FastReport template editor for the JournalFund voucher of the current
            // book. It does nothing when no book is shown.
            if (txtBook.Text == string.Empty)
                return;
            ALTENIX.PL.frmFastReportVoucher frm = new ALTENIX.PL.frmFastReportVoucher();
            frm.voucher = "JournalFund";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "يومية الصندوق";
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds a report table for the voucher in txtDoc and sends it to FastReport. PrintMode
        /// decides the output: "print" prints directly, "prevew" opens a preview window, and any
        /// other value only builds the table.
        /// </summary>
        private void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataTable Owner_DT = new DataTable();
            Owner_DT = gen.get_owner();
            global::FastReport.Report report = new global::FastReport.Report();
            // This local dt1 hides the form's dt1 field, so the grid's bound table is not touched.
            DataTable dt1 = new DataTable();
            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string file = "";
            try
            {
                // The old logo.png is deleted first, so a voucher whose logo is missing in the
                // database does not pick up an image written earlier.
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch
            {

            }

            try
            {
                // The stored logo bytes are written to logo.png. An empty logo table throws on
                // Rows[0], and the catch skips writing the file.
                if (logo.Rows[0][0] != System.DBNull.Value)
                {
                    byte[] img = (byte[])logo.Rows[0][0];
                    MemoryStream ms = new MemoryStream(img);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch
            {
            }
            try
            {
                // The report gets the logo as a file path under the application base directory,
                // not as image data.
                file = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            {

            }

            DataTable cashPrint = new DataTable();
            cashPrint = acc.get_cash_print(txtDoc.Text, txtBookNo.Text);

            dt1.Rows.Clear();
            dt1.Columns.Clear();
            dt1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt1.Columns.Add("التلفون Tel", typeof(string));
            dt1.Columns.Add("الفاكس Fax", typeof(string));
            dt1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt1.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt1.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt1.Columns.Add("الدفتر Book", typeof(string));
            dt1.Columns.Add("المستند Document", typeof(string));
            dt1.Columns.Add("مجموع مدين Debit Total", typeof(string));
            dt1.Columns.Add("مجموع دائن Credit Total", typeof(string));

            dt1.Columns.Add("مدين Debit", typeof(string));
            dt1.Columns.Add("دائن Credit", typeof(string));
            dt1.Columns.Add("اسم الحساب AccName", typeof(string));
            dt1.Columns.Add("الحساب المقابل AccName", typeof(string));
            dt1.Columns.Add("بيان القيد المالي details", typeof(string));
            dt1.Columns.Add("المستند1 Document1", typeof(string));
            dt1.Columns.Add("التاريخ1 Date1", typeof(string));
            dt1.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            dt1.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            dt1.Columns.Add("المشروع Project", typeof(string));
            dt1.Columns.Add("نوع الضريبة Tax Type", typeof(string));
            dt1.Columns.Add("نوع المادة Prd Type", typeof(string));
            dt1.Columns.Add("المنشأ Origin", typeof(string));
            dt1.Columns.Add("الرقم الضريبي1 Tax No1", typeof(string));
            dt1.Columns.Add("العملة Currency", typeof(string));
            dt1.Columns.Add("التعادل CurrencyEQ", typeof(string));
            dt1.Columns.Add("مدين عملة ثانية Debit Currency", typeof(string));
            dt1.Columns.Add("دائن عملة ثانية Credit Currency", typeof(string));
            dt1.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            // Row 0 of cashPrint holds the debit and credit totals, and the voucher lines start at row 1.
            // Report row i-1 therefore takes line i, and the totals are repeated on every row.
            for (int i = 1; i < cashPrint.Rows.Count; i++)
            {
                // Each new report row is filled by index i - 1, because the loop starts at
                // cashPrint row 1.
                dt1.Rows.Add();
                dt1.Rows[i - 1]["اسم المنشأة عربي Company Name Arabic"] = Owner_DT.Rows[0][0].ToString();
                dt1.Rows[i - 1]["اسم المنشأة انجليزي Company Name English"] = Owner_DT.Rows[0][1].ToString();
                dt1.Rows[i - 1]["التلفون Tel"] = Owner_DT.Rows[0][2].ToString();
                dt1.Rows[i - 1]["الفاكس Fax"] = Owner_DT.Rows[0][3].ToString();
                dt1.Rows[i - 1]["العنوان عربي Adress Arabic"] = Owner_DT.Rows[0][4].ToString();
                dt1.Rows[i - 1]["العنوان انجليزي Adress Engilish"] = Owner_DT.Rows[0][5].ToString();
                dt1.Rows[i - 1]["صندوق البريد PoBox"] = Owner_DT.Rows[0][6].ToString();
                // The company's tax number is taken from column 15 of the owner row. Columns 7 to
                // 14 are not used.
                dt1.Rows[i - 1]["الرقم الضريبي Tax No"] = Owner_DT.Rows[0][15].ToString();
                dt1.Rows[i - 1]["شعار المنشأة Logo"] = file;
                dt1.Rows[i - 1]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                dt1.Rows[i - 1]["الدفتر Book"] = txtBook.Text;
                dt1.Rows[i - 1]["المستند Document"] = txtDoc.Text;
                dt1.Rows[i - 1]["مجموع مدين Debit Total"] = cashPrint.Rows[0][0].ToString();
                dt1.Rows[i - 1]["مجموع دائن Credit Total"] = cashPrint.Rows[0][1].ToString();
                dt1.Rows[i - 1]["مدين Debit"] = cashPrint.Rows[i][0].ToString();
                dt1.Rows[i - 1]["دائن Credit"] = cashPrint.Rows[i][1].ToString();
                dt1.Rows[i - 1]["اسم الحساب AccName"] = cashPrint.Rows[i][2].ToString();
                dt1.Rows[i - 1]["الحساب المقابل AccName"] = cashPrint.Rows[i][3].ToString();
                dt1.Rows[i - 1]["بيان القيد المالي details"] = cashPrint.Rows[i][4].ToString();
                dt1.Rows[i - 1]["المستند1 Document1"] = cashPrint.Rows[i][5].ToString();
                dt1.Rows[i - 1]["التاريخ1 Date1"] = cashPrint.Rows[i][6].ToString();
                dt1.Rows[i - 1]["رمز مركز الكلفة Cost Center ID"] = cashPrint.Rows[i][7].ToString();
                dt1.Rows[i - 1]["اسم مركز الكلفة Cost Center Name"] = cashPrint.Rows[i][8].ToString();
                dt1.Rows[i - 1]["المشروع Project"] = cashPrint.Rows[i][9].ToString();
                dt1.Rows[i - 1]["نوع الضريبة Tax Type"] = cashPrint.Rows[i][10].ToString();
                dt1.Rows[i - 1]["نوع المادة Prd Type"] = cashPrint.Rows[i][11].ToString();
                dt1.Rows[i - 1]["المنشأ Origin"] = cashPrint.Rows[i][12].ToString();
                dt1.Rows[i - 1]["الرقم الضريبي1 Tax No1"] = cashPrint.Rows[i][13].ToString();
                dt1.Rows[i - 1]["العملة Currency"] = cashPrint.Rows[i][14].ToString();
                dt1.Rows[i - 1]["التعادل CurrencyEQ"] = cashPrint.Rows[i][15].ToString();
                dt1.Rows[i - 1]["مدين عملة ثانية Debit Currency"] = cashPrint.Rows[i][16].ToString();
                dt1.Rows[i - 1]["دائن عملة ثانية Credit Currency"] = cashPrint.Rows[i][17].ToString();
                dt1.Rows[i - 1]["رقم قيد اليومية Journal entry number"] = cashPrint.Rows[i][18].ToString();
            }
            // The template file is the one getFastReportVoucher returns for JournalFund and this
            // book, loaded from the FastReport folder under the base directory.
            report.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("JournalFund", txtBookNo.Text).Rows[0][0].ToString());
            // The data is registered as "ALTENIX", the name the templates must use to reach these
            // columns.
            report.RegisterData(dt1, "ALTENIX");
            // Direct printing shows no print dialog.
            report.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // The number of copies comes from the copies box of the shared printer-selection
                // form, and Convert.ToInt32 throws if that box is not numeric.
                report.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report.Print();
            }
            if (PrintMode == "prevew")
            {
                ALTENIX.PL.frmFastReportPrintPrevew frm = new ALTENIX.PL.frmFastReportPrintPrevew();
                // The preview runs the report with the dialog setting turned on and shows the
                // prepared pages in the frmFastReportPrintPrevew viewer.
                report.PrintSettings.ShowDialog = true;
                report.Preview = frm.preview1;
                report.Prepare();
                report.ShowPrepared();
                frm.Show();
            }
        }
        private void chash_Load(object sender, EventArgs e)
        {
            // When Einvoice.EnableDelete returns true, the delete button is hidden for the whole
            // life of the form.
            if (Einvoice.EnableDelete() == true)
            {
                this.btnDelete.Visible = false;
            }
        }
        /// <summary>
        /// Toggles the grid between docked fill and its normal size and position. IsFallScreen
        /// tracks which state is active.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // Size and location are saved before docking, because DockStyle.Fill overrides
                // them, and the restore branch puts them back.
                dgvW = dataGridView1.Width;
                dgvH = dataGridView1.Height;
                dgvLocX = dataGridView1.Location.X;
                dgvLocY = dataGridView1.Location.Y;
                dataGridView1.Dock = DockStyle.Fill;
                dataGridView1.BringToFront();

                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Dock is cleared before the saved size and location are applied, since a docked
                // control ignores them.
                dataGridView1.Dock = DockStyle.None;
                IsFallScreen = false;
                dataGridView1.Size = new System.Drawing.Size(dgvW, dgvH);
                dataGridView1.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Shows or hides the checked label and its colour, then saves the checked state of this
        /// voucher by ID, form name, document, entry and book. The save also runs when Checked is
        /// changed from code, since the event fires on any change.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;

            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;

            }
            gen.UpdateVocherChecked(txtLastCachID.Text, this.Name, chkChecked.Checked,txtDoc.Text,txtEntNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Standard WinForms dispose: when disposing is true, it releases the designer components
        /// container and then calls the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#endregion
