/*
 * Code-behind for the entry-voucher form's toolbar and menu actions. It handles print preview and
 * batch printing, freezing and unfreezing a voucher, removing VAT from a grid amount, copying a
 * cell to another row, inserting a voucher after the current one, opening the journal report, and
 * filling the grid from Excel imports or generated entries. Every handler works on shared form
 * state: `dt` holds the book's voucher headers, `dt1` holds the current voucher's detail rows
 * bound to `DGV_voucher`, and `lblPost` carries the status text. After editing the grid, handlers
 * refresh it by calling `row_num`, `resize_dgv` or `auto_size_col`, `write` and `call_balance`.
 * Messages go through the shared `frmOK` and `frmTowBtn` dialogs, and their `select` value is read
 * after `ShowDialog` returns.
 */
namespace ALTENIX.PL.Voucher
{
    using ALTENIX.BL;
    using ALTENIX.PL.Account.AccStatment;
    using ALTENIX.Properties;
    using frmColName = ALTENIX.PL.Stock.frmColName;
    using frmColOrder = ALTENIX.PL.Stock.frmColOrder;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmEntVoucher1 : Form
    {
        /// <summary>
        /// Opens a print preview of the current voucher unless `lblPost` marks it frozen. In that
        /// case only the red warning dialog is shown.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The mode field is set before `callPrint` runs, so the same print routine serves
                // preview here and real printing in `btnPrintGroup_Click`.
                this.PrintMode = "prevew";
                this.callPrint();
            }
        }

        /// <summary>
        /// Converts the debit (column 1) or credit (column 2) amount in the current cell from a
        /// tax-inclusive value to its net value, using the rate in `txtTax`.
        /// </summary>
        private void btnReturnAmount_Click(object sender, EventArgs e)
        {
            // The grid's last row is its blank new-entry row, so nothing is done when it is
            // current.
            if (this.DGV_voucher.CurrentCell.RowIndex != this.DGV_voucher.Rows.Count - 1)
            {
                // Both the tax rate and the tax account must be filled in; otherwise only the
                // warning appears and no cell is changed.
                if ((this.txtTax.Text == string.Empty) || (this.txtTaxID.Text == string.Empty))
                {
                    frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات سند القيد";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    int currentCol = this.DGV_voucher.CurrentCell.ColumnIndex;
                    if (currentCol == 1)
                    {
                        if (this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            this.DGV_voucher.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + this.gen.get_owner().Rows[0][0x12].ToString() + "}", Convert.ToDouble(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()) / (1.0 + (Convert.ToDouble(this.txtTax.Text) / 100.0))));
                        }
                        this.DGV_voucher.Focus();
                    }
                    if (currentCol == 2)
                    {
                        if (this.DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                        {
                            this.DGV_voucher.CurrentRow.Cells[2].Value = Convert.ToString(string.Format("{0:#,0." + this.gen.get_owner().Rows[0][0x12].ToString() + "}", Convert.ToDouble(this.DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString()) / (1.0 + (Convert.ToDouble(this.txtTax.Text) / 100.0))));
                        }
                        this.DGV_voucher.Focus();
                    }
                    // When add-tax is checked, the tax insert button is clicked in code right
                    // after the amount is reduced, so the tax line follows from the new net value.
                    if (this.chkAddTax.Checked)
                    {
                        this.btnInsertTax.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the current voucher between frozen and not posted after a confirmation.
        /// Read-only users and posted vouchers are refused.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            // An empty book, with no voucher headers, makes the handler do nothing.
            DataTable entries = this.acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
            if (entries.Rows.Count != 0)
            {
                // Column 4 of the user's admin row is read as a boolean. When it is true, the user
                // is treated as read-only and blocked.
                if (Convert.ToBoolean(this.gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    // Freeze branch: it only runs when the voucher is not already frozen.
                    if (this.lblPost.Text != "مجمّد")
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // The status is written both to the voucher header and to its detail
                            // lines, so the two stay in step.
                            this.acc.post_ent_no(Convert.ToString(this.txtDoc.Text), "مجمّد");
                            this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "مجمّد");
                            this.lblPost.Text = "مجمّد";
                            this.lblPost.BackColor = SystemColors.ControlDark;
                            // `dt` is reloaded so the cached headers used for navigation show the
                            // new status.
                            this.dt = this.acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
                            this.tabControl1.SelectedIndex = 0;
                            // This return is required. Without it, the block below would see the
                            // status just set to frozen and at once offer to unfreeze it.
                            return;
                        }
                    }
                    // Unfreeze branch: it runs when the voucher was already frozen, or when the
                    // user declined the freeze prompt above. In that second case `lblPost` is not
                    // frozen, so this block is skipped.
                    if (this.lblPost.Text == "مجمّد")
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.acc.post_ent_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                            this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                            this.lblPost.Text = "غير مرحل";
                            this.lblPost.BackColor = Color.Yellow;
                            this.dt = this.acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
                            this.tabControl1.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the text of the current cell into the same column of a row number the user types.
        /// The number is 1-based, as shown by `row_num`.
        /// </summary>
        private void btnCellCopy_Click(object sender, EventArgs e)
        {
            int col = 0;
            int rowIn = 0;
            if (this.DGV_voucher.Rows.Count != 0)
            {
                string txt = "";
                // If there is no current cell, `col` stays 0. Column 0 is then rejected below, so
                // no copy happens.
                try
                {
                    col = this.DGV_voucher.CurrentCell.ColumnIndex;
                }
                catch
                {
                }
                txt = this.DGV_voucher.CurrentRow.Cells[col].FormattedValue.ToString();
                // Empty cells and column 0 are never copied.
                if ((txt != string.Empty) && (col != 0))
                {
                    frmCopyCell cell = new frmCopyCell();
                    cell.lblText.Text = "نسخ " + txt + " الى السطر رقم";
                    cell.lblText.BackColor = SystemColors.ButtonFace;
                    cell.lblText.ForeColor = Color.Black;
                    cell.ShowDialog();
                    if ((cell.select == 1) && (cell.txt.Text != string.Empty))
                    {
                        try
                        {
                            this.DGV_voucher.Focus();
                            // The typed row is 1-based, so 3 targets `Rows[2]`. Non-numeric or
                            // out-of-range input is caught silently and the grid is left
                            // unchanged.
                            rowIn = Convert.ToInt32(cell.txt.Text);
                            this.DGV_voucher.Rows[rowIn - 1].Cells[col].Value = txt;
                            this.DGV_voucher.CurrentCell = this.DGV_voucher[col, rowIn - 1];
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After each data bind, colours columns white, then colours every column after `stopCol`
        /// orange. A `stopCol` of 0 skips all styling.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int i;
            if (this.stopCol != 0)
            {
                for (i = 0; i < this.DGV_voucher.ColumnCount; i++)
                {
                    this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                // Any failure while colouring resets `stopCol` to 0, so later binds skip the
                // styling.
                try
                {
                    for (i = this.stopCol + 1; i < this.DGV_voucher.ColumnCount; i++)
                    {
                        this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                    }
                }
                catch
                {
                    this.stopCol = 0;
                }
            }
        }

        /// <summary>
        /// Lets the user copy settings from another book into this book for entry vouchers. On
        /// confirm, the options are re-read and then applied, in that order.
        /// </summary>
        private void btnBookImport_Click(object sender, EventArgs e)
        {
            if (this.txtBookNo.Text != string.Empty)
            {
                frmGetBookSetting setting = new frmGetBookSetting();
                setting.TargetBook = this.txtBookNo.Text;
                setting.Voucher = "ent";
                setting.lblTitle.Text = "جلب اعدادات الدفتر رقم " + this.txtBookNo.Text;
                setting.ShowDialog();
                if (setting.select == 1)
                {
                    this.read_option();
                    this.set_optons();
                }
            }
        }

        /// <summary>
        /// Prints a range of vouchers one after another, from the entry number typed in the
        /// `frmPrintAll` dialog up to its "to" number.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            DataRow[] rowArray;
            if (this.dt.Rows.Count != 0)
            {
                // The dialog shows the first and last entry numbers taken from column 0 of the
                // first and last cached header rows.
                frmPrintAll.get_printAll.lblFrom1.Text = this.dt.Rows[0][0].ToString();
                frmPrintAll.get_printAll.lblEntCount.Text = this.dt.Rows[this.dt.Rows.Count - 1][0].ToString();
                frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لسندات القيد";
                frmPrintAll.get_printAll.ShowDialog();
                if (frmPrintAll.get_printAll.select == 1)
                {
                    this.printGroup = true;
                    this.PrintMode = "print";
                    // Finds the starting voucher by `EntNo`. Single quotes are doubled so the
                    // typed value cannot break the filter expression. If there is no match,
                    // nothing is printed.
                    rowArray = this.dt.Select("EntNo = '" + frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                    if (rowArray.Length == 0)
                    {
                        return;
                    }
                    // Column 10 of the header row holds the 1-based position used by the
                    // navigation buttons.
                    this.txtPosition.Text = rowArray[0][10].ToString();
                    try
                    {
                        // Clamps the position to 1..`dt.Rows.Count` and enables Back/First and
                        // Next/Last to match. For example, with 5 headers and position 7, the text
                        // becomes "5" and Next/Last are disabled.
                        if (Convert.ToInt32(this.txtPosition.Text) <= 1)
                        {
                            this.btnBack.Enabled = false;
                            this.btnfirstest.Enabled = false;
                            this.txtPosition.Text = "1";
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
                        {
                            this.btnNext.Enabled = true;
                            this.btnLastest.Enabled = true;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count)
                        {
                            this.txtPosition.Text = this.dt.Rows.Count.ToString();
                            this.btnNext.Enabled = false;
                            this.btnLastest.Enabled = false;
                        }
                        if (Convert.ToInt32(this.txtPosition.Text) > 1)
                        {
                            this.btnBack.Enabled = true;
                            this.btnfirstest.Enabled = true;
                        }
                        // `position` is 0-based, so the voucher loads are called only after it is
                        // set.
                        this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
                        this.get_last_ent_no();
                        this.get_last_ent_deteles();
                    }
                    catch
                    {
                    }
                    // A frozen starting voucher stops the batch before anything is printed.
                    if (this.lblPost.Text == "مجمّد")
                    {
                        frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else
                    {
                        this.callPrint();
                        // Prints each following voucher by clicking Next in code until Next
                        // becomes disabled or the loaded entry number reaches the "to" number. The
                        // first frozen voucher met ends the loop after the warning.
                        while (this.btnNext.Enabled && (Convert.ToInt32(this.txtEntNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text)))
                        {
                            this.btnNext.PerformClick();
                            if (this.lblPost.Text == "مجمّد")
                            {
                                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                break;
                            }
                            this.callPrint();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums a grid column through a fresh `Gen` instance. The grid is the only input.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            gen.col_sum(this.DGV_voucher);
        }

        /// <summary>
        /// Passes the document, its date and the new checkbox state to `DocPeriodAcive` each time
        /// the checkbox changes.
        /// </summary>
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            this.gen.DocPeriodAcive(this.txtDoc.Text, this.dtpDate.Value, this.ChkPeriod.Checked);
        }

        public void getColName(DataGridView dgv)
        {
        }

        public void ApplyColName(DataGridView dgv)
        {
        }

        /// <summary>
        /// Adds stored name records for grid columns that have none yet, then applies the cached
        /// `ColNameDT` names as headers.
        /// </summary>
        private void restorColName(DataGridView dgv)
        {
            if (dgv.ColumnCount != 0)
            {
                // The count of stored names is the first index without a record. For example, 12
                // stored names and 15 columns adds records for columns 12, 13 and 14, each with
                // its header, index and display index.
                int rowCount = this.set.GetColName(this.VoucherColOrder, this.txtBookNo.Text).Rows.Count;
                for (int j = rowCount; j < dgv.Columns.Count; j++)
                {
                    this.set.AddColName(this.VoucherColOrder, this.txtBookNo.Text, dgv.Columns[j].HeaderText, "", j.ToString(), dgv.Columns[j].DisplayIndex.ToString());
                }
                // Headers are applied by row order. Row i of `ColNameDT` names column i, and
                // column 0 of that row holds the text.
                for (int i = 0; i < this.ColNameDT.Rows.Count; i++)
                {
                    dgv.Columns[i].HeaderText = this.ColNameDT.Rows[i][0].ToString();
                }
            }
        }

        /// <summary>
        /// Opens the column-rename dialog for this book and voucher type, bound to `ColNameDT`.
        /// Without a book number or grid columns, the cached table is emptied instead.
        /// </summary>
        private void btnColRename_Click(object sender, EventArgs e)
        {
            if ((this.txtBookNo.Text != string.Empty) && (this.DGV_voucher.Columns.Count != 0))
            {
                this.getColName(this.DGV_voucher);
                frmColName name = new frmColName();
                name.BookNo = this.txtBookNo.Text;
                name.Voucher = this.VoucherColOrder;
                name.dataGridView1.DataSource = this.ColNameDT;
                name.ShowDialog();
                this.getColName(this.DGV_voucher);
            }
            else
            {
                this.ColNameDT.Rows.Clear();
                this.ColNameDT.Columns.Clear();
            }
        }

        /// <summary>
        /// Same flow as column rename, but for column order, bound to `ColOrderDT`.
        /// </summary>
        private void btnColOrder_Click(object sender, EventArgs e)
        {
            if ((this.txtBookNo.Text != string.Empty) && (this.DGV_voucher.Columns.Count != 0))
            {
                this.getColName(this.DGV_voucher);
                frmColOrder order = new frmColOrder();
                order.BookNo = this.txtBookNo.Text;
                order.Voucher = this.VoucherColOrder;
                order.dataGridView1.DataSource = this.ColOrderDT;
                order.ShowDialog();
                this.getColName(this.DGV_voucher);
            }
            else
            {
                this.ColOrderDT.Rows.Clear();
                this.ColOrderDT.Columns.Clear();
            }
        }

        /// <summary>
        /// Inserts a new, empty voucher directly after the current one in the book's numbering, and
        /// loads it into the form for editing.
        /// </summary>
        private void btnInsertOp_Click(object sender, EventArgs e)
        {
            if (this.dt.Rows.Count != 0)
            {
                // The rest of the handler runs only when `UserCmdMsg("1", 2)` returns false.
                if (!this.gen.UserCmdMsg("1", 2))
                {
                    if (Convert.ToBoolean(this.gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
                    {
                        frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else if (this.book.recycle().Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر حشر عملية لأن سلة المحذوفات ليست فارغة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else
                    {
                        // The target location is the current entry number plus 1. For example,
                        // after entry 7 the prompt shows location 8.
                        frmTowBtn.get_TowBtn.lblText.Text = "حشر عملية في الموقع رقم " + (Convert.ToInt32(this.txtEntNo.Text) + 1) + "\n Insert A Operation in Location Number " + (Convert.ToInt32(this.txtEntNo.Text) + 1);
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            this.tabControl1.SelectedIndex = 0;
                            // When the owner row's column 12 reads true, the new voucher takes the
                            // current date instead of the date already shown.
                            if (Convert.ToBoolean(this.gen.get_owner().Rows[0][12].ToString()))
                            {
                                this.dtpDate.Value = DateTime.Now;
                            }
                            this.edit = 1;
                            this.lblPost.Text = "غير مرحل";
                            this.lblPost.BackColor = Color.Yellow;
                            // The last internal entry ID is fetched before the header is added,
                            // and is then used both in `add_ent_no` and to load the detail rows.
                            this.txtLastIntID.Text = this.acc.get_last_entID(this.txtDoc.Text).Rows[0][0].ToString();
                            TextBox box = this.txtEntNo;
                            box.Text = (Convert.ToInt32(this.txtEntNo.Text) + 1).ToString();
                            // The document key is the name, the book number, "/" and the entry
                            // number. For example, name "A", book 3 and entry 8 give "A3/8".
                            this.txtDoc.Text = this.txtDocName.Text + this.txtBookNo.Text + "/" + this.txtEntNo.Text;
                            // `Insert_Ent_no` receives the book, the start number minus one and
                            // the new entry number. This happens before the new header is written.
                            int StartNum = Convert.ToInt32(this.txtStartNo.Text) - 1;
                            this.acc.Insert_Ent_no(Convert.ToInt32(this.txtBookNo.Text), StartNum, this.txtEntNo.Text);
                            this.txtRemarks.Clear();
                            this.txtSno.Clear();
                            this.acc.add_ent_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);
                            try
                            {
                                // Unbound rows and columns are cleared first. Any failure there is
                                // ignored, and the data source is then reset to null.
                                this.DGV_voucher.Rows.Clear();
                                this.DGV_voucher.Columns.Clear();
                            }
                            catch
                            {
                            }
                            this.DGV_voucher.DataSource = null;
                            this.dt = this.acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
                            this.dt1 = this.acc.get_last_ent_deteles(this.txtLastIntID.Text);
                            // Ten blank detail rows are added so the new voucher opens with room
                            // to type lines.
                            for (int i = 0; i < 10; i++)
                            {
                                this.dt1.Rows.Add();
                            }
                            this.DGV_voucher.DataSource = this.dt1;
                            this.resize_dgv(this.DGV_voucher);
                            this.row_num(this.DGV_voucher);
                            this.write();
                            // Position moves forward by one to match the voucher inserted after
                            // the current one.
                            this.txtPosition.Text = (Convert.ToInt32(this.txtPosition.Text) + 1).ToString();
                            this.call_balance();
                            this.enable_btn();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the password dialog in set mode for this book's entry vouchers. Nothing happens
        /// without a book number.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword password = new frmBookPassword();
            if (this.txtBookNo.Text != string.Empty)
            {
                password.SetPassord = true;
                password.BookNo = this.txtBookNo.Text;
                password.Voucher = "Ent";
                password.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the journal report for the current document, but only for users whose
        /// menu-permission row has column 0x10 true.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (this.txtDoc.Text != string.Empty)
            {
                Gen gen = new Gen();
                DataTable permissions = new DataTable();
                permissions = gen.get_menu_permmesions(Settings.Default.User);
                if (!Convert.ToBoolean(permissions.Rows[0][0x10].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else if (this.txtDoc.Text != string.Empty)
                {
                    // Only one journal window is kept in `frmMain`. An open one is closed and
                    // replaced, so the report always shows this document. Both branches set it up
                    // the same way.
                    if (frmMain.get_main.journal == null)
                    {
                        frmMain.get_main.journal = new frmJournalReprt();
                        frmSearchOption.frm = null;
                        frmMain.get_main.journal.stat = 0;
                        frmMain.get_main.journal.Doc = this.txtDoc.Text;
                        frmMain.get_main.journal.MdiParent = frmMain.get_main;
                        frmMain.get_main.journal.Show();
                    }
                    else
                    {
                        frmMain.get_main.journal.Close();
                        frmMain.get_main.journal = new frmJournalReprt();
                        frmSearchOption.frm = null;
                        frmMain.get_main.journal.stat = 0;
                        frmMain.get_main.journal.Doc = this.txtDoc.Text;
                        frmMain.get_main.journal.MdiParent = frmMain.get_main;
                        frmMain.get_main.journal.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Imports voucher lines from Excel in place of the current detail table. Any exception
        /// shows the red failure message and leaves `dt1` as it was.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            int i;
            // The copy has the same number of columns as `dt1`, with default names and types, and
            // receives every row of `dt1`.
            DataTable dtCopy = new DataTable();
            dtCopy.Columns.Clear();
            for (i = 0; i < this.dt1.Columns.Count; i++)
            {
                dtCopy.Columns.Add();
            }
            foreach (DataRow row2 in this.dt1.Rows)
            {
                dtCopy.Rows.Add(row2.ItemArray);
            }
            try
            {
                frmImportFromExel exel = new frmImportFromExel();
                exel.dataGridView1.DataSource = dtCopy;
                exel.colCount = this.dt1.Columns.Count;
                // Grid column names are passed by index, so the import form can match columns.
                for (i = 0; i < this.DGV_voucher.Columns.Count; i++)
                {
                    exel.col[i] = this.DGV_voucher.Columns[i].Name;
                }
                // Every row is removed from the bound grid. `i--` keeps the index on the row that
                // shifts into place, so the dialog starts with the column layout and no rows.
                for (i = 0; i < exel.dataGridView1.Rows.Count; i++)
                {
                    exel.dataGridView1.Rows.RemoveAt(i--);
                }
                // Fixed grid column indices are handed to the import form, together with the
                // positions given for account, product, cost and project. The same set is used in
                // `MenuItemImportColumn_Click`.
                exel.num[0] = 1;
                exel.num[1] = 2;
                exel.num[2] = 13;
                exel.num[3] = 14;
                exel.num[5] = 15;
                exel.num[6] = 0x10;
                exel.num[7] = 0x1b;
                exel.num[8] = 0x1c;
                exel.num[9] = 0x1d;
                exel.AccID = 3;
                exel.prdID = 10;
                exel.Cost = 7;
                exel.Prj = 9;
                exel.ShowDialog();
                if (exel.select == 1)
                {
                    this.dt1 = exel.dt;
                    // One blank row is appended to the imported table before binding.
                    this.dt1.Rows.Add();
                    this.DGV_voucher.DataSource = this.dt1;
                    // Rows whose cells are all null or empty are removed, except the grid's
                    // trailing new row. `i--` re-checks the index after each removal.
                    for (i = 0; i < (this.DGV_voucher.Rows.Count - 1); i++)
                    {
                        bool emptyRow = true;
                        for (int t = 0; t < this.DGV_voucher.Columns.Count; t++)
                        {
                            object value = this.DGV_voucher.Rows[i].Cells[t].Value;
                            if ((value != null) && (value.ToString().Length > 0))
                            {
                                emptyRow = false;
                                break;
                            }
                        }
                        if (emptyRow)
                        {
                            this.DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    this.call_balance();
                    this.auto_size_col(this.DGV_voucher, 0);
                    this.row_num(this.DGV_voucher);
                    // Debit and credit cells are reformatted with "{0:n}". For example, 1234.5
                    // becomes "1,234.50" under a culture that uses a comma for thousands and a
                    // point for decimals.
                    for (i = 0; i < (this.DGV_voucher.RowCount - 1); i++)
                    {
                        if (this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            this.DGV_voucher.Rows[i].Cells[1].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[1].Value.ToString())));
                        }
                        if (this.DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        {
                            this.DGV_voucher.Rows[i].Cells[2].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(this.DGV_voucher.Rows[i].Cells[2].Value.ToString())));
                        }
                    }
                }
            }
            catch
            {
                // Reached on any failure while copying, importing or reformatting.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports one Excel column into a chosen grid column. The dialog gets the live grid and
        /// `dt1`, so it edits them in place.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel excel = new frmImportSpecColExcel();
            // These are the same fixed column indices and special positions used by the table
            // import.
            excel.num[0] = 1;
            excel.num[1] = 2;
            excel.num[2] = 13;
            excel.num[3] = 14;
            excel.num[5] = 15;
            excel.num[6] = 0x10;
            excel.num[7] = 0x1b;
            excel.num[8] = 0x1c;
            excel.num[9] = 0x1d;
            excel.AccID = 3;
            excel.prdID = 10;
            excel.Cost = 7;
            excel.Prj = 9;
            // Lists every visible column from index 1 as "index-header", so the dialog can read
            // the index back from the text.
            for (int i = 1; i < this.DGV_voucher.Columns.Count; i++)
            {
                if (this.DGV_voucher.Columns[i].Visible)
                {
                    excel.ListColTrg.Items.Add(this.DGV_voucher.Columns[i].Index + "-" + this.DGV_voucher.Columns[i].HeaderText);
                }
            }
            excel.ListColTrg.SelectedIndex = 0;
            excel.dgv = this.DGV_voucher;
            excel.dt1 = this.dt1;
            excel.ShowDialog();
            // Once the dialog confirms, the grid is renumbered, resized, written and rebalanced in
            // that order.
            if (excel.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.row_num(this.DGV_voucher);
                this.resize_dgv(this.DGV_voucher);
                this.write();
                this.call_balance();
            }
        }

        /// <summary>
        /// Keeps the English status label in step with the three Arabic status texts: posted, not
        /// posted and frozen. Any other text leaves the English label unchanged.
        /// </summary>
        private void lblPost_TextChanged(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مرحل")
            {
                this.lblPostEn.Text = "Posted";
            }
            if (this.lblPost.Text == "غير مرحل")
            {
                this.lblPostEn.Text = "Not Posted";
            }
            if (this.lblPost.Text == "مجمّد")
            {
                this.lblPostEn.Text = "Frozen";
            }
        }

        /// <summary>
        /// Mirrors the status colour onto the English label.
        /// </summary>
        private void lblPost_BackColorChanged(object sender, EventArgs e)
        {
            this.lblPostEn.BackColor = this.lblPost.BackColor;
        }

        /// <summary>
        /// Shows the English status label only when the saved language is "en". When
        /// `Einvoice.EnableDelete()` returns true, delete, sort, sort-check, post and unpost-all
        /// are hidden.
        /// </summary>
        private void frmEntVoucher1_Load(object sender, EventArgs e)
        {
            if (Settings.Default.language == "en")
            {
                this.lblPostEn.Visible = true;
            }
            if (this.Einvoice.EnableDelete())
            {
                this.btnDelete.Visible = false;
                this.btnSort.Visible = false;
                this.btnChkSort.Visible = false;
                this.btnPost.Visible = false;
                this.btnUnPostAll.Visible = false;
            }
        }

        /// <summary>
        /// Opens the voucher-generation dialog as a modal window.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frmVocherGenRec rec = new frmVocherGenRec();
            rec.ShowDialog();
        }

        /// <summary>
        /// Fills grid rows from a generated entry set. The user first picks a form name, then
        /// `frmVocherGenAplycs` receives this voucher's tax settings and builds `entryDT`.
        /// </summary>
        private void btnGenVocher_Click(object sender, EventArgs e)
        {
            int indx = 0;
            frmVoucherGenFormName name = new frmVoucherGenFormName();
            frmVocherGenAplycs cs = new frmVocherGenAplycs();
            name.ShowDialog();
            if (name.select == 1)
            {
                cs.FormName = name.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                cs.TaxAccID = this.txtTaxID.Text;
                cs.TaxAccName = this.txtTaxName.Text;
                cs.TaxPercent = this.txtTax.Text;
                cs.ItemType = this.ItemType[0].ToString();
                // Only the first row of the item-origin and tax-type lookups is passed on.
                cs.Orgin = this.tax.get_item_Origin().Rows[0][1].ToString();
                cs.TaxType = this.taxList.get_tax_type().Rows[0][0].ToString();
                cs.ShowDialog();
                if (cs.select != 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.dt1.Rows.Add();
                    this.DGV_voucher.DataSource = this.dt1;
                    // Writing starts at the first row with an empty column 3, among rows before
                    // the grid's new row. The blank row just appended is one of those candidates.
                    for (int i = 0; i < (this.DGV_voucher.Rows.Count - 1); i++)
                    {
                        if (this.DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() == string.Empty)
                        {
                            indx = i;
                            break;
                        }
                    }
                    // One more blank row is added for every generated line, so the grid always has
                    // a row at `indx` to write into.
                    for (int j = 0; j < cs.entryDT.Rows.Count; j++)
                    {
                        this.dt1.Rows.Add();
                        this.DGV_voucher.DataSource = this.dt1;
                        // Columns 0 to 11 of `entryDT` go to grid cells 1, 2, 3, 4, 5, 7, 8, 9,
                        // 21, 20, 22 and 23, in that order. Cell 6 is not written.
                        this.DGV_voucher.Rows[indx].Cells[1].Value = cs.entryDT.Rows[j][0].ToString();
                        this.DGV_voucher.Rows[indx].Cells[2].Value = cs.entryDT.Rows[j][1].ToString();
                        this.DGV_voucher.Rows[indx].Cells[3].Value = cs.entryDT.Rows[j][2].ToString();
                        this.DGV_voucher.Rows[indx].Cells[4].Value = cs.entryDT.Rows[j][3].ToString();
                        this.DGV_voucher.Rows[indx].Cells[5].Value = cs.entryDT.Rows[j][4].ToString();
                        this.DGV_voucher.Rows[indx].Cells[7].Value = cs.entryDT.Rows[j][5].ToString();
                        this.DGV_voucher.Rows[indx].Cells[8].Value = cs.entryDT.Rows[j][6].ToString();
                        this.DGV_voucher.Rows[indx].Cells[9].Value = cs.entryDT.Rows[j][7].ToString();
                        this.DGV_voucher.Rows[indx].Cells[0x15].Value = cs.entryDT.Rows[j][8].ToString();
                        this.DGV_voucher.Rows[indx].Cells[20].Value = cs.entryDT.Rows[j][9].ToString();
                        this.DGV_voucher.Rows[indx].Cells[0x16].Value = cs.entryDT.Rows[j][10].ToString();
                        this.DGV_voucher.Rows[indx].Cells[0x17].Value = cs.entryDT.Rows[j][11].ToString();
                        indx++;
                    }
                    // After all lines are placed, the balance is recalculated and the grid is
                    // renumbered and resized.
                    this.call_balance();
                    this.row_num(this.DGV_voucher);
                    this.auto_size_col(this.DGV_voucher, 0);
                }
            }
        }

        /// <summary>
        /// Opens the fast-report dialog for entry vouchers of this book. It is guarded by `txtBook`
        /// but passes `txtBookNo` as the book.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (this.txtBook.Text != string.Empty)
            {
                frmFastReportVoucher voucher = new frmFastReportVoucher();
                voucher.voucher = "EntryVoucher";
                voucher.book = this.txtBookNo.Text;
                voucher.RptNum1 = true;
                voucher.lblRbtTitle1.Text = "سند القيد";
                voucher.ShowDialog();
            }
        }
    }
}
