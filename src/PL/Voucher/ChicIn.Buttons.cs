/*
 * Handles the toolbar, grid and field events of the cheque-receipt voucher form ChicIn. These
 * cover row editing in dataGridView1, copying the shown voucher into a chosen cheque book,
 * deletion to the recycle bin, renumbering and sequence checks of a book, bulk posting and
 * unposting, jumping to a record and the attachment side panel. The handlers share state kept in
 * the partial class. edit gates grid editing, dt holds the current book's records, and position is
 * the zero-based index into dt. txtBookNo, txtDoc and txtLastIntID identify the current book,
 * document key and internal record. Actions that change data usually check the user's row from
 * gen.chech_admin_user, confirm through the shared frmTowBtn or frmOK instances, call acc or gen,
 * and then reload through btnReload or through get_last_ent_no followed by
 * get_last_checquIn_deteles.
 */
using ALTENIX.DAL;
using ALTENIX.PL.Account;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicIn : Form
    {
        /// <summary>
        /// Inserts a blank row above the current row, only while edit is 1. A row is appended to
        /// dt1 and the grid rebound. Each row from the end down to just below the current one then
        /// takes the content of the row above it, which pushes the current row's content one place
        /// down. Example: with rows A, B, C and the cursor on B, the shift gives A, B, B, C, and
        /// clearing the cursor row leaves A, blank, B, C.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                int i = dataGridView1.CurrentCell.RowIndex;
                // Values are copied as their formatted text, so shifted cells end up holding
                // strings rather than their original typed values.
                for (int n = dataGridView1.RowCount - 1; n > i; n--)
                {
                    for (int m = 0; m < dataGridView1.Columns.Count; m++)
                    {
                        dataGridView1.Rows[n].Cells[m].Value = dataGridView1.Rows[n - 1].Cells[m].FormattedValue.ToString();
                    }
                }
                // Starts at column 1, so column 0 of the inserted row keeps the shifted value
                // until row_num is run over the grid.
                for (int x = 1; x < dataGridView1.Columns.Count; x++)
                {
                    dataGridView1.Rows[i].Cells[x].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        /// <summary>
        /// Fills the current cell from the nearest non-empty cell above it in the same column, only
        /// while edit is 1. Column 5 is never filled this way. Columns 2 and 3 form a pair, as do 6
        /// and 7, so picking either column also copies its partner from the same source row. If the
        /// scan runs past the first row, or a cell value is null, the exception is swallowed and
        /// copying stops at that point.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {

                    int i = dataGridView1.CurrentCell.RowIndex;
                    int m = dataGridView1.CurrentCell.ColumnIndex;
                    if (m == 5) return;
                    // On each pass, if the cell in row i-1 is empty, i steps back one row, so row
                    // i-1 ends as the closest filled row above. Example: cursor on row 5 with rows
                    // 4 and 3 empty in that column leaves i at 3, and the value is copied from row
                    // 2.
                    for (int n = 0; n < dataGridView1.Rows.Count; n++)
                    {
                        if (dataGridView1.Rows[i - 1].Cells[m].Value.ToString() == string.Empty) i--;

                    }
                    dataGridView1.CurrentRow.Cells[m].Value = dataGridView1.Rows[i - 1].Cells[m].Value;
                    // For 2 and 6 the partner is the column to the right; for 3 and 7 it is the
                    // column to the left.
                    if (m == 2)
                    {
                        dataGridView1.CurrentRow.Cells[m].Value = dataGridView1.Rows[i - 1].Cells[m].Value;
                        dataGridView1.CurrentRow.Cells[m + 1].Value = dataGridView1.Rows[i - 1].Cells[m + 1].Value;
                    }
                    if (m == 3)
                    {
                        dataGridView1.CurrentRow.Cells[m].Value = dataGridView1.Rows[i - 1].Cells[m].Value;
                        dataGridView1.CurrentRow.Cells[m - 1].Value = dataGridView1.Rows[i - 1].Cells[m - 1].Value;
                    }
                    if (m == 6)
                    {
                        dataGridView1.CurrentRow.Cells[m].Value = dataGridView1.Rows[i - 1].Cells[m].Value;
                        dataGridView1.CurrentRow.Cells[m + 1].Value = dataGridView1.Rows[i - 1].Cells[m + 1].Value;
                    }
                    if (m == 7)
                    {
                        dataGridView1.CurrentRow.Cells[m].Value = dataGridView1.Rows[i - 1].Cells[m].Value;
                        dataGridView1.CurrentRow.Cells[m - 1].Value = dataGridView1.Rows[i - 1].Cells[m - 1].Value;
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes the selected grid rows after a yes/no prompt on the shared frmTowBtn dialog,
        /// whose select field is 0 when declined. A grid with a single row is left alone without
        /// asking.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;
            try
            {
                foreach (DataGridViewRow i in this.dataGridView1.SelectedRows)
                {
                    // The last grid row is never removed. Row numbers are refreshed through
                    // row_num afterwards, and any exception is swallowed.
                    if (i.Index != this.dataGridView1.Rows.Count - 1)
                    {
                        this.dataGridView1.Rows.Remove(i);
                    }
                }
                row_num(dataGridView1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a new voucher in a chosen cheque book with the lines of the one on screen. The
        /// order of steps is fixed. First comes the command check 29/2 (a true result from
        /// gen.UserCmdMsg aborts), then set_optons, the read-only check and a confirmation. Next a
        /// book is picked in frmChequeINBook and its password is checked through
        /// gen.BookPasswordRequr. Only after all of these is edit set and the new header inserted
        /// with acc.add_checqueINNo_no, followed by write() and call_balance.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if ( gen.UserCmdMsg("29", 2) )
                return;
            set_optons();
            // The read_only column of the user's permission row blocks any change; the same check
            // guards posting, unposting and deletion below.
            if ((Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()) == true))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                frmChequeINBook frmChequeINBook = new frmChequeINBook();
                frmChequeINBook.ShowDialog();
                try
                {
                    if (frmChequeINBook.select == 1)
                    {
                        // A failed book password returns from the whole handler, before edit is
                        // set or any record is inserted.
                        if ( ! gen.BookPasswordRequr(frmChequeINBook.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "ChicIn") )
                        {
                            return;
                        }
                        // Book number, name and start number come from columns 0, 1 and 2 of the
                        // picked book row. txtBook shows number and name together.
                        this.txtBook.Text = "دفتر :" + frmChequeINBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        this.txtBook.Text += " - " + frmChequeINBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        this.txtBookNo.Text = frmChequeINBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        this.txtStartNo.Text = frmChequeINBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        this.txtBookName.Text = frmChequeINBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        // Column 1 of every line except the last is blanked before the book's
                        // options are read again.
                        for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                            dataGridView1.Rows[i].Cells[1].Value = "";
                        read_option();
                        read_col_option();
                    }
                }
                catch { }
                // A book picker closed without a choice (select 0) ends the copy here.
                if (frmChequeINBook.select == 0) return;
                edit = 1;
                // Column 12 of the options row decides whether the copy takes the current date
                // instead of the displayed voucher date.
                if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                    this.dtpDate.Value = System.DateTime.Now;
                // A fresh internal ID comes from acc.get_last_cecqueINID. The entry number is what
                // acc.get_checque_no returns for the book, unless that value is 1, in which case
                // the book's start number is used. When Einvoice.IsDocStartFromOne() is true,
                // Einvoice.LastDocSerial overrides both.
                this.txtLastIntID.Text = acc.get_last_cecqueINID().Rows[0][0].ToString();
                if (Convert.ToInt32(acc.get_checque_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    this.txtEntNo.Text = acc.get_checque_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else this.txtEntNo.Text = txtStartNo.Text;
                if (Einvoice.IsDocStartFromOne()) this.txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                gen.DocPeriodAcive(txtDoc.Text,dtpDate.Value, false);
                enable_btn();
                // Document key is name prefix, book number, a slash and entry number; e.g. prefix
                // "CH", book 3 and entry 27 give "CH3/27". It is built before the header insert,
                // which stores it.
                this.txtDoc.Text = this.txtDocName.Text + this.txtBookNo.Text + "/" + this.txtEntNo.Text;
                acc.add_checqueINNo_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);

                // Column 9 of every line except the last is blanked before the period check and
                // write().
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    dataGridView1.Rows[i].Cells[9].Value = "";
                gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
                write();
                call_balance();
                try
                {
                    // txtPosition shows the count of records now in the book, or 1 if reading them
                    // fails.
                    txtPosition.Text = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                }
                catch { txtPosition.Text = "1"; }
            }
        }
        /// <summary>
        /// Chooses a right-click menu by column. contextMenuStrip1 appears only in column 0 while
        /// editing; contextMenuStrip2 appears in any other column, whether editing or not. With no
        /// current cell the column is taken as 0.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int i = 0;
            try
            {
                i = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            if (e.Button == MouseButtons.Right && edit == 1 && i == 0)
            {
                this.contextMenuStrip1.Show(Control.MousePosition);
            }
            // This empty-grid check comes after the contextMenuStrip1 decision, so it only
            // suppresses contextMenuStrip2.
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && i != 0)
            {
                this.contextMenuStrip2.Show(Control.MousePosition);
            }
        }
        /// <summary>
        /// This and the following menu items only forward to toolbar buttons through PerformClick,
        /// so each runs that button's own checks and confirmation.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// An ID that matches no account in rec.Search_acc_name clears both the ID and the name
        /// box.
        /// </summary>
        private void txtBankID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtBankID.Text).Rows.Count == 0)
            {
                txtBankID.Clear();
                txtBankName.Clear();
            }
        }
        /// <summary>
        /// Non-numeric text is cleared first. The amount is then reformatted with thousands
        /// separators and the decimal part taken from the Digits_NO option. If that option holds
        /// "00", the pattern is "#,0.00" and 1234.5 becomes 1,234.50. An empty box makes
        /// Convert.ToDecimal throw, and the empty catch leaves it empty.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            txtAmount.BackColor = Color.White;
            chk_numiric(txtAmount);
            try
            {
                txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Empties the box when decimal.TryParse rejects its text; the parse uses the current
        /// culture's number format.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal num;
            bool b = decimal.TryParse(txt.Text, out num);
            if (b == false)
                txt.Clear();
        }
        /// <summary>
        /// The name box is yellow while focused and white again once focus leaves.
        /// </summary>
        private void txtBankName_Enter(object sender, EventArgs e)
        {
            txtBankName.BackColor = Color.Yellow;
        }
        private void txtBankName_Leave(object sender, EventArgs e)
        {
            txtBankName.BackColor = Color.White;
        }
        /// <summary>
        /// The export dialog gets the grid control itself and the form's title; the wait cursor
        /// covers the time until the dialog opens.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frmExportToExel = new frmExportToExel();
            frmExportToExel.dgv = dataGridView1;
            frmExportToExel.titl = this.Text;
            frmExportToExel.ShowDialog();
        }
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import menu opens next to the button, offset by the button's width both across
            // and down.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }
        /// <summary>
        /// Renumbers every voucher of the current book in ascending order and renames each document
        /// to match, through acc.sort_checqueIn_no. It needs a non-blank document name and refuses
        /// while book.recycle() returns any rows. After a confirmation it runs the renumbering,
        /// reports success and reloads through btnReload.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
                return;
            }
            set_optons();

            // The base passed to the renumbering is the start number minus one; e.g. start number
            // 100 gives 99. Non-numeric start text throws here, as there is no try block.
            int from = Convert.ToInt32(txtStartNo.Text) - 1;
            if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 0) return;
                else
                {
                    acc.sort_checqueIn_no(Convert.ToInt32(txtBookNo.Text), from);
                    frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    btnReload.PerformClick();
                }
            }
        }
        /// <summary>
        /// Reports whether the book's sequence is in order by comparing the two values in the first
        /// row of acc.chck_chkIn_sort, as 64-bit integers. Equal values give the sound message and
        /// unequal ones the broken message.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            int chk = 0;
            // With no loaded records, no result row, or an empty first value, the check returns
            // without any message.
            if (acc.chck_chkIn_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_chkIn_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            if (Convert.ToInt64(acc.chck_chkIn_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_chkIn_sort(txtBookNo.Text).Rows[0][1].ToString()))
                chk = 1;
            if (chk == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (chk == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// Opens frmPostEnt in post mode over the whole book. The user must not be read-only and
        /// must have column 5 of the permission row set. A book with no records does nothing. The
        /// form reloads through btnReload only when the dialog reports select 1.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            if ((Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()) == true))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if ((Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()) == false))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable dtchk = new DataTable();
            dtchk = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            if (dtchk.Rows.Count == 0)
                return;
            frmPostEnt frmPostEnt = new frmPostEnt();
            frmPostEnt.lblFrom1.Text = txtStartNo.Text;
            // The chk_no of the final row is passed as the count, so the row order returned by
            // acc.get_last_ChecueINNo_no matters here.
            frmPostEnt.lblEntCount.Text = dtchk.Rows[dtchk.Rows.Count - 1][(int)PRM_CheckInBook.chk_no].ToString();
            frmPostEnt.txtBookNo.Text = txtBookNo.Text;
            frmPostEnt.voucher = "chicin";
            frmPostEnt.lblVoucher.Text = " ترحيل جماعي لشيكات القبض";
            frmPostEnt.chkAll.Text = "ترحيل كامل الدفتر";
            frmPostEnt.act = "post";
            frmPostEnt.ShowDialog();
            if (frmPostEnt.select == 1)
                btnReload.PerformClick();
        }
        /// <summary>
        /// Same flow as btnPost_Click, but with act "unpost". It is guarded by column 3 of the
        /// user's permission row instead of column 5.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if ((Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()) == true))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if ((Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()) == false))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable dtchk = new DataTable();
            dtchk = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            if (dtchk.Rows.Count == 0)
                return;
            frmPostEnt frmPostEnt = new frmPostEnt();
            frmPostEnt.lblFrom1.Text = txtStartNo.Text;
            frmPostEnt.lblEntCount.Text = dtchk.Rows[dtchk.Rows.Count - 1][(int)PRM_CheckInBook.chk_no].ToString();
            frmPostEnt.txtBookNo.Text = txtBookNo.Text;
            frmPostEnt.voucher = "chicin";
            frmPostEnt.chkAll.Text = "الغاء ترحيل كامل الدفتر";
            frmPostEnt.lblVoucher.Text = "الغاء ترحيل جماعي لشيكات القبض";
            frmPostEnt.act = "unpost";
            frmPostEnt.ShowDialog();
            if (frmPostEnt.select == 1)
                btnReload.PerformClick();
        }
        /// <summary>
        /// Jumps to a record number typed into the shared frmGoToRecord dialog. The number is
        /// clamped to 1..dt.Rows.Count and the navigation buttons are set to match. position
        /// becomes the zero-based index, and the voucher and its lines are reloaded. Example: with
        /// 10 records, entering 15 shows 10, disables Next and Last, enables Back and First, and
        /// sets position to 9.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // Text that is not a number makes Convert.ToInt32 throw; the catch leaves the
                // typed text shown and loads nothing.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                // The checks run one after another on the possibly rewritten text, so later checks
                // see the clamped value.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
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

                // The dialog counts from 1 while position indexes dt from 0.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_ent_no();
                get_last_checquIn_deteles();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends the current voucher to the recycle bin after a confirmation. Before asking, it
        /// stops on several conditions: the command check 29/4, a read-only user, or a checked
        /// voucher (chkChecked) when column 6 of the permission row is false. It also stops on a
        /// frozen status, a reservation reported by gen.ChkDocRes, and a linked cheque whose status
        /// in column 2 of rec.getCheqToExcute triggers the executed-cheque message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("29", 4) )
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if ((Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) == false) && chkChecked.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if ( gen.ChkDocRes(txtLastIntID.Text, "ChicIn").Rows.Count > 0)
            {
                // The message names the value in the first column of the reservation row.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "ChicIn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (this.lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (this.rec.getCheqToExcute(this.txtDoc.Text).Rows.Count > 0)
            {
                if (this.rec.getCheqToExcute(this.txtDoc.Text).Rows[0][2].ToString() == "حصّل")
                {
                    frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً\nCheque Exeucted Currently";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف القيد الحالي";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // Marks the document deleted and passes header and lines to the recycle routines.
                // It then sets both back to the unposted status text, moves position back one and
                // re-reads dt for the book.
                gen.setDocDeleted(txtDoc.Text, true);
                acc.sent_chicIn_no_to_recycle(txtDoc.Text);
                acc.sent_ent_detles_to_recycle(txtDoc.Text);
                acc.post_checqueIn_deteles( txtDoc.Text, "غير مرحل");
                acc.post_chequeIn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                position--;
                txtPosition.Text = (position + 1).ToString();
                dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                // Deleting the first record moves to the new first one. Deleting the only record
                // leaves position at -1 and the text at 0. The following block turns that 0 into 1
                // and disables edit, delete, print, duplicate and export.
                if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                // The recycle button's icon is picked by whether gen.recycle() returns any rows.
                if (gen.recycle().Rows.Count > 0)
                    frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                else
                    frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                }
                // Example: deleting record 3 of 5 leaves position 1, text 2 and 4 rows in dt, so
                // Back, First, Next and Last all end up enabled.
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                try
                {
                    get_last_ent_no();
                    get_last_checquIn_deteles();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns every control nested at any depth under control whose runtime type is exactly
        /// type; subclasses do not match. The results from each child's subtree come before the
        /// direct children, and the control passed in is never included itself.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// Each formatted cell's tooltip is set to its value's text. A null value throws inside the
        /// try, and the tooltip stays as it was.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch
            {

            }
        }
        /// <summary>
        /// F12 while editing opens the shared account search in mode 1. It copies the picked
        /// account's ID and name from columns 0 and 1 of the search grid.
        /// </summary>
        private void txtBankID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F12 && edit == 1)
            {
                ALTENIX.PL.Account.frmAccNameSearch searchForm = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch;
                searchForm.mode = 1;
                searchForm.ShowDialog();
                try
                {
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        txtBankID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBankName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Keyboard deletion of grid rows is always cancelled, so rows leave the grid only through
        /// btnDelRow_Click and its confirmation.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, only while
        /// edit is 1; rows above are untouched. Example: cursor on row 2 of a 6-row grid in column
        /// 4 makes rows 3 to 5 take row 2's column-4 value.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int i = dataGridView1.CurrentCell.RowIndex;
            int m = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int n = i + 1; n < dataGridView1.RowCount; n++)
                        dataGridView1.Rows[n].Cells[m].Value = dataGridView1.Rows[i].Cells[m].Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the attachment form for this voucher unless its status is frozen. It passes the
        /// document key, the voucher type "ChicIn" and the internal ID. When the side panel is
        /// visible and the form reports an added attachment, the panel is pointed at the document
        /// again and refreshed.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
            frm.Doc = txtDoc.Text;
            frm.Voucher = "ChicIn";
            frm.VoucherID = txtLastIntID.Text;
            frm.ShowDialog();
            if (tabControl2.Visible && frm.AttAppend)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Lists the current document's attachments in frmGetAttachVoucher; unlike adding, viewing
        /// checks no status.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.doc = txtDoc.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// Toggles the attachment side panel. Showing saves tabControl1's location and size in
        /// tabxL, tabyL, tabW and tabH, then shrinks its width by 40% and shifts it right by that
        /// amount. tabControl2 takes the freed width, with DocNovigatAttach embedded as a child
        /// form. Hiding restores the saved geometry, so IsShow must stay in step with those fields.
        /// Example: width 1000 at X 10 becomes width 600 at X 410, beside a 400-wide tabControl2.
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
                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                this.tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                DocNovigatAttach.Doc = txtDoc.Text;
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
                btnSwtch.Image = Properties.Resources.image_link;
            }
        }

        /// <summary>
        /// Runs once the form is first displayed. DoEvents processes pending messages, such as
        /// painting, before load() runs, and then columns are sized and blank dates defaulted.
        /// </summary>
        private void ChicIn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            load();
            auto_size_col(dataGridView1, 0);
            this.dateTextValidate(dtpChecqueDate);
            this.dateTextValidate(dtpDate);
            TabControl tab = new TabControl();
            // When column 5 of the user's permission row for command 29 is false, tabPage3 is
            // moved into an unused TabControl. This takes it out of tabControl1 and hides it.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("29").Rows[0][5].ToString()))
            {
                tabPage3.Parent = tab;

                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Blank or all-zero picker text is replaced with the current date and time. The single |
        /// evaluates both comparisons, which gives the same result as || for bool operands.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
    }
}
