/*
 * Drives the side-entry grid dgvSideEnt of the project payment voucher, along with the seventh
 * account and amount boxes, the book sequence check and renumbering, the journal viewer and the
 * printed voucher report. Grid key handling moves the cursor, completes account codes and names,
 * and forwards function keys to the form's buttons. The field edit gates several of these actions:
 * 0 blocks grid keys and the account search, and 1 blocks the Excel export. The field stopCol is
 * shared by Ctrl+S, the binding-complete handler and Enter navigation. New rows are added to dt1,
 * after which the grid is rebound to it and renumbered with row_num.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CompleteDateTimePicker;
using ALTENIX.BL;
using ALTENIX.DAL;
using FastReport;
using System.IO;
using System.Drawing.Printing;
using System.Management;
using System.Linq;
using ALTENIX.PL.Account;
using System.Resources;
using ALTENIX.Properties;

namespace ALTENIX.PL.Voucher
{
    public partial class frmPrjPayment : Form
    {
        /// <summary>
        /// Reapplies the stopCol colouring each time binding completes, such as after Enter rebinds
        /// the grid to dt1. Every column is reset to white, then the columns to the right of
        /// stopCol are painted orange.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A stopCol of 0 means no stop column is set, so the grid keeps its existing colours.
            if (stopCol == 0)
                return;
            for (int c = 0; c < dgvSideEnt.ColumnCount; c++)
            {
                dgvSideEnt.Columns[c].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int c = (stopCol + 1); c < dgvSideEnt.ColumnCount; c++)
                    dgvSideEnt.Columns[c].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                // If painting throws, stopCol is reset so that Enter navigation falls back to the
                // full column count.
                stopCol = 0;
            }
        }

        /// <summary>
        /// Runs each time a cell enters edit mode. It hooks key handling onto the text editor and
        /// gives the remarks and account-name columns their own suggestion lists.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl tb;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                tb = e.Control as DataGridViewTextBoxEditingControl;
                // The grid reuses its text editing control, so the handler is detached before it
                // is attached again. This keeps one key press from running the handler several
                // times.
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }
            // Columns other than 3 and 5 keep this empty table, so the loop below adds nothing for
            // them.
            DataTable dt1 = new DataTable();
            if (dgvSideEnt.CurrentCell.ColumnIndex == 5)
                dt1 = rec.get_remarks();
            if (dgvSideEnt.CurrentCell.ColumnIndex == 3)
                dt1 = rec.get_acc_name();

            AutoCompleteStringCollection MyCollection = new AutoCompleteStringCollection();
            foreach (DataRow dr in dt1.Rows)
            {
                // Remarks suggestions come from the first column of get_remarks, while account
                // suggestions come from the second column of get_acc_name.
                if (dgvSideEnt.CurrentCell.ColumnIndex == 5)
                    MyCollection.Add(dr[0].ToString());
                if (dgvSideEnt.CurrentCell.ColumnIndex == 3)
                    MyCollection.Add(dr[1].ToString());
            }

            TextBox textBox;
            if (dgvSideEnt.CurrentCell.ColumnIndex == 5 || dgvSideEnt.CurrentCell.ColumnIndex == 3)
            {
                textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = MyCollection;

                }
            }
            else
            {
                // Other columns turn suggestions off, because the same editing control may still
                // carry a list from a remarks or account cell.
                textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                }
            }
        }

        /// <summary>
        /// Right-click opens one of two context menus, chosen by the current column. The first menu
        /// appears only on column 0, in edit mode, with full-row selection; the second appears on
        /// any other column while the grid has rows.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int c = 0;
            try
            {
                // With no current cell the lookup throws, and c stays 0.
                c = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch { }
            if (e.Button == MouseButtons.Right)
            {
                if (edit == 1 && c == 0)
                {
                    if (dgvSideEnt.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        contextMenuStrip1.Show(MousePosition);
                    }
                }
            }

            if (dgvSideEnt.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                if (c != 0)
                {
                    contextMenuStrip2.Show(MousePosition);
                }
            }
        }

        /// <summary>
        /// The main keyboard handler, attached both to the grid and to its text editor. It forwards
        /// function keys to buttons, resolves account entries in column 3, sets the stop column
        /// with Ctrl+S, and moves Enter to the next editable cell, adding rows as needed.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
            {
                return;
            }
            int r, r1, c;
            try
            {
                r = dgvSideEnt.CurrentCell.RowIndex;
                r1 = dgvSideEnt.CurrentCell.RowIndex;
                c = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch
            {
                // Without a current cell every index falls back to 0, so the column-specific Enter
                // branches below do not fire.
                r = 0;
                r1 = 0;
                c = 0;
            }

            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(dgvSideEnt, new DataGridViewCellEventArgs(dgvSideEnt.CurrentCell.ColumnIndex, dgvSideEnt.CurrentRow.Index));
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
            if (e.KeyCode == Keys.F3)
            {
                btnCloseBalanceTableSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.Enter)
                dgvSideEnt.EndEdit();
            // Enter on a filled column 1 jumps straight to column 2 of the same row.
            if (e.KeyCode == Keys.Enter && c == 1 && edit == 1 && dgvSideEnt.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();
                dgvSideEnt.CurrentCell = dgvSideEnt[2, r1];
            }

            // Enter on column 3 resolves the typed text as an account. Exactly one match fills
            // column 3 with its code (first field) and column 4 with its name (second field). Zero
            // or several matches open the account search dialog, preloaded with the text.
            if (e.KeyCode == Keys.Enter && c == 3 && edit == 1 && dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();
                if (rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1 && dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    dgvSideEnt.CurrentRow.Cells[4].Value = rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    dgvSideEnt.CurrentRow.Cells[3].Value = rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dgvSideEnt);
                    auto_size_col(dgvSideEnt);
                }
                else
                {
                    if (dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;
                        frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString();
                        frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        // The cells are filled only when the dialog reports select == 1, and then
                        // from its current row. Writing through Rows[r1] targets the row the user
                        // was editing.
                        if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dgvSideEnt.Rows[r1].Cells[3].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dgvSideEnt.Rows[r1].Cells[4].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(dgvSideEnt);
                            auto_size_col(dgvSideEnt);
                        }
                    }
                }
            }
            // Ctrl+S makes the current column the stop column and repaints the grid the same way
            // the binding-complete handler does.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dgvSideEnt.CurrentCell.ColumnIndex;
                for (int c1 = 0; c1 < dgvSideEnt.ColumnCount; c1++)
                {
                    dgvSideEnt.Columns[c1].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int c1 = (stopCol + 1); c1 < dgvSideEnt.ColumnCount; c1++)
                        dgvSideEnt.Columns[c1].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }

            }

            // Enter on any row except the last moves to the next cell. typescount is the number of
            // columns Enter walks through before wrapping: all of them when stopCol is 0,
            // otherwise stopCol + 1. For example, with stopCol 3, Enter in column 2 goes to column
            // 3, and Enter in column 3 goes to column 1 of the next row.
            if (e.KeyData == Keys.Enter && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
            {
                dgvSideEnt.EndEdit();
                int typescount = 0;
                if (stopCol == 0) typescount = dgvSideEnt.ColumnCount; else typescount = stopCol + 1;

                int col = dgvSideEnt.CurrentCell.ColumnIndex;
                int row = dgvSideEnt.CurrentCell.RowIndex;
                int cell_row = dgvSideEnt.CurrentCell.RowIndex;

                if (col < typescount - 1)
                {
                    // Hidden columns directly after the current one are skipped before the final
                    // step of one column.
                    for (int i = col; i < (dgvSideEnt.ColumnCount - 1); i++)
                        if (!dgvSideEnt.Columns[col + 1].Visible)
                        {
                            col = col + 1;
                        }
                    col += 1;
                }
                else
                {
                    col = 1;
                    row += 1;
                }
                // When the target is the grid's last row, a blank row is first added to dt1 and
                // the grid is rebound, so there is always a row below the cursor.
                if (row == dgvSideEnt.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dgvSideEnt.DataSource = dt1;
                    row_num(dgvSideEnt);
                }
                try
                {
                    dgvSideEnt.CurrentCell = dgvSideEnt[col, row];
                }
                catch
                {
                    // If the computed cell cannot be selected, the cursor goes to column 1 of the
                    // following row instead. A row is added first when the edit began on the
                    // second-to-last row, so that row exists.
                    if (cell_row == dgvSideEnt.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dgvSideEnt.DataSource = dt1;
                        row_num(dgvSideEnt);
                    }
                    dgvSideEnt.CurrentCell = dgvSideEnt[1, row + 1];

                }
            }
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                dgvSideEnt.EndEdit();
            }
        }

        /// <summary>
        /// Column widths are recalculated each time the cursor leaves a row.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(dgvSideEnt);
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Deletion by the grid itself is always cancelled, so rows are removed only through
            // the form's own buttons, such as btnDelRow, which F4 triggers.
            e.Cancel = true;
        }

        private void txtAccID7_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0)
                return;
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID7.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID7.Text;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID7.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtaccName7.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID7.Focus();

            }
        }

        private void txtAccID7_Leave(object sender, EventArgs e)
        {
            // A code that the account search does not find clears both the code and the name
            // boxes.
            if (rec.Search_acc_name(txtAccID7.Text).Rows.Count == 0)
            {
                txtAccID7.Clear();
                txtaccName7.Clear();
            }
        }

        private void txtAmt7_Enter(object sender, EventArgs e)
        {
            // Records that amount box 7 is the active one.
            AmtSelected = 7;
        }

        private void txtAmt7_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt7);
            try
            {
                // The amount is reformatted with group separators, and the decimal pattern is read
                // from field 18 of Point_DT. If that field held "00", 1234.5 would become
                // "1,234.50". Text that does not convert is left unchanged.
                this.txtAmt7.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.txtAmt7.Text)));
            }
            catch { }
        }
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword f = new frmBookPassword();
            // Without a book number the dialog is not shown.
            if (txtBookNo.Text == string.Empty)
                return;
            f.SetPassord = true;
            f.BookNo = txtBookNo.Text;
            f.Voucher = "Prj";
            f.ShowDialog();
        }
        private void txtCostIDSet_Leave(object sender, EventArgs e)
        {
            // The cost centre is copied only in edit mode.
            if (edit == 1)
                txtCostID.Text = txtCostIDSet.Text;
        }
        /// <summary>
        /// Checks the book's sequence by comparing the first two fields of the row from
        /// chck_prjpay_sort. Equal values, such as 120 and 120, report a sound sequence; unequal
        /// values, such as 120 and 118, report a broken one. No message appears when the form table
        /// is empty, when no row comes back, or when the first field is empty.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            int typ = 0;
            if (acc.chck_prjpay_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_prjpay_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
                return;
            if (Convert.ToInt64(acc.chck_prjpay_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_prjpay_sort(txtBookNo.Text).Rows[0][1].ToString()))
                typ = 1;
            if (typ == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (typ == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// Renumbers the book in ascending order after checking the document name, the recycle bin
        /// and the user's confirmation. Afterwards the form is reloaded.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtDocName.Focus();
                return;
            }
            set_optons();
            // The value passed is one less than the entered start number, so a start of 1 passes
            // 0.
            int num = Convert.ToInt32(txtStartNo.Text) - 1;
            // Renumbering is refused while the recycle table returns any rows.
            if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر" + "  " + "لأن سلة الحذوفات غير فارغة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    acc.sort_Prjpay_not_no(Convert.ToInt32(txtBookNo.Text), num);
                    frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    btnReload.PerformClick();

                }

            }

        }
        /// <summary>
        /// Opens the journal report for the current document if the user holds permission field 16.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty)
                return;
            Gen gen = new Gen();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (Convert.ToBoolean(dt.Rows[0][16].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\n"
                    + "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == string.Empty)
                return;
            // frmMain keeps a single journal window. Any existing one is closed and replaced, so
            // it always shows the current document.
            if (ALTENIX.PL.frmMain.get_main.journal == null)
            {
                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
            }
            else
            {
                ALTENIX.PL.frmMain.get_main.journal.Close();
                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
            }

        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // Opens the report chooser for this book with both voucher reports turned on.
            if (txtBookNo.Text != string.Empty)
            {
                frmFastReportVoucher frm = new frmFastReportVoucher();

                frm.voucher = "ProjectRec"; frm.book = txtBookNo.Text; frm.RptNum1 = true; frm.RptNum2 = true;
                frm.lblRbtTitle1.Text = "دفعة مشروع"; frm.lblRbtTitle2.Text = "القيود الجانبية";
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Builds and prints or previews the voucher report, with one report row per filled account
        /// line. Each row repeats the company, voucher and project header fields.
        /// </summary>
        void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            System.Data.DataTable owner_dt = new System.Data.DataTable();

            owner_dt = gen.get_owner();
            FastReport.Report report1 = new FastReport.Report();
            System.Data.DataTable report_dt = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();

            System.Data.DataTable logo = new System.Data.DataTable();
            logo = gen.get_logo();
            string image_path = "";
            try
            {
                // logo.png is deleted and then rewritten from the stored image bytes. When the
                // stored value is null, no logo file is left behind.
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch { }
            try
            {
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    byte[] MyData = (byte[])logo.Rows[0][0];
                    MemoryStream stream = new MemoryStream(MyData);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(fs);
                    fs.Close();
                    stream.Close();
                }
            }
            catch {  }
            try
            {
                // The report receives the logo's path under the application base directory.
                image_path = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            string amt_in_words = "";
            string op_num = "";
            // The journal entry number is empty when getCurrentJournalVocherOP returns no rows.
            op_num = (gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows.Count > 0) ? gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows[0][0].ToString() : "";
            string bar_code = gen.generateVoucherBarcode(this.txtDoc.Text).Rows[0][0].ToString();
            DataAccessLayer1 Gen = new DataAccessLayer1();
            System.Collections.Generic.List<CurrencyInfo> _details = new System.Collections.Generic.List<CurrencyInfo>();
            _details.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));

            try
            {
                // The debit total is written out in words, in Arabic or English according to the
                // language setting. If conversion fails, the words stay empty.
                ToWord td = new ToWord(Convert.ToDecimal(txtDebitTotal.Text), _details[0]);
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    amt_in_words = td.ConvertToArabic();
                else
                    amt_in_words = td.ConvertToEnglish();
            }
            catch { }
            // main table
            dt.Rows.Clear();
            dt.Columns.Clear();
            dt.Columns.Add("مدين Debit", typeof(string));
            dt.Columns.Add("دائن Credit", typeof(string));
            dt.Columns.Add("رمز الحساب Acc ID", typeof(string));
            dt.Columns.Add("اسم الحساب Acc Name", typeof(string));
            // Seven fixed lines are built: boxes 1 to 4 fill the debit column, and boxes 5 to 7
            // fill the credit column.
            for (int i = 0; i < 7; i++)
                dt.Rows.Add();

            dt.Rows[0]["مدين Debit"] = txtAmt1.Text;
            dt.Rows[0]["رمز الحساب Acc ID"] = txtAccID1.Text;
            dt.Rows[0]["اسم الحساب Acc Name"] = txtaccName1.Text;

            dt.Rows[1]["مدين Debit"] = txtAmt2.Text;
            dt.Rows[1]["رمز الحساب Acc ID"] = txtAccID2.Text;
            dt.Rows[1]["اسم الحساب Acc Name"] = txtaccName2.Text;

            dt.Rows[2]["مدين Debit"] = txtAmt3.Text;
            dt.Rows[2]["رمز الحساب Acc ID"] = txtAccID3.Text;
            dt.Rows[2]["اسم الحساب Acc Name"] = txtaccName3.Text;

            dt.Rows[3]["مدين Debit"] = txtAmt4.Text;
            dt.Rows[3]["رمز الحساب Acc ID"] = txtAccID4.Text;
            dt.Rows[3]["اسم الحساب Acc Name"] = txtaccName4.Text;

            dt.Rows[4]["دائن Credit"] = txtAmt5.Text;
            dt.Rows[4]["رمز الحساب Acc ID"] = txtAccID5.Text;
            dt.Rows[4]["اسم الحساب Acc Name"] = txtaccName5.Text;

            dt.Rows[5]["دائن Credit"] = txtAmt6.Text;
            dt.Rows[5]["رمز الحساب Acc ID"] = txtAccID6.Text;
            dt.Rows[5]["اسم الحساب Acc Name"] = txtaccName6.Text;

            dt.Rows[6]["دائن Credit"] = txtAmt7.Text;
            dt.Rows[6]["رمز الحساب Acc ID"] = txtAccID7.Text;
            dt.Rows[6]["اسم الحساب Acc Name"] = txtaccName7.Text;

            // report table
            report_dt.Rows.Clear();
            report_dt.Columns.Clear();
            report_dt.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            report_dt.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            report_dt.Columns.Add("التلفون Tel", typeof(string));
            report_dt.Columns.Add("الفاكس Fax", typeof(string));
            report_dt.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            report_dt.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            report_dt.Columns.Add("صندوق البريد PoBox", typeof(string));
            report_dt.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            report_dt.Columns.Add("شعار المنشأة Logo", typeof(string));
            report_dt.Columns.Add("المستخدم الحالي Current user", typeof(string));
            report_dt.Columns.Add("التفقيط Spotting", typeof(string));
            report_dt.Columns.Add("باركود السند Document Barcode", typeof(string));

            report_dt.Columns.Add("التاريخ Date", typeof(string));
            report_dt.Columns.Add("الرقم No", typeof(string));
            report_dt.Columns.Add("ملاحظات Remarks", typeof(string));
            report_dt.Columns.Add("المستند Document", typeof(string));
            report_dt.Columns.Add("بيان القيد المالي details", typeof(string));
            report_dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            report_dt.Columns.Add("الدفتر Book", typeof(string));
            report_dt.Columns.Add("المشروع Project", typeof(string));
            report_dt.Columns.Add("المالك Owner", typeof(string));
            report_dt.Columns.Add("رقم الدفعة Stage No", typeof(string));
            report_dt.Columns.Add("نسبة انجاز الدفعة السابقة previous percentage completion", typeof(string));
            report_dt.Columns.Add("نسبة انجاز الدفعة الحالية Current percentage completion", typeof(string));
            report_dt.Columns.Add("صافي نسبة الانجاز Net percentage completion", typeof(string));
            report_dt.Columns.Add("مدين Debit", typeof(string));
            report_dt.Columns.Add("دائن Credit", typeof(string));
            report_dt.Columns.Add("رمز الحساب Acc ID", typeof(string));
            report_dt.Columns.Add("اسم الحساب Acc Name", typeof(string));
            report_dt.Columns.Add("مجموع مدين Debit Total", typeof(string));
            report_dt.Columns.Add("مجموع دائن Credit Total", typeof(string));

            int cnt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["مدين Debit"].ToString() == string.Empty && dt.Rows[i]["دائن Credit"].ToString() == string.Empty)
                    continue;
                report_dt.Rows.Add();
                report_dt.Rows[cnt]["اسم المنشأة عربي Company Name Arabic"] = owner_dt.Rows[0][0].ToString();
                report_dt.Rows[cnt]["اسم المنشأة انجليزي Company Name English"] = owner_dt.Rows[0][1].ToString();
                report_dt.Rows[cnt]["التلفون Tel"] = owner_dt.Rows[0][2].ToString();
                report_dt.Rows[cnt]["الفاكس Fax"] = owner_dt.Rows[0][3].ToString();
                report_dt.Rows[cnt]["العنوان عربي Adress Arabic"] = owner_dt.Rows[0][4].ToString();
                report_dt.Rows[cnt]["العنوان انجليزي Adress Engilish"] = owner_dt.Rows[0][5].ToString();
                report_dt.Rows[cnt]["صندوق البريد PoBox"] = owner_dt.Rows[0][6].ToString();
                // The tax number comes from field 15 of the owner row, while the contact fields
                // come from fields 0 to 6.
                report_dt.Rows[cnt]["الرقم الضريبي Tax No"] = owner_dt.Rows[0][15].ToString();
                report_dt.Rows[cnt]["شعار المنشأة Logo"] = image_path;
                report_dt.Rows[cnt]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                report_dt.Rows[cnt]["باركود السند Document Barcode"] = bar_code;
                report_dt.Rows[cnt]["التفقيط Spotting"] = amt_in_words;



                report_dt.Rows[cnt]["التاريخ Date"] = dtpDate.Text;
                report_dt.Rows[cnt]["الرقم No"] = txtEntNo.Text;
                report_dt.Rows[cnt]["ملاحظات Remarks"] = txtRemarks.Text;
                report_dt.Rows[cnt]["المستند Document"] = txtDoc.Text;
                report_dt.Rows[cnt]["بيان القيد المالي details"] = txtDeteles.Text;
                report_dt.Rows[cnt]["رقم قيد اليومية Journal entry number"] = op_num;
                report_dt.Rows[cnt]["الدفتر Book"] = txtBook.Text;
                report_dt.Rows[cnt]["المشروع Project"] = btnPrj.Text;
                report_dt.Rows[cnt]["المالك Owner"] = txtOwner.Text;

                report_dt.Rows[cnt]["رقم الدفعة Stage No"] = txtStageNo.Text;
                report_dt.Rows[cnt]["نسبة انجاز الدفعة السابقة previous percentage completion"] = txtPrevPrec.Text;
                report_dt.Rows[cnt]["نسبة انجاز الدفعة الحالية Current percentage completion"] = txtCurentPrev.Text;
                report_dt.Rows[cnt]["صافي نسبة الانجاز Net percentage completion"] = txtNetPerce.Text;

                report_dt.Rows[cnt]["مدين Debit"] = dt.Rows[i]["مدين Debit"];
                report_dt.Rows[cnt]["دائن Credit"] = dt.Rows[i]["دائن Credit"];
                report_dt.Rows[cnt]["رمز الحساب Acc ID"] = dt.Rows[i]["رمز الحساب Acc ID"];
                report_dt.Rows[cnt]["اسم الحساب Acc Name"] = dt.Rows[i]["اسم الحساب Acc Name"];
                report_dt.Rows[cnt]["مجموع مدين Debit Total"] = txtDebitTotal.Text;
                report_dt.Rows[cnt]["مجموع دائن Credit Total"] = txtCreditTotal.Text;

                cnt++;
            }
            // The report layout file is chosen by getFastReportVoucher from the voucher type and
            // book number, and it is loaded from the FastReport folder.
            report1.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("ProjectRec", this.txtBookNo.Text).Rows[0][0].ToString());
            report1.RegisterData(report_dt, "ALTENIX");
            report1.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // The number of copies comes from the print-all dialog when printGroup is set, and
                // from the printer selection dialog otherwise.
                if (printGroup == false)
                    report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup == true)
                    report1.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                report1.Print();
                // After the main voucher, printExtraFinance runs only when the second debit total
                // is above zero.
                if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                    printExtraFinance();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew ifrm = new frmFastReportPrintPrevew();
                // Preview prepares the report into the preview control of a new form and enables
                // the print dialog there.
                report1.PrintSettings.ShowDialog = true;
                report1.Preview = ifrm.preview1;
                report1.Prepare();
                report1.ShowPrepared();
                ifrm.Show();
            }
        }

        private void btnExportToExel1_Click(object sender, EventArgs e)
        {
            // Export is available only outside edit mode. It sends the side-entry grid and the
            // form's title to the export dialog.
            if (edit == 1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = this.dgvSideEnt;
            frm.titl = this.Text;
            frm.ShowDialog();
        }
    }
}
