/*
 * Turns the voucher currently on screen into a new copy, and drives the entry grid's editing,
 * painting, validation and menus. It also handles delete, renumber, sequence check, bulk post and
 * unpost, reload and form close. Every handler branches on the shared `edit` flag: 1 means an
 * unsaved voucher is open, so only then are highlighting, decimal formatting, price defaults and
 * the close prompt active. Most actions first re-read the user's permission row through
 * `gen.chech_admin_user`. Actions that change the book then refresh balances and click `btnReload`
 * so the grid and navigation state are rebuilt.
 */
namespace ALTENIX.PL.Voucher
{
    using CompleteDateTimePicker;
    using ALTENIX.BL;
    using ALTENIX.Properties;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmEntVoucher1 : Form
    {
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for this command ends the handler before any other
            // check or dialog runs.
            if (this.gen.UserCmdMsg("1", 2))
                return;
            this.set_optons();
            // Column 4 of the user's permission row acts as a read-only flag; when it is true the
            // copy is refused and nothing on the form changes.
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
                // Only a select value of 1 from the shared two-button dialog counts as
                // confirmation; any other value leaves the displayed voucher untouched.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    frmEntBook book;
                    // Outside the simplified edition the user must pick a target book for the
                    // copy; in the simplified edition the book fields already on the form are
                    // kept.
                    if (!gen.IsSimpyfiedEddition())
                    {
                        book = new frmEntBook();
                        book.ShowDialog();
                        // Any exception while reading the chosen row, such as no current row in
                        // the book grid, is swallowed, so the book fields keep their previous
                        // values.
                        try
                        {
                            if (book.select == 1)
                            {
                                // A false result from the book password check returns at once,
                                // before the book fields are filled and before the copy is
                                // created.
                                if (!gen.BookPasswordRequr(book.dataGridView1.CurrentRow.Cells[0].Value.ToString(),
                                    "Ent"))
                                {
                                    return;
                                }
                                this.txtBook.Text = "دفتر :" + book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                TextBox box = this.txtBook;
                                box.Text = box.Text + " - " +
                                           book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                this.txtBookNo.Text = book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                this.txtStartNo.Text = book.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                this.txtBookName.Text = book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                this.read_option();
                                this.read_col_option();
                            }
                        }
                        catch
                        {
                        }
                        // A book dialog closed with select 0 abandons the copy before the form
                        // enters edit mode.
                        if (book.select == 0)
                            return;
                    }
                    // From here the form holds a new unsaved voucher, so CellEnter, CellLeave,
                    // painting and FormClosing all switch to their editing behaviour.
                    this.edit = 1;
                    // Column 12 of the owner settings row decides whether the copy takes today's
                    // date or keeps the original voucher's date.
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                        this.dtpDate.Value = DateTime.Now;
                    this.write();
                    this.lblPost.Text = "غير مرحل";
                    this.lblPost.BackColor = Color.Yellow;
                    // The last internal ID is looked up by the old document name, because txtDoc
                    // is only rebuilt further down.
                    this.txtLastIntID.Text = this.acc.get_last_entID(this.txtDoc.Text).Rows[0][0].ToString();
                    // When get_ent_no returns 1 the entry number falls back to the book's start
                    // number; otherwise the returned value is used. Example: start number 500 and
                    // a result of 1 gives entry 500, while a result of 37 gives 37.
                    if (Convert.ToInt32(this.acc.get_ent_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0]) == 1)
                    {
                        this.txtEntNo.Text = this.txtStartNo.Text;
                    }
                    else
                    {
                        this.txtEntNo.Text = this.acc.get_ent_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0].ToString();
                    }
                    // When e-invoice documents restart from one, the entry number is replaced by
                    // Einvoice.LastDocSerial for the new internal ID, overriding the book-based
                    // number.
                    if (this.Einvoice.IsDocStartFromOne())
                        this.txtEntNo.Text = this.Einvoice.LastDocSerial(this.txtLastIntID.Text);
                    // The period check runs twice: first with false against the old document name,
                    // then against the new name with the period checkbox.
                    gen.DocPeriodAcive(this.txtDoc.Text, this.dtpDate.Value, false);
                    // The document name is the doc prefix, book number, a slash and the entry
                    // number. For example, prefix JV, book 3 and entry 15 give JV3/15.
                    this.txtDoc.Text = this.txtDocName.Text + this.txtBookNo.Text + "/" + this.txtEntNo.Text;
                    // The header is written right away using the new number and document name.
                    // That reserves the number before the user edits any lines.
                    this.acc.add_ent_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text,
                        this.lblPost.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no",
                        Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);
                    this.enable_btn();
                    gen.DocPeriodAcive(this.txtDoc.Text, this.dtpDate.Value, this.ChkPeriod.Checked);
                    this.call_balance();
                    try
                    {
                        // The position shown is the row count of the book's entries, so the copy
                        // sits at the end; if the lookup throws, the position is shown as 1.
                        this.txtPosition.Text = this.acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        this.txtPosition.Text = "1";
                    }
                    // Column 25 is blanked on every row except the last, which the grid keeps as
                    // its totals row (see CellPainting), so the copied lines start without those
                    // values.
                    for (int i = 0; i < (this.DGV_voucher.Rows.Count - 1); i++)
                    {
                        this.DGV_voucher.Rows[i].Cells[0x19].Value = "";
                    }
                    // Navigation stays disabled while the copy is unsaved, so the user cannot move
                    // away from it without saving or closing.
                    this.txtPosition.Enabled = false;
                    this.btnNext.Enabled = false;
                    this.btnBack.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Highlights the entered cell and its header while editing, and shows the running balance
        /// of the account code held in column 3.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
            int rowIndex = this.DGV_voucher.CurrentCell.RowIndex;
            // Column 0 is skipped because CellPainting draws it as a row-number column.
            if ((columnIndex != 0) && (this.edit == 1))
            {
                DataGridViewColumn column = this.DGV_voucher.Columns[columnIndex];
                column.HeaderCell.Style.BackColor = Color.Orange;
                column.HeaderCell.Style.ForeColor = Color.Blue;
                this.DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                this.DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
            if (this.edit == 1)
            {
                // Get_Acc_Summry is called up to three times with the same code. The row-count
                // test runs before the empty-code test, so the lookup happens even for a blank
                // code.
                if ((this.rec.Get_Acc_Summry(this.DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count > 0) && (this.DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty))
                {
                    this.lblBalance.Visible = true;
                    this.lblBalance.Text = "الرصيد " + this.rec.Get_Acc_Summry(this.DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    // A blank balance in the summary row is shown as the zero-balance text rather
                    // than an empty value.
                    if (this.rec.Get_Acc_Summry(this.DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString() == string.Empty)
                    {
                        this.lblBalance.Text = "الرصيد صفر";
                    }
                }
            }
        }

        /// <summary>
        /// Commits the edit, removes highlighting, formats and validates the current row, blanks
        /// any code not found in the lookup tables, and then recalculates the totals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focus is moved back to the grid before EndEdit so the cell leaves edit mode and its
            // typed text is committed.
            if (this.DGV_voucher.IsCurrentCellInEditMode)
            {
                this.DGV_voucher.Focus();
            }
            this.DGV_voucher.EndEdit();
            try
            {
                int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
                this.DGV_voucher.CurrentCell.RowIndex.ToString();
                if (columnIndex != 0)
                {
                    DataGridViewColumn column = this.DGV_voucher.Columns[columnIndex];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    this.DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    this.DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (this.edit == 1)
                {
                    // Each call formats one amount column using the decimal-place setting in the
                    // given column of Point_DT's first row; columns 1, 2, 16, 28 and 29 read
                    // setting 18, and columns 13–15 read setting 19.
                    this.Decimal_Point(1, 0x12);
                    this.Decimal_Point(2, 0x12);
                    this.Decimal_Point(13, 0x13);
                    this.Decimal_Point(14, 0x13);
                    this.Decimal_Point(15, 0x13);
                    this.Decimal_Point(0x10, 0x12);
                    this.Decimal_Point(0x1d, 0x12);
                    this.Decimal_Point(0x1c, 0x12);
                }
            }
            catch
            {
            }
            // Every cell's style is cleared, which also removes the yellow highlight set in
            // CellEnter on any cell, not just the current one.
            for (int i = 0; i < this.DGV_voucher.RowCount; i++)
            {
                for (int j = 0; j < this.DGV_voucher.ColumnCount; j++)
                {
                    if (this.DGV_voucher.Rows[i].Cells[j].HasStyle)
                    {
                        this.DGV_voucher.Rows[i].Cells[j].Style = null;
                    }
                }
            }
            // Each lookup filters a DataTable held by the main form, with single quotes doubled so
            // a code such as O'B cannot break the filter expression. A code with no match blanks
            // its own cell and the cell that depends on it.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + this.DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                this.DGV_voucher.CurrentRow.Cells[3].Value = "";
                this.DGV_voucher.CurrentRow.Cells[4].Value = "";
            }
            // An unknown item code in column 10 blanks columns 10 through 17 together, so no
            // quantity or price is left for a removed item.
            if (frmMain.get_main.PrdCard.Select("[رمز المادة] = '" + this.DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                this.DGV_voucher.CurrentRow.Cells[10].Value = "";
                this.DGV_voucher.CurrentRow.Cells[11].Value = "";
                this.DGV_voucher.CurrentRow.Cells[12].Value = "";
                this.DGV_voucher.CurrentRow.Cells[13].Value = "";
                this.DGV_voucher.CurrentRow.Cells[14].Value = "";
                this.DGV_voucher.CurrentRow.Cells[15].Value = "";
                this.DGV_voucher.CurrentRow.Cells[0x10].Value = "";
                this.DGV_voucher.CurrentRow.Cells[0x11].Value = "";
            }
            if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + this.DGV_voucher.CurrentRow.Cells[7].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                this.DGV_voucher.CurrentRow.Cells[7].Value = "";
                this.DGV_voucher.CurrentRow.Cells[8].Value = "";
            }
            // A project name in column 9 is kept if it matches a project exactly or matches a
            // project name followed by '#'; only when both filters find nothing is it blanked.
            if ((frmMain.get_main.prjCard.Select("[اسم المشروع] = '" + this.DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0) && (frmMain.get_main.prjCard.Select("[اسم المشروع]+'#' = '" + this.DGV_voucher.CurrentRow.Cells[9].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0))
            {
                this.DGV_voucher.CurrentRow.Cells[9].Value = "";
            }
            // Any listed cell whose text does not parse as a decimal is blanked. Values formatted
            // just above with thousands separators still parse, because decimal.TryParse accepts
            // group separators by default.
            this.chk_numiric(1);
            this.chk_numiric(2);
            this.chk_numiric(13);
            this.chk_numiric(14);
            this.chk_numiric(15);
            this.chk_numiric(0x10);
            this.chk_numiric(0x11);
            this.chk_numiric(0x18);
            this.chk_numiric(0x1b);
            this.chk_numiric(0x1c);
            this.chk_numiric(0x1d);
            // A default price is filled only when leaving the item column while editing, an item
            // code is present, the price cell in column 16 is still empty, and a default price
            // option other than index 0 is chosen.
            if (((this.edit == 1) && (e.ColumnIndex == 10)) && ((this.DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString() != string.Empty) && ((this.DGV_voucher.CurrentRow.Cells[0x10].FormattedValue.ToString() == string.Empty) && (this.cmbDefultPrice.SelectedIndex != 0))))
            {
                // The price column is picked by the combo index minus one. For example, index 2
                // reads column 1 of the first price row returned for that item.
                this.DGV_voucher.CurrentRow.Cells[0x10].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.CurrentRow.Cells[10].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
            }
            this.call_balance();
        }

        /// <summary>
        /// Blanks the given cell in the current row when its text is not a valid decimal; for
        /// example 12a becomes empty while 1,250.5 is kept.
        /// </summary>
        private void chk_numiric(int cell)
        {
            this.DGV_voucher.EndEdit();
            bool flag = decimal.TryParse(this.DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out decimal num);
            if (!flag)
            {
                this.DGV_voucher.CurrentRow.Cells[cell].Value = "";
            }
        }

        /// <summary>
        /// Reformats a numeric cell with thousands grouping. The digits after the point come
        /// straight from Point_DT row 0 at column col; for instance, if that value is 00, 1234.5
        /// becomes 1,234.50. Cells that fail to parse are left unchanged.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            this.DGV_voucher.EndEdit();
            bool flag = decimal.TryParse(this.DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out decimal num);
            if (flag)
            {
                this.DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + this.Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(this.DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
            }
        }

        private void frmEntVoucher1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.set_optons();
            // Only an unsaved voucher asks for confirmation. Declining cancels the close;
            // confirming releases the document's reservation through DocRes with false.
            if (this.edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                {
                    this.gen.DocRes(this.txtLastIntID.Text, "Ent", false);
                    this.edit = 0;
                }
            }
            // These two resets run even when the close was cancelled above.
            this.InsertEnt = false;
            frm = null;
        }

        /// <summary>
        /// Refreshes the form without losing unsaved work: the full load only runs when no voucher
        /// is being edited, otherwise only the column options are re-read.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            // The four navigation buttons are disabled up front and left to the reload path to set
            // again.
            this.btnNext.Enabled = false;
            this.btnBack.Enabled = false;
            this.btnLastest.Enabled = false;
            this.btnfirstest.Enabled = false;
            this.set_optons();
            if (this.edit == 0)
                this.load();
            else
                this.read_col_option();

            this.tabControl1.SelectedIndex = 0;
            this.auto_size_col(this.DGV_voucher, 0);
        }

        /// <summary>
        /// Renumbers every entry in the current book in ascending order. It needs a valid document
        /// name, an empty recycle bin and the user's confirmation.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                this.set_optons();
                // The sort offset is the start number minus one. For example, a book starting at
                // 100 passes 99 to sort_ent_no.
                int sortOption = Convert.ToInt32(this.txtStartNo.Text) - 1;
                // Renumbering is refused while the book's recycle bin has rows, so deleted entries
                // cannot end up colliding with the new sequence.
                if (this.book.recycle().Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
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
                        this.acc.sort_ent_no(Convert.ToInt32(this.txtBookNo.Text), sortOption);
                        frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        // The reload click re-reads the renumbered book so positions and the
                        // displayed voucher match the new numbers.
                        this.btnReload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Checks are run in order: command permission, read-only user, reservation by another
        /// machine, checked-voucher permission, then frozen status. The first failing check shows
        /// its message and stops the delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.gen.UserCmdMsg("1", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(this.txtLastIntID.Text, "Ent").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(this.txtLastIntID.Text, "Ent").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && this.chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A posted voucher only shows a warning here; the delete can still go ahead after
                // the confirmation dialog.
                if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف القيد الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // The document is flagged deleted, and its header and lines are moved to the
                    // recycle bin. Both are then set back to the unposted status text before all
                    // balances are recalculated.
                    this.gen.setDocDeleted(this.txtDoc.Text, true);
                    this.acc.sent_ent_no_to_recycle(this.txtDoc.Text);
                    this.acc.sent_ent_detles_to_recycle(this.txtDoc.Text);
                    this.acc.post_ent_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                    this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                    // The position moves back one row; the shown position is always one more than
                    // the zero-based index.
                    this.position--;
                    this.txtPosition.Text = (this.position + 1).ToString();
                    this.gen.update_all_balance();
                    this.dt = this.acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
                    // Deleting the first voucher leaves position at -1; if the book still has
                    // entries, it is clamped to the first one.
                    if (this.position < 0 && this.dt.Rows.Count > 0) { this.position = 0; this.txtPosition.Text = "1"; }
                    if (this.gen.recycle().Rows.Count > 0)
                        frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon;
                    else
                        frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;
                    // A non-positive shown position means the book is empty, so all buttons that
                    // act on a displayed voucher are disabled.
                    if (Convert.ToInt32(this.txtPosition.Text) <= 0)
                    {
                        this.txtPosition.Text = "1";
                        this.btnEdit.Enabled = false;
                        this.btnDelete.Enabled = false;
                        this.btnPrint.Enabled = false;
                        this.btnDuplicatVocher.Enabled = false;
                        this.btnExportToExel.Enabled = false;
                    }
                    if (this.position > 0)
                    {
                        this.btnBack.Enabled = true;
                        this.btnfirstest.Enabled = true;
                    }
                    // When the position equals the last index, both checks hold and the second one
                    // runs last, so Next and Last end up enabled.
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
                    // Reloading the header and lines for the new position swallows any failure,
                    // such as an empty book.
                    try
                    {
                        this.get_last_ent_no();
                        this.get_last_ent_deteles();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Draws three kinds of cells itself: column headers, the row-number cells in column 0, and
        /// the last grid row as a totals row. Any other cell falls back to default painting because
        /// Handled stays false.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                // The current column decides which header gets the selected-column image and blue
                // text while editing. A null CurrentCell throws here, and the catch then leaves
                // all painting to the grid.
                int columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat format = new StringFormat
                {
                    Alignment = StringAlignment.Center
                };
                int x = e.CellBounds.X;
                int y = e.CellBounds.Y;
                int width = e.CellBounds.Width;
                int height = e.CellBounds.Height;
                // Header and totals text is drawn 5 pixels below the cell's top edge and centred
                // horizontally.
                RectangleF layoutRectangle = new RectangleF(x, y + 5, width, height);
                Pen pen = new Pen(this.DGV_voucher.GridColor, 1f);
                Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush cellBrush = new SolidBrush(Color.Black);
                for (int i = 0; i < this.DGV_voucher.ColumnCount; i++)
                {
                    // A negative row index marks a header cell; the loop only matches the column
                    // that is being painted.
                    if ((e.RowIndex < 0) && (e.ColumnIndex == i))
                    {
                        if ((i == columnIndex) && (this.edit == 1))
                        {
                            brush = new SolidBrush(Color.Blue);
                        }
                        else
                        {
                            brush = new SolidBrush(Color.Black);
                        }
                        if ((i == columnIndex) && (this.edit == 1))
                        {
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        }
                        else
                        {
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        }
                        e.Graphics.DrawString(this.DGV_voucher.Columns[i].HeaderText, font, brush, layoutRectangle, format);
                        e.Graphics.DrawRectangle(pen, x, y, width, height);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }
                for (int j = 0; j < this.DGV_voucher.RowCount; j++)
                {
                    if ((e.RowIndex == j) && (e.ColumnIndex == 0))
                    {
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        // Column 0 shows the cell's own value as text, so a null value throws and
                        // is swallowed by the outer catch.
                        e.Graphics.DrawString(this.DGV_voucher.Rows[j].Cells[0].Value.ToString(), font, cellBrush, e.CellBounds, format);
                        e.Handled = true;
                        cellBrush.Dispose();
                    }
                }
                for (int k = 0; k < this.DGV_voucher.ColumnCount; k++)
                {
                    // The last row shows the debit total under column 1, the credit total under
                    // column 2, and the totals caption under column 5. The caption depends on
                    // whether the language setting is ar or en; other cells in that row get only
                    // the background and border.
                    if ((e.RowIndex == (this.DGV_voucher.Rows.Count - 1)) && (e.ColumnIndex == k))
                    {
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        if (k == 1)
                        {
                            e.Graphics.DrawString(this.txtDebitTotal.Text, font, cellBrush, layoutRectangle, format);
                        }
                        if (k == 2)
                        {
                            e.Graphics.DrawString(this.txtCreditTotal.Text, font, cellBrush, layoutRectangle, format);
                        }
                        if (k == 5)
                        {
                            if (Settings.Default.language == "ar")
                            {
                                e.Graphics.DrawString("مجـــاميــع", font, cellBrush, layoutRectangle, format);
                            }
                            if (Settings.Default.language == "en")
                            {
                                e.Graphics.DrawString("Toatal", font, cellBrush, layoutRectangle, format);
                            }
                        }
                        e.Graphics.DrawRectangle(pen, x, y, width, height);
                        e.Handled = true;
                        cellBrush.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches selection mode while editing: clicking column 0 selects full rows for row
        /// operations, and any other column returns to row-header selection.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int currentRow = 0;
            try
            {
                // The variable holds the current cell's column index. It stays 0 when there is no
                // current cell, which is then treated like a click in column 0.
                currentRow = this.DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            if ((currentRow == 0) && (this.edit == 1))
            {
                this.DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (this.edit == 1)
            {
                this.DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int currentRow = 0;
            try
            {
                currentRow = this.DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            // The row menu opens only on a right click while editing, in column 0, with full-row
            // selection active, which CellClick sets.
            if (((e.Button == MouseButtons.Right) && ((this.edit == 1) && (currentRow == 0))) && (this.DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect))
            {
                this.contextMenuStrip1.Show(Control.MousePosition);
            }
            if (this.DGV_voucher.Rows.Count != 0)
            {
                // The cell menu opens on any right click outside column 0 when the grid has rows,
                // whether or not the voucher is being edited.
                if (((e.Button == MouseButtons.Right) && (currentRow != 0)))
                {
                    this.contextMenuStrip2.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Opens a column search on a header double-click, bound to this grid and the clicked
        /// column, with numeric mode for amount columns.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = this.DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch search = new frmColumnsSearch();
                bool flag;
                // Columns 1, 2, 13–17, 27, 28 and 29 set flag to false, which turns on numeric
                // search; every other column leaves the search in text mode.
                switch (index)
                {
                    case 2:
                    case 13:
                    case 14:
                    case 15:
                    case 0x10:
                    case 0x11:
                    case 0x1c:
                    case 0x1d:
                    case 1:
                        flag = false;
                        break;

                    default:
                        flag = index != 0x1b;
                        break;
                }
                if (!flag)
                    search.isNum = true;
                // A read-only column gets enable_replace set to 1.
                if (this.DGV_voucher.Columns[index].ReadOnly)
                    search.enable_replace = 1;
                search.lblColName.Text = this.DGV_voucher.Columns[index].HeaderText;
                search.dgv = this.DGV_voucher;
                if (this.DGV_voucher.CurrentCell != null) search.selectedRow = this.DGV_voucher.CurrentCell.RowIndex;
                search.col = this.DGV_voucher.Columns[e.ColumnIndex].Index;
                // Any search window already open is closed first, so only one is shown, owned by
                // this form.
                Form openForm = Application.OpenForms["frmColumnsSearch"];
                openForm?.Close();
                search.Show(this);
            }
        }

        /// <summary>
        /// Opens the bulk posting dialog for the current book. The user must not be read-only, and
        /// column 5 of the permission row must grant posting.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            // This local Gen shadows the form's gen field for the rest of the handler.
            Gen gen = new Gen();
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable table = new DataTable();
                // The entry count label takes column 0 of the book's last entry row; an empty book
                // opens no dialog.
                table = acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
                if (table.Rows.Count != 0)
                {
                    frmPostEnt ent = new frmPostEnt
                    {
                        lblFrom1 = { Text = this.txtStartNo.Text },
                        lblEntCount = { Text = table.Rows[table.Rows.Count - 1][0].ToString() },
                        txtBookNo = { Text = this.txtBookNo.Text },
                        lblVoucher = { Text = "ترحيل جماعي لسندات القيد" },
                        voucher = "ent",
                        chkAll = { Text = "ترحيل كامل الدفتر" },
                        act = "post"
                    };
                    ent.ShowDialog();
                    // Balances are recalculated and the form reloaded only when the dialog reports
                    // select 1.
                    if (ent.select == 1)
                    {
                        gen.update_all_balance();
                        this.btnReload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of btnPost_Click that opens the same dialog in unpost mode, gated by column 3 of
        /// the permission row instead of column 5.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable table = new DataTable();
                table = acc.get_last_ent_no(Convert.ToInt32(this.txtBookNo.Text));
                if (table.Rows.Count != 0)
                {
                    frmPostEnt ent = new frmPostEnt
                    {
                        lblFrom1 = { Text = this.txtStartNo.Text },
                        lblEntCount = { Text = table.Rows[table.Rows.Count - 1][0].ToString() },
                        txtBookNo = { Text = this.txtBookNo.Text },
                        lblVoucher = { Text = "الغاء ترحيل جماعي لسندات القيد" },
                        voucher = "ent",
                        chkAll = { Text = "الغاء ترحيل كامل الدفتر" },
                        act = "unpost"
                    };
                    ent.ShowDialog();
                    if (ent.select == 1)
                    {
                        gen.update_all_balance();
                        this.btnReload.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Compares each entry's stored number with its expected position and reports whether the
        /// book's sequence is unbroken.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            // Nothing is shown when the loaded entry table is empty or chck_ent_sort returns no
            // rows.
            if (this.dt.Rows.Count != 0)
            {
                int num = 0;
                // The expected value is the first column plus one minus the start number, compared
                // as text with the second column. For example, a start number of 100 and a
                // first-column value of 102 expects 3; any mismatch marks the sequence as broken.
                if (this.acc.chck_ent_sort(this.txtBookNo.Text).Rows.Count != 0)
                {
                    for (int i = 0; i < this.acc.chck_ent_sort(this.txtBookNo.Text).Rows.Count; i++)
                    {
                        if ((Convert.ToInt32(this.acc.chck_ent_sort(this.txtBookNo.Text).Rows[i][0].ToString()) + 1 - Convert.ToInt32(this.txtStartNo.Text)).ToString() != this.acc.chck_ent_sort(this.txtBookNo.Text).Rows[i][1].ToString())
                        {
                            num = 1;
                        }
                    }
                    if (num == 1)
                    {
                        frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    if (num == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
            }
        }
    }
}
