/*
 * Handles the toolbar, grid and menu actions of the sales-order form. These cover copying the
 * shown order into a new numbered document, sending it to the recycle bin, renumbering or checking
 * a book's sequence, and editing the line grid DGV_voucher. Most grid edits act only while the
 * shared edit field is 1, and many finish with row_num and call_balance to renumber lines and
 * refresh totals. Lines live in the grid and its bound DataTable dt1, while header values sit in
 * text boxes such as txtBookNo, txtEntNo, txtDoc and txtLastIntID that the acc object reads and
 * writes. Confirmations and errors go through the shared frmOK and frmTowBtn dialogs, whose select
 * field is read after ShowDialog returns.
 */
namespace ALTENIX.PL.Stock
{
    using ALTENIX;
    using ALTENIX.BL;
    using ALTENIX.PL;
    using ALTENIX.PL.Account;
    using ALTENIX.PL.Account.AccStatment;
    using ALTENIX.Properties;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmSalesOrder : Form
    {
        /// <summary>
        /// Creates a new order that keeps the displayed lines. It checks permissions, asks for
        /// confirmation, optionally switches to a chosen book and enters edit mode through write.
        /// It then allocates the next entry number and document name, inserts the header with
        /// add_SalesOrder_no and right away rewrites it with update_SalesOrder_no using the current
        /// header fields.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for command "18" with code 2 stops the action before
            // anything else runs.
            if (gen.UserCmdMsg("18", 2))
            {
                return;
            }
            // set_optons runs ahead of every check, so it runs even when the read-only test below
            // refuses the user.
            this.set_optons();
            // Column 4 of the user's row from chech_admin_user is read as a boolean; when it is
            // true, only the read-only message is shown and nothing is created.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Only select == 1 continues; any other answer leaves the form as it was.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Outside the simplified edition a book must be picked; in that edition the
                    // book already in txtBookNo is reused.
                    if (!this.gen.IsSimpyfiedEddition())
                    {
                        frmSalesOrderBook book = new frmSalesOrderBook();
                        book.ShowDialog();
                        try
                        {
                            if (book.select == 1)
                            {
                                // If the chosen book needs a password and BookPasswordRequr
                                // returns false, the whole copy is abandoned before any header box
                                // changes.
                                if (!this.gen.BookPasswordRequr(book.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "SalesOrder"))
                                {
                                    return;
                                }
                                // The book grid's column 0 gives the number, column 1 the name and
                                // column 2 the starting entry number; txtBook shows them as
                                // "number - name" after its prefix text.
                                this.txtBook.Text = "دفتر :" + book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                this.txtBook.Text = this.txtBook.Text + " - " + book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                this.txtBookNo.Text = book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                this.txtStartNo.Text = book.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                this.txtBookName.Text = book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                this.read_option();
                                this.read_col_option();
                                // Rows.Count - 1 skips the grid's trailing new-row placeholder;
                                // every copied line gets column 12 set to "False" and column 11
                                // cleared, so those two values of the source are not carried into
                                // the copy.
                                for (int j = 0; j < (this.DGV_voucher.Rows.Count - 1); j++)
                                {
                                    this.DGV_voucher.Rows[j].Cells[12].Value = "False";
                                    this.DGV_voucher.Rows[j].Cells[11].Value = "";
                                }
                            }
                        }
                        catch
                        {
                        }
                        // A cancelled book dialog (select 0) stops here; exceptions thrown while
                        // reading the book grid were swallowed above, so this check still decides
                        // whether to go on.
                        if (book.select == 0)
                        {
                            return;
                        }
                    }
                    // edit = 1 puts the form in edit mode, which the grid handlers further down
                    // check before changing rows.
                    this.edit = 1;
                    this.write();
                    // When column 12 of the owner row is true, the copy is dated now instead of
                    // keeping the source document's date.
                    if (Convert.ToBoolean(this.gen.get_owner().Rows[0][12].ToString()))
                    {
                        this.dtpDate.Value = DateTime.Now;
                    }
                    // txtLastIntID is later passed to add_SalesOrder_no and to LastDocSerial, so
                    // it must be filled before either call.
                    this.txtLastIntID.Text = this.acc.get_last_SalesOrder_ID().Rows[0][0].ToString();
                    // A result of 1 from get_SalesOrder_no makes the entry number the book's
                    // starting number, e.g. a book starting at 500 gets 500; any other result is
                    // used as the entry number directly.
                    if (Convert.ToInt32(this.acc.get_SalesOrder_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0]) == 1)
                    {
                        this.txtEntNo.Text = this.txtStartNo.Text;
                    }
                    else
                    {
                        this.txtEntNo.Text = this.acc.get_SalesOrder_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0].ToString();
                    }
                    // When IsDocStartFromOne is true, the serial from LastDocSerial replaces the
                    // book-based number.
                    if (Einvoice.IsDocStartFromOne())
                    {
                        this.txtEntNo.Text = Einvoice.LastDocSerial(this.txtLastIntID.Text);
                    }
                    // The name is prefix, book number, "/" and entry number, e.g. prefix "SO",
                    // book 3 and entry 17 give "SO3/17"; this text is the key later used for
                    // deletion and attachments.
                    this.txtDoc.Text = (this.txtDocName.Text + this.txtBookNo.Text) + "/" + this.txtEntNo.Text;
                    // The header row is inserted with the book data and the literal "no"; the
                    // update call further down writes project, store, account, salesperson and
                    // Item_orgin onto the same entry number.
                    this.acc.add_SalesOrder_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);
                    this.enable_btn();
                    this.call_balance();
                    try
                    {
                        // The position becomes the number of documents in the book, placing the
                        // copy last; if the lookup throws, "1" is shown instead.
                        this.txtPosition.Text = this.acc.get_last_SalesOrder_no(Convert.ToInt32(this.txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        this.txtPosition.Text = "1";
                    }
                    // Navigation stays off while the unsaved copy is being edited.
                    this.txtPosition.Enabled = false;
                    this.btnNext.Enabled = false;
                    this.btnBack.Enabled = false;
                    this.acc.update_SalesOrder_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.btnPrj.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), this.txtSnum.Text, this.btnStor.Text, this.txtAccID.Text, "0", this.Item_orgin, this.txtSalerID.Text);
                    // The attachment pane is repointed to the new document name only when it is
                    // visible.
                    if (this.tabControl2.Visible)
                    {
                        DocNovigatAttach.Doc = this.txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the owner settings into Point_DT, which Decimal_Point_AddGrp reads for number
        /// patterns, and disables navigation. Outside edit mode the document is reloaded through
        /// load; in edit mode only read_col_option runs and load is not called.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            this.Point_DT = this.gen.get_owner();
            this.btnNext.Enabled = false;
            this.btnBack.Enabled = false;
            this.btnLastest.Enabled = false;
            this.btnfirstest.Enabled = false;
            this.set_optons();
            if (this.edit == 0)
            {
                this.load();
            }
            else
            {
                this.read_col_option();
            }
            this.tabControl1.SelectedIndex = 0;
            this.auto_size_col(this.DGV_voucher, 0);
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only document name is rejected, and focus returns to that box.
            if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtDocName.Focus();
            }
            else
            {
                this.set_optons();
                // The offset passed to sort_SalesOrder_no is the starting number minus one, e.g. a
                // book starting at 1 passes 0.
                int start = Convert.ToInt32(this.txtStartNo.Text) - 1;
                // Renumbering is refused whenever book.recycle() returns any row.
                if (this.book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // After renumbering, btnReload.PerformClick runs the reload handler so the
                        // shown document reflects the new numbers.
                        this.acc.sort_SalesOrder_no(Convert.ToInt32(this.txtBookNo.Text), start);
                        frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        this.btnReload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Checks a book's sequence only when dt holds rows. The book counts as in order when
        /// columns 0 and 1 of the first row from chck_SalesOrder_sort are equal as Int64 values,
        /// e.g. 10 and 10 pass while 10 and 9 fail. No message appears when the query returns no
        /// row or an empty first column.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (this.dt.Rows.Count != 0)
            {
                int c = 0;
                if ((this.acc.chck_SalesOrder_sort(this.txtBookNo.Text).Rows.Count != 0) && (this.acc.chck_SalesOrder_sort(this.txtBookNo.Text).Rows[0][0].ToString() != string.Empty))
                {
                    if (Convert.ToInt64(this.acc.chck_SalesOrder_sort(this.txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(this.acc.chck_SalesOrder_sort(this.txtBookNo.Text).Rows[0][1].ToString()))
                    {
                        c = 1;
                    }
                    if (c == 1)
                    {
                        frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    if (c == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for command "18" with code 4 skips the whole delete.
            if (!gen.UserCmdMsg("18", 4))
            {
                if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else if (this.gen.ChkDocRes(this.txtLastIntID.Text, "SalesOrder").Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + this.gen.ChkDocRes(this.txtLastIntID.Text, "SalesOrder").Rows[0][0].ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف طلبية المبيع الحالية";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // The header and its detail lines are sent to the recycle bin by document
                        // name, so txtDoc must match the shown document.
                        this.acc.sent_salesOrder_no_to_recycle(this.txtDoc.Text);
                        this.acc.sent_salesOrder_deteles_to_recycle(this.txtDoc.Text);
                        // position is zero-based while txtPosition is one-based, e.g. deleting the
                        // document at position 4 (shown as 5) leaves position 3, shown as 4.
                        this.position--;
                        this.txtPosition.Text = (this.position + 1).ToString();
                        // dt is reloaded after the deletion, so its Rows.Count counts only the
                        // remaining documents of the book.
                        this.dt = this.acc.get_last_SalesOrder_no(Convert.ToInt32(this.txtBookNo.Text));
                        // Deleting the first document drives position to -1; while documents
                        // remain it is set back to 0 and shown as 1.
                        if (this.position < 0 && this.dt.Rows.Count > 0) { this.position = 0; this.txtPosition.Text = "1"; }
                        // The recycle button image is chosen from the row count of gen.recycle().
                        if (this.gen.recycle().Rows.Count > 0)
                        {
                            frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon;
                        }
                        else
                        {
                            frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;
                        }
                        // When no document is left, the display is clamped to
                        // 1 and the document actions are disabled.
                        if (Convert.ToInt32(this.txtPosition.Text) <= 0)
                        {
                            this.txtPosition.Text = "1";
                            this.btnEdit.Enabled = false;
                            this.btnDelete.Enabled = false;
                            this.btnPrint.Enabled = false;
                            this.btnDuplicatVocher.Enabled = false;
                            this.btnExportToExel.Enabled = false;
                        }
                        // The navigation checks below run in order, so a later one overrides an
                        // earlier one for the same buttons.
                        if (this.position > 0)
                        {
                            this.btnBack.Enabled = true;
                            this.btnfirstest.Enabled = true;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) >= (this.dt.Rows.Count - 1))
                        {
                            this.btnNext.Enabled = false;
                            this.btnLastest.Enabled = false;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) <= (this.dt.Rows.Count - 1))
                        {
                            this.btnNext.Enabled = true;
                            this.btnLastest.Enabled = true;
                        }
                        if (this.position == 0)
                        {
                            this.btnBack.Enabled = false;
                            this.btnfirstest.Enabled = false;
                        }
                        // get_last_pruch_no and get_last_pruch_deteles reload the display; any
                        // failure is ignored and the form stays as it is.
                        try
                        {
                            this.get_last_pruch_no();
                            this.get_last_pruch_deteles();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a column search for the grid. A RowIndex of -1 means the header was
        /// double-clicked; columns 4 to 7 are searched as numbers, and read-only columns set
        /// enable_replace to 1.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = this.DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                switch (col)
                {
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        frm.isNum = true;
                        break;
                }
                if (this.DGV_voucher.Columns[col].ReadOnly)
                {
                    frm.enable_replace = 1;
                }
                frm.lblColName.Text = this.DGV_voucher.Columns[col].Name;
                frm.dgv = this.DGV_voucher;
                // CurrentCell is null when no cell is current, so selectedRow is set only when one
                // exists.
                if (this.DGV_voucher.CurrentCell != null) frm.selectedRow = this.DGV_voucher.CurrentCell.RowIndex;
                frm.col = this.DGV_voucher.Columns[e.ColumnIndex].Index;
                // Any open frmColumnsSearch is closed first, so only one search window is open at
                // a time; the new one is shown modeless with this form as owner.
                Form f = Application.OpenForms["frmColumnsSearch"];
                if (f != null)
                {
                    f.Close();
                }
                frm.Show(this);
            }
        }

        /// <summary>
        /// In edit mode, appends a blank row to dt1 and rebinds the grid. Rows.Count - 2 points at
        /// that new row because the last grid row is the placeholder, e.g. 5 lines plus the added
        /// one plus the placeholder give 7 rows and index 5.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (this.edit == 1)
            {
                this.dt1.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = this.dt1;
                this.DGV_voucher.CurrentCell = this.DGV_voucher[1, this.DGV_voucher.Rows.Count - 2];
                this.row_num(this.DGV_voucher);
                this.call_balance();
                this.DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Removes the selected lines after confirmation; a grid holding only the placeholder row
        /// is skipped. Any answer other than 0 counts as yes, and the placeholder row is never
        /// removed.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (this.DGV_voucher.Rows.Count != 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 0)
                {
                    try
                    {
                        foreach (DataGridViewRow row in this.DGV_voucher.SelectedRows)
                        {
                            if (row.Index != (this.DGV_voucher.Rows.Count - 1))
                            {
                                this.DGV_voucher.Rows.Remove(row);
                            }
                        }
                        this.row_num(this.DGV_voucher);
                    }
                    catch
                    {
                    }
                    (this.DGV_voucher.DataSource as DataTable).AcceptChanges();
                }
            }
        }

        /// <summary>
        /// In edit mode, fills the current cell from the nearest non-empty cell above it in the
        /// same column; for column 1 the next column is copied along with it. Reaching the top row
        /// with no value raises an exception, which is swallowed.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edit == 1)
                {
                    int r = this.DGV_voucher.CurrentCell.RowIndex;
                    int c = this.DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < this.DGV_voucher.Rows.Count; i++)
                    {
                        if (this.DGV_voucher.Rows[r - 1].Cells[c].Value.ToString() == string.Empty)
                        {
                            r--;
                        }
                    }
                    this.DGV_voucher.CurrentRow.Cells[c].Value = this.DGV_voucher.Rows[r - 1].Cells[c].Value;
                    if (c == 1)
                    {
                        this.DGV_voucher.CurrentRow.Cells[c].Value = this.DGV_voucher.Rows[r - 1].Cells[c].Value;
                        this.DGV_voucher.CurrentRow.Cells[c + 1].Value = this.DGV_voucher.Rows[r - 1].Cells[c + 1].Value;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it, up to
        /// RowCount, which includes the placeholder row; any exception ends the copy silently.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int r = this.DGV_voucher.CurrentCell.RowIndex;
            int c = this.DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (this.edit == 1)
                {
                    for (int i = r + 1; i < this.DGV_voucher.RowCount; i++)
                    {
                        this.DGV_voucher.Rows[i].Cells[c].Value = this.DGV_voucher.Rows[r].Cells[c].Value;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts a blank line at the cursor row r. After a row is appended to dt1, rows from the
        /// last grid row down to r + 1 each take the text of the row above. The loop runs bottom-up
        /// so no row is overwritten before it has been copied, and values become strings from
        /// FormattedValue. Row r is then cleared: column 12 becomes false and every other column
        /// from 1 becomes "", while column 0 is left for row_num to renumber.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (this.edit == 1)
            {
                this.dt1.Rows.Add(new object[0]);
                this.DGV_voucher.DataSource = this.dt1;
                int r = this.DGV_voucher.CurrentCell.RowIndex;
                for (int i = this.DGV_voucher.RowCount - 1; i > r; i--)
                {
                    for (int c = 0; c < this.DGV_voucher.Columns.Count; c++)
                    {
                        this.DGV_voucher.Rows[i].Cells[c].Value = this.DGV_voucher.Rows[i - 1].Cells[c].FormattedValue.ToString();
                    }
                }
                for (int c = 1; c < this.DGV_voucher.Columns.Count; c++)
                {
                    if (c != 12)
                    {
                        this.DGV_voucher.Rows[r].Cells[c].Value = "";
                    }
                    if (c == 12)
                    {
                        this.DGV_voucher.Rows[r].Cells[c].Value = false;
                    }
                }
                this.row_num(this.DGV_voucher);
            }
        }

        /// <summary>
        /// row_up runs only in edit mode, but row_num runs either way; errors such as having no
        /// selected row are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edit == 1)
                {
                    this.row_up();
                }
                this.row_num(this.DGV_voucher);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps every column of the first selected row with the row above, then moves the
        /// selection up so repeated clicks keep moving the same line; row 0 stays where it is.
        /// </summary>
        private void row_up()
        {
            if (this.DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < this.DGV_voucher.Columns.Count; i++)
                {
                    object temp = this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index].Value;
                    this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index].Value = this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index - 1].Value;
                    this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index - 1].Value = temp;
                }
                int j = this.DGV_voucher.SelectedRows[0].Index;
                this.DGV_voucher.ClearSelection();
                this.DGV_voucher.Rows[j - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirror of row_up. The stop index Rows.Count - 2 is the last line before the placeholder,
        /// so the placeholder is never swapped.
        /// </summary>
        private void row_down()
        {
            if (this.DGV_voucher.SelectedRows[0].Index != (this.DGV_voucher.Rows.Count - 2))
            {
                for (int i = 0; i < this.DGV_voucher.Columns.Count; i++)
                {
                    object temp = this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index].Value;
                    this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index].Value = this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index + 1].Value;
                    this.DGV_voucher[i, this.DGV_voucher.SelectedRows[0].Index + 1].Value = temp;
                }
                int j = this.DGV_voucher.SelectedRows[0].Index;
                this.DGV_voucher.ClearSelection();
                this.DGV_voucher.Rows[j + 1].Selected = true;
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edit == 1)
                {
                    this.row_down();
                }
                this.row_num(this.DGV_voucher);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Menu handlers delegate to the buttons, so each action's rules live in one handler.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.btnDelRow.PerformClick();
        }

        /// <summary>
        /// If reading CurrentCell throws, select_col stays 0. contextMenuStrip1 opens only in edit
        /// mode with column 0 current and full-row selection; contextMenuStrip2 opens when another
        /// column is current and the grid has rows.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int select_col = 0;
            try
            {
                select_col = this.DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            if (((e.Button == MouseButtons.Right) && (this.edit == 1)) && ((select_col == 0) && (this.DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)))
            {
                this.contextMenuStrip1.Show(Control.MousePosition);
            }
            if ((this.DGV_voucher.Rows.Count != 0) && ((e.Button == MouseButtons.Right) && (select_col != 0)))
            {
                this.contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// These menu items only click the matching insert, move-up and move-down buttons.
        /// </summary>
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

        /// <summary>
        /// Closing while edit == 1 asks first; any answer other than 1 cancels the close, and 1
        /// clears edit so the close goes ahead.
        /// </summary>
        private void frmSalesOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.set_optons();
            if (this.edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                {
                    e.Cancel = true;
                }
                else
                {
                    this.edit = 0;
                }
            }
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The export dialog gets the grid itself and the form title.
            new frmExportToExel { dgv = this.DGV_voucher, titl = this.Text }.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import menu opens at a point relative to btnEmportFromExel, with both
            // coordinates set to the button's width.
            this.contextMenuImprtExel.Show(this.btnEmportFromExel, new Point(this.btnEmportFromExel.Width, this.btnEmportFromExel.Width));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Lists the attachments stored under the current document name.
            new frmGetAttachVoucher { doc = this.txtDoc.Text, lblVoucher = { Text = "المرفقات الخاصة بالسند " + this.txtDoc.Text } }.ShowDialog();
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            frmAddAttachToVoucher voucher = new frmAddAttachToVoucher();
            voucher.Doc = this.txtDoc.Text;
            voucher.Voucher = "SalesOrder";
            voucher.VoucherID = this.txtLastIntID.Text;
            voucher.ShowDialog();
            // After adding, the pane is refreshed only when it is visible and AttAppend reports
            // that something was added.
            if (this.tabControl2.Visible && voucher.AttAppend)
            {
                DocNovigatAttach.Doc = this.txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cancels every user row deletion from the keyboard, so lines leave only through the
            // delete handlers above.
            e.Cancel = true;
        }

        /// <summary>
        /// Toggles the attachment pane. On show, tabControl1's bounds are saved, its width shrinks
        /// to 60 percent and it moves right by 40 percent, e.g. width 1000 at x 10 becomes 600 at x
        /// 410, while tabControl2 gets 400. On hide the saved bounds are restored.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!this.IsShow)
            {
                this.tabxL = this.tabControl1.Location.X;
                this.tabyL = this.tabControl1.Location.Y;
                this.tabH = this.tabControl1.Size.Height;
                this.tabW = this.tabControl1.Size.Width;
                this.tabControl1.Size = new Size(Convert.ToInt32(this.tabW - (this.tabW * 0.4)), this.tabH);
                this.tabControl1.Location = new Point(this.tabxL - Convert.ToInt32(-(this.tabW * 0.4)), this.tabyL);
                this.tabControl2.Size = new Size(Convert.ToInt32(this.tabW * 0.4), this.tabControl2.Height);
                this.tabControl2.Visible = true;
                this.IsShow = true;
                // A form must have TopLevel set to false before it can be added to a control
                // collection; DocNovigatAttach is then docked to fill tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(this.tabControl2.Size.Width, this.tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                this.tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = this.txtDoc.Text;
                DocNovigatAttach.Show();
                this.auto_size_col(this.DGV_voucher, 0);
                this.btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                this.btnSwtch.Image = Resources.Hide;
                this.tabPage1.HorizontalScroll.Value = 100;
                this.tabPage1.PerformLayout();
                DocNovigatAttach.Doc = this.txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                this.tabControl1.Size = new Size(this.tabW, this.tabH);
                this.tabControl1.Location = new Point(this.tabxL, this.tabyL);
                this.tabControl2.Visible = false;
                this.IsShow = false;
                this.auto_size_col(this.DGV_voucher, 0);
                this.btnSwtch.ToolTipText = "اظهار مرفقات السند";
                this.btnSwtch.Image = Resources.image_link;
            }
        }

        private void frmSalesOrder_Shown(object sender, EventArgs e)
        {
            // DoEvents handles pending messages before load runs.
            Application.DoEvents();
            this.dateTextValidate(this.dtpDate);
            this.load();
            TabControl tabControl = new TabControl();
            // When column 5 of the permission row for command "18" is false, tabPage3 is moved to
            // an unused TabControl that is never shown, which takes it out of tabControl1.
            if (!Convert.ToBoolean(this.gen.getUserSecureCmdPermission("18").Rows[0][5].ToString()))
            {
                this.tabPage3.Parent = tabControl;
                this.tabControl1.Refresh();
            }
        }

        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // An all-zero or empty date text is replaced with the current date and time.
            if ((dtp.Text == "00/00/0000") || (dtp.Text == string.Empty))
            {
                dtp.Value = DateTime.Now;
            }
        }

        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            AccSummary summary = new AccSummary();
            // The summary opens only when Get_Acc_Summry returns rows for txtAccID.
            if (this.rec.Get_Acc_Summry(this.txtAccID.Text).Rows.Count > 0)
            {
                summary.AccID = this.txtAccID.Text;
                summary.ShowDialog();
            }
        }

        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            // This local gen hides the form's gen field within this handler.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable dtr = new DataTable();
            dtr = gen.get_menu_permmesions(Settings.Default.User);
            // Column 59 of the user's menu permission row decides whether the stock record form
            // may be opened.
            if (!Convert.ToBoolean(dtr.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmStockRecord record = new frmStockRecord();
                try
                {
                    record.mode = 1;
                    // Column 1 of the product found by the current line's column 1 gives a
                    // one-based position, which is lowered by one for record.position, e.g. "12"
                    // gives 11. Missing rows or products throw, and the swallowed exception means
                    // no form is shown.
                    record.txtPosition.Text = this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    record.position = Convert.ToInt32(this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                    record.ShowDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Commits the pending edit, then rewrites a cell that parses as a decimal as formatted
        /// text. The text in Point_DT row 0, column col, is placed after "#,0." as the fraction
        /// pattern, e.g. "00" turns 1234.5 into "1,234.50" under a culture that uses those
        /// separators.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            this.DGV_voucher.EndEdit();
            decimal value;
            if (decimal.TryParse(this.DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out value))
            {
                this.DGV_voucher.Rows[row].Cells[cell].Value = string.Format("{0:#,0." + this.Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.Rows[row].Cells[cell].Value.ToString()));
            }
        }

        /// <summary>
        /// Adds the lines ticked in the group picker. Blank lines are removed first, then dt1 is
        /// padded so an empty row is ready at n. Each ticked item fills row n with code, name and
        /// "1" in column 4, gets unit columns from FNgetPrdUnits, then a new blank row is appended.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int n = 0;
            frmLoadStockGrp grp = new frmLoadStockGrp();
            grp.ShowDialog();
            if (grp.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The selection is cleared and then only rows with an empty column 1 are selected,
                // so the removal below drops just blank lines and skips the placeholder.
                foreach (DataGridViewRow r in this.DGV_voucher.Rows)
                {
                    r.Selected = false;
                }
                foreach (DataGridViewRow r in this.DGV_voucher.Rows)
                {
                    if (r.Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        r.Selected = true;
                    }
                }
                foreach (DataGridViewRow row in this.DGV_voucher.SelectedRows)
                {
                    if (row.Index != (this.DGV_voucher.Rows.Count - 1))
                    {
                        this.DGV_voucher.Rows.Remove(row);
                    }
                }
                (this.DGV_voucher.DataSource as DataTable).AcceptChanges();
                while (this.dt1.Rows.Count < 2)
                {
                    this.dt1.Rows.Add(new object[0]);
                }
                // If the last data row already has a code, one more blank row is added, so n below
                // points at an empty row.
                if (this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    this.dt1.Rows.Add(new object[0]);
                }
                // n is Rows.Count - 2, the last row before the placeholder.
                n = this.DGV_voucher.Rows.Count - 2;
                for (int i = 0; i < grp.dataGridView1.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(grp.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                    {
                        this.dt1.Rows[n][1] = grp.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                        this.dt1.Rows[n][2] = grp.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                        this.dt1.Rows[n][4] = "1";
                        this.str.FNgetPrdUnits(this.DGV_voucher.Rows[n].Cells[1].Value.ToString(), 1, this.DGV_voucher.Rows[n].Cells[4].FormattedValue.ToString(), this.DGV_voucher, n, 3, 4, 5, 6, 1);
                        // A default-price index k copies price column k - 1 of the multi-unit
                        // price table into column 7; index 0 leaves column 7 unchanged here.
                        if (this.cmbDefultPrice.SelectedIndex != 0)
                        {
                            this.DGV_voucher.Rows[n].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.Rows[n].Cells[1].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
                        }
                        // Columns 4 to 6 share one Point_DT column for their pattern, and column 7
                        // uses a different one.
                        this.Decimal_Point_AddGrp(4, 0x13, n);
                        this.Decimal_Point_AddGrp(5, 0x13, n);
                        this.Decimal_Point_AddGrp(6, 0x13, n);
                        this.Decimal_Point_AddGrp(7, 0x12, n);
                        n++;
                        this.dt1.Rows.Add(new object[0]);
                    }
                }
                this.row_num(this.DGV_voucher);
                this.call_balance();
                this.DGV_voucher.Focus();
            }
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Columns are resized on each row change and again when the form gets focus.
            this.auto_size_col(this.DGV_voucher, 0);
        }

        private void frmSalesOrder_Enter(object sender, EventArgs e)
        {
            this.auto_size_col(this.DGV_voucher, 0);
        }

        private void btnSearch1_Click(object sender, EventArgs e)
        {
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            // A non-empty salesperson ID is stored in Settings.Default.AccID before the search
            // dialog opens; the chosen row's columns 0 and 1 fill the ID and the name.
            if (this.txtSalerID.Text != string.Empty)
            {
                Settings.Default.AccID = this.txtSalerID.Text;
            }
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                this.txtSalerID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                this.txtSalerName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.txtSalerID.Focus();
            }
        }

        private void txtSalerID_Leave(object sender, EventArgs e)
        {
            this.txtSalerID.BackColor = Color.White;
            // An ID that Search_acc_name does not find clears both the ID and the name.
            if (this.rec.Search_acc_name(this.txtSalerID.Text).Rows.Count == 0)
            {
                this.txtSalerID.Clear();
                this.txtSalerName.Clear();
            }
        }

        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog dialog = new frmPrintDialog();
            dialog.ShowDialog();
            try
            {
                // The chosen report name becomes the button text before set_optons runs; any
                // exception, such as a null selected item, is swallowed.
                if (dialog.select == 1)
                {
                    this.btnSelectReport.Text = dialog.lstARReports.SelectedItem.ToString();
                    this.set_optons();
                }
            }
            catch
            {
            }
        }
    }
}
