/*
 * Handles the receipt-cheque voucher form's actions. It executes a posted cheque on a chosen date
 * and inserts a new entry after the current one in a book. It picks and checks a VAT account and
 * rate, adds a tax line or strips tax out of an amount, creates and posts a dated series of
 * cheques, and imports grid rows from Excel. The handlers share the form's detail table dt1 bound
 * to dataGridView1, the header table dt, the edit flag, and the book, entry and document text
 * boxes. Grid-changing handlers usually end with call_balance and row_num. Messages use the shared
 * frmOK and frmTowBtn dialogs, whose select value is read after ShowDialog; 1 means the user
 * confirmed.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Principal;
using ALTENIX.BL;
using ALTENIX.PL;
using System.Resources;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicIn : Form
    {
        /// <summary>
        /// Executes the current document's cheque through rec.execute_cheq on a date the user
        /// picks. It acts only when getCheqToExcute returns a row, lblPost holds the posted value
        /// and the row's column 2 does not already hold the executed status; otherwise it returns
        /// without any message. Permission checks on the user's row from chech_admin_user run
        /// first.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Convert.ToBoolean on the cell's text accepts only "True" or "False" (any case); any
            // other text throws a FormatException instead of showing a message.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام"
                + '\n' + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
            {       //هل لديك صلاحية الترحيل
                // Column 5 of the same permission row is read by raw index rather than through the
                // enum used for the read-only flag; a false value stops the handler here.
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmSelectDate FrmSel = new frmSelectDate();
            // These two flags record which date warnings the user accepted, so the admin-option
            // check further down can reject either case.
            bool StInPastdt = false;
            bool UnAuthPeriod = false;
            ALTENIX.BL.Gen periodGen = new ALTENIX.BL.Gen();
            // getCheqToExcute is queried again inside this block for the status cell, so the
            // database is read twice for the same document.
            if (rec.getCheqToExcute(txtDoc.Text).Rows.Count > 0)
            {
                if (lblPost.Text == "مرحل") //مرحل
                {
                    if (rec.getCheqToExcute(txtDoc.Text).Rows[0][2].ToString() == "حصّل")
                    {
                        frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً" + '\n' + "Cheque Exeucted Currently";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تنفيذ الشيك ؟" + '\n' + "Do you really to execute Cheque";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            FrmSel.lblDate.Text = "تاريخ تنفيذ الدفعة" + '\n' + "Payment execution date";
                            // The picker is preset to the cheque's own due date, so confirming
                            // without changes executes on that date.
                            FrmSel.dtpDate.Value = dtpChecqueDate.Value;
                            FrmSel.ShowDialog();
                            if (FrmSel.select == 1)
                            {
                                #region استثناء تاريخ العملية الى خارج الفترة المالية الحالية

                                // Round-tripping DateTime.Now through ToShortDateString drops the
                                // time and compares against midnight today. A pick of today at
                                // 15:00 is not earlier and raises no warning, while any time
                                // yesterday is.
                                if (FrmSel.dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                                {
                                    StInPastdt = true;
                                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟" +
                                    '\n' + "Insert Operation in A Previous Date";
                                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                    frmTowBtn.get_TowBtn.ShowDialog();
                                    if (frmTowBtn.get_TowBtn.select != 1)
                                    {
                                        return;
                                    }
                                }

                                // The period bounds come from the first row of get_co_name. The
                                // start is compared with the full picked value, but the end only
                                // with its Date part, so any time on the end day still passes.
                                if (FrmSel.dtpDate.Value < Convert.ToDateTime(periodGen.get_co_name().Rows[0][(int)BRANCH.Date].ToString()) ||
                                    FrmSel.dtpDate.Value.Date > Convert.ToDateTime(periodGen.get_co_name().Rows[0][(int)BRANCH.ENDDATE].ToString()))
                                {
                                    UnAuthPeriod = true;
                                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟"
                                    + '\n' + "Date Outside Actual Financial Period , Are You Sure";
                                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                    frmTowBtn.get_TowBtn.ShowDialog();
                                    if (frmTowBtn.get_TowBtn.select != 1)
                                    {
                                        return;
                                    }
                                }

                                // Accepting a warning is not enough on its own. When column 1 of
                                // the admin option row is false, any back-dated or out-of-period
                                // date is refused here, so the confirmations matter only when that
                                // option is true.
                                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (StInPastdt || UnAuthPeriod))
                                {
                                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق" +
                                    '\n' + "Security Error Unauthorized operation";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    return;
                                }
                                #endregion
                                // The status string written here is the same one tested above, so
                                // a second attempt on this cheque stops at the "executed
                                // currently" message. update_all_balance then recomputes balances
                                // after the success message closes.
                                rec.execute_cheq(txtDoc.Text, "حصّل", FrmSel.dtpDate.Value);
                                frmOK.get_Ok.lblText.Text = "تم تنفيذ الشيك بنجاح";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                gen.update_all_balance();
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Runs on every change of the check box, passing the current document, entry date and new
        /// checked state to DocPeriodAcive.
        /// </summary>
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
        }
        /// <summary>
        /// Inserts a new entry directly after the current entry number in the open book. With
        /// txtEntNo "7" the prompt offers position 8. After confirmation txtEntNo becomes "8",
        /// txtDoc becomes document name + book number + "/8", and txtPosition moves up by one.
        /// </summary>
        private void btnInsertOp_Click(object sender, EventArgs e)
        {
            // With no header rows loaded there is no entry to insert after.
            if (dt.Rows.Count == 0) return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام"
                + '\n' + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (String.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + '\n' + "The Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (book.recycle().Rows.Count > 0)
            {
                // Insertion is refused while book.recycle() returns any rows.
                frmOK.get_Ok.lblText.Text = "تعذر حشر عملية لأن سلة المحذوفات ليست فارغة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // txtEntNo must hold an integer; other text throws a FormatException here before any
            // change is made.
            frmTowBtn.get_TowBtn.lblText.Text = "حشر عملية في الموقع رقم " +
        (Convert.ToInt32(txtEntNo.Text) + 1).ToString() + '\n' + " Insert A Operation in Location Number " +
        (Convert.ToInt32(txtEntNo.Text) + 1).ToString();
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1)
            {
                return;
            }
            #region Balance_ByRow_New
            // When column 12 of the owner row is true, the new entry is dated now instead of
            // keeping the picker's date.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
            // edit = 1 puts the form into edit mode; btnInsertTax only changes the grid when this
            // is 1.
            edit = 1;
            // The new internal ID is fetched before the numbers shift. It is written with the
            // header and used to load the empty detail table below.
            txtLastIntID.Text = acc.get_last_cecqueINID().Rows[0][0].ToString();
            txtEntNo.Text = (Convert.ToInt32(txtEntNo.Text) + 1).ToString();
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // BookNo1 is the book's start number minus one; a start number of 1 passes 0 to
            // Insert_chicIn_no with the book and new entry number.
            int BookNo1 = Convert.ToInt32(txtStartNo.Text) - 1;
            acc.Insert_chicIn_no(Convert.ToInt32(txtBookNo.Text), BookNo1, txtEntNo.Text);
            enable_btn();
            // The fields are cleared before add_checqueINNo_no, so the header row is written with
            // empty remarks. txtdeteles survives only when chkGetDeteles is checked.
            txtRemarks.Clear();
            txtAmount.Clear();
            txtBankID.Clear();
            txtBankName.Clear();
            if (!chkGetDeteles.Checked) txtdeteles.Clear();
            txtChecqueNo.Clear();
            rdbChecque.Checked = true;
            // The header carries the current lblPost text as its post state and the literal "no"
            // in its seventh argument.
            acc.add_checqueINNo_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text,
            txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text,
           txtStartNo.Text);
            // Clearing rows and columns of a data-bound grid can throw. The exception is
            // swallowed, and the DataSource is set to null right after to unbind.
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }
            dataGridView1.DataSource = null;
            Cursor.Current = Cursors.WaitCursor;
            // dt is reloaded for the book and dt1 for the new internal ID. Ten blank rows are
            // appended so the user has rows to type into.
            dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_checquIn_deteles(txtLastIntID.Text);
            for (int i = 0; i < 10; i++) dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            write();
            txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
            call_balance();
            // Returns the user to the first tab, where the detail grid is shown.
            tabControl1.SelectedIndex = 0;
            #endregion
        }
        /// <summary>
        /// Opens the shared account search in mode 1, first storing the current tax account ID in
        /// the AccID setting when one is filled in. On select == 1, cells 0 and 1 of the chosen row
        /// become the tax account ID and name, then set_optons runs.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            #region setting tax
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = txtTaxID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_optons();
            }
            #endregion
        }
        /// <summary>
        /// The rate must parse as a decimal in the current culture. "15" is kept, while "15%" or
        /// letters clear the box. set_optons runs in both cases.
        /// </summary>
        private void txtTax_Leave(object sender, EventArgs e)
        {
            #region testing tax
            decimal result;
            bool isNumeric = decimal.TryParse(txtTax.Text, out result);
            if (!isNumeric) txtTax.Clear();
            set_optons();
            #endregion
        }
        /// <summary>
        /// Inserts a VAT line below the current row. Its amount is txtTax percent of the sum of the
        /// selected column-1 cells: with 1,000 and 500 selected at 15, it writes 225. Nothing
        /// happens outside edit mode, on the trailing new-row placeholder, when the current row has
        /// no amount, or when the sum is 0.
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            #region tax
            // Convert.ToString turns a null cell into an empty string, so a blank current row
            // exits here without an exception.
            if (Convert.ToString(dataGridView1.CurrentRow.Cells[1].Value) == string.Empty) return;
            bool IsEmpty = true;
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات شيك قبض";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (edit == 1)
            {

                // EndEdit commits a value still being typed, so the FormattedValue reads below
                // include it.
                dataGridView1.EndEdit();
                // CurrentRow is the index of the row below the current cell; this is where the tax
                // line goes.
                int CurrentRow = dataGridView1.CurrentCell.RowIndex + 1;
                int CurrentCol = dataGridView1.CurrentCell.ColumnIndex;
                decimal result = 0;

                if (CurrentCol == 1)
                {
                    // Only selected cells in column 1 count, and the last grid row is skipped.
                    // Convert.ToDecimal parses the formatted text, group separators included, in
                    // the current culture.
                    for (int Rows = 0; Rows < dataGridView1.Rows.Count - 1; Rows++)
                    {
                        if (dataGridView1.Rows[Rows].Cells[CurrentCol].FormattedValue.ToString() != string.Empty)
                        {
                            if (dataGridView1.Rows[Rows].Cells[CurrentCol].Selected == true)
                                result = result + Convert.ToDecimal(dataGridView1.Rows[Rows].Cells[CurrentCol].FormattedValue.ToString());
                        }
                    }
                }
                // result stays 0 when the current column is not 1, so the tax line is only built
                // from the amount column.
                if (result == 0) return;
                // Checks whether the row below holds anything from column 1 onward; column 0 is
                // ignored.
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Rows[CurrentRow].Cells[i].FormattedValue.ToString() != string.Empty)
                    {
                        IsEmpty = false;
                    }
                }
                // An occupied row below needs a gap: one row is appended to dt1, every row from
                // the bottom up to CurrentRow + 1 takes the formatted text of the row above, and
                // the target row is then blanked.
                if (!IsEmpty)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    // Copying from the bottom up moves each value before the row it came from is
                    // overwritten.
                    for (int i = dataGridView1.RowCount - 1; i > CurrentRow; i--)
                    {
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            dataGridView1.Rows[i].Cells[j].Value =
                                dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                        }
                    }
                    for (int k = 1; k < dataGridView1.Columns.Count; k++)
                    {
                        dataGridView1.Rows[CurrentRow].Cells[k].Value = "";
                    }
                    // The tax line takes the tax account ID and name in columns 2 and 3. It also
                    // gets ItemType[0] in column 11, the second cell of get_item_Origin's first
                    // row in column 12 and the first cell of get_tax_type in column 10.
                    dataGridView1.CurrentCell = dataGridView1[1, CurrentRow];
                    dataGridView1.Rows[CurrentRow].Cells[2].Value = txtTaxID.Text;
                    dataGridView1.Rows[CurrentRow].Cells[3].Value = txtTaxName.Text;
                    dataGridView1.Rows[CurrentRow].Cells[11].Value = ItemType[0].ToString();
                    dataGridView1.Rows[CurrentRow].Cells[12].Value = tax.get_item_Origin().Rows[0][1].ToString();
                    dataGridView1.Rows[CurrentRow].Cells[10].Value = taxList.get_tax_type().Rows[0][0].ToString();
                    if (CurrentCol == 1)
                    {
                        // Point_DT's Digits_NO text is appended after "0." to build the format. If
                        // it held "00", 225 would be written as "225.00" with group separators.
                        dataGridView1.Rows[CurrentRow].Cells[1].Value =
                           Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}",
                          result * (Convert.ToDecimal(txtTax.Text) / 100)));
                        // Column 8 is copied from the row the tax was computed under, so the tax
                        // line inherits that row's value.
                        dataGridView1.Rows[CurrentRow].Cells[8].Value = dataGridView1.Rows[CurrentRow - 1].Cells[8].FormattedValue.ToString();
                        call_balance();
                    }
                    row_num(dataGridView1);
                    dataGridView1.Focus();
                }
                else
                {
                    // The row below is empty. If the current row is not the last data row, the tax
                    // line is written into that empty row in place, with nothing shifted.
                    if (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 2)
                    {
                         dataGridView1.CurrentCell = dataGridView1[1, CurrentRow];
                        dataGridView1.Rows[CurrentRow].Cells[2].Value = txtTaxID.Text;
                        dataGridView1.Rows[CurrentRow].Cells[3].Value = txtTaxName.Text;
                        dataGridView1.Rows[CurrentRow].Cells[11].Value = ItemType[0].ToString();
                        dataGridView1.Rows[CurrentRow].Cells[12].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        dataGridView1.Rows[CurrentRow].Cells[10].Value = taxList.get_tax_type().Rows[0][0].ToString();
                        if (CurrentCol == 1)
                        {
                            dataGridView1.Rows[CurrentRow].Cells[1].Value =
                               Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}",
                              result * (Convert.ToDecimal(txtTax.Text) / 100)));
                            dataGridView1.Rows[CurrentRow].Cells[8].Value = dataGridView1.Rows[CurrentRow - 1].Cells[8].FormattedValue.ToString();
                            call_balance();
                        }
                        row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                    else
                    {
                        if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 2)
                        {
                            // On the last data row, btnAddNewRow adds a row first, and the tax
                            // line is written into the row just above the new-row placeholder.
                            btnAddNewRow.PerformClick();
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = txtTaxID.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[3].Value = txtTaxName.Text;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[11].Value = ItemType[0].ToString();
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[12].Value = tax.get_item_Origin().Rows[0][1].ToString();
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[10].Value = taxList.get_tax_type().Rows[0][0].ToString();
                            if (CurrentCol == 1)
                            {
                                dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value =
                                   Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}",
                                  result * (Convert.ToDecimal(txtTax.Text) / 100)));
                                dataGridView1.Rows[CurrentRow].Cells[8].Value = dataGridView1.Rows[CurrentRow - 1].Cells[8].FormattedValue.ToString();

                                call_balance();
                            }
                        }
                        row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Replaces the gross amount in the current column-1 cell with its net, amount / (1 + rate
        /// / 100): 115 at a rate of 15 becomes 100, formatted with Point_DT's digits. When
        /// chkAddTax is checked, btnInsertTax then adds the tax line from the selected cells, which
        /// gives 15 if the reduced cell is the only selection. call_balance runs even when the
        /// current column is not 1.
        /// </summary>
        private void btnReturnAmount_Click(object sender, EventArgs e)
        {
            #region Return Amount
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات شيك قبض";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            int CurrentCol = dataGridView1.CurrentCell.ColumnIndex;
            if (CurrentCol == 1)
            {
                if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[1].Value =
                        Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}",
                        Convert.ToDouble(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()) / (1 + (Convert.ToDouble(txtTax.Text) / 100))));
                }
                dataGridView1.Focus();
            }
            if (chkAddTax.Checked) btnInsertTax.PerformClick();
            call_balance();
            #endregion
        }
        
        /// <summary>
        /// An ID that Search_acc_name does not find clears the ID and name. An empty ID also clears
        /// the rate, so the account, name and rate are cleared together. set_optons runs at the end
        /// either way.
        /// </summary>
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear();
                txtTaxName.Clear();
            }
            if (txtTaxID.Text == string.Empty)
            {
                txtTaxName.Clear();
                txtTax.Clear();

            }
            set_optons();
        }
        /// <summary>
        /// Creates a series of receipt cheques from frmMultiChicInsert. For each count it runs
        /// btnNew, fills the fields and grid, and runs btnSave. A nonzero diffAmt adds one more
        /// cheque. After confirmation, every recorded document is posted and balances are
        /// recomputed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            #region Multi Cheque Insert
            string JHresult = "";
            if (gen.UserCmdMsg("29", 2) == true) return;
            int i = 0;
            // DocArr collects each created document number in creation order, with room for 200,
            // so the posting loop can find them after the forms have moved on.
            string[] DocArr = new string[200];
            string CheckNo = "";
            DateTime DateClass = DateTime.Now;
            ALTENIX.PL.Voucher.frmMultiChicInsert FrmMulti = new ALTENIX.PL.Voucher.frmMultiChicInsert();
            FrmMulti.ShowDialog();
            FrmMulti.lblTitle.Text = lblTitle.Text;
            FrmMulti.lblTitle.BackColor = lblTitle.BackColor;
            FrmMulti.isRecChic = true;
            if (FrmMulti.select)
            {
                // MultiIssue stays true while the cheques are created and saved and is cleared
                // before posting starts.
                MultiIssue = true;
                i = 0;
                while (i < Convert.ToInt32(FrmMulti.txtChikCount.Text))
                {
                    // btnNew creates the next document, so txtDoc holds its number when it is
                    // stored in DocArr.
                    btnNew.PerformClick();
                    DocArr[i] = txtDoc.Text;
                    if (i == 0)
                    {
                        // The first cheque keeps the dialog's date and first cheque number
                        // unchanged; later ones step from these.
                        dtpChecqueDate.Value = FrmMulti.dtpDate.Value;
                        txtChecqueNo.Text = FrmMulti.txtFirstChkNo.Text;
                        DateClass = FrmMulti.dtpDate.Value;
                        txtChecqueNo.Text = FrmMulti.txtFirstChkNo.Text;
                        CheckNo = FrmMulti.txtFirstChkNo.Text;
                    }
                    else
                    {
                        // Cheque numbers go up by one each time and must be integer text.
                        CheckNo = (Convert.ToInt32(CheckNo) + 1).ToString();
                        txtChecqueNo.Text = CheckNo;
                        if (FrmMulti.rdbMonthly.Checked)
                        {
                            // A month-end date is kept at month end by adding a day, adding the
                            // months and subtracting a day. Jan 31 becomes Mar 1 minus a day,
                            // which is Feb 28 in a common year. Jan 30 becomes Feb 28 through
                            // AddMonths clamping. That is a month end, so the next step gives Mar
                            // 31.
                            if (DateClass.Day != DateTime.DaysInMonth(DateClass.Year, DateClass.Month))
                                DateClass = DateClass.AddMonths(1);
                            else
                                DateClass = DateClass.AddDays(1).AddMonths(1).AddDays(-1);
                            dtpChecqueDate.Value = DateClass;
                        }
                        // Each schedule option is tested separately, and whichever is checked adds
                        // its interval: 28 days, 7 days, txtDayCount days or txtMounthCount
                        // months.
                        if (FrmMulti.rdbFourWeeks.Checked)
                        {
                            DateClass = DateClass.AddDays(28);
                            dtpChecqueDate.Value = DateClass;

                        }
                        if (FrmMulti.rdbWeekly.Checked)
                        {
                            DateClass = DateClass.AddDays(7);
                            dtpChecqueDate.Value = DateClass;
                        }
                        if (FrmMulti.rdbDayCount.Checked)
                        {
                            DateClass = DateClass.AddDays(Convert.ToInt32(FrmMulti.txtDayCount.Text));
                            dtpChecqueDate.Value = DateClass;
                        }
                        if (FrmMulti.rdbMounthCount.Checked)
                        {
                            if (DateClass.Day != DateTime.DaysInMonth(DateClass.Year, DateClass.Month))
                                DateClass = DateClass.AddMonths(Convert.ToInt32(FrmMulti.txtMounthCount.Text));
                            else
                                DateClass = DateClass.AddDays(1).AddMonths(Convert.ToInt32(FrmMulti.txtMounthCount.Text)).AddDays(-1);
                            dtpChecqueDate.Value = DateClass;
                        }
                    }
                    // Every cheque in the loop gets the first-payment amount. Grid row 0 gets the
                    // amount in column 1 and the account in column 2, and the current row's column
                    // 5 gets btnCastBank's text.
                    txtAmount.Text = FrmMulti.txtFirstPayAmt.Text;
                    txtBankID.Text = FrmMulti.txtAccID1.Text;
                    txtdeteles.Text = FrmMulti.txtDetales.Text;
                    txtRemarks.Text = FrmMulti.txtRemarks.Text;
                    dataGridView1.Rows[0].Cells[1].Value = FrmMulti.txtFirstPayAmt.Text;
                    dataGridView1.Rows[0].Cells[2].Value = FrmMulti.txtAccID.Text;
                    dataGridView1.CurrentRow.Cells[5].Value = FrmMulti.btnCastBank.Text;
                    // Each cheque is saved before the next btnNew replaces the form's contents.
                    btnSave.PerformClick();
                    i++;
                }
                // A nonzero diffAmt makes one extra cheque carrying that amount, with the next
                // cheque number and the next schedule date.
                if (Convert.ToDouble(FrmMulti.diffAmt) != 0)
                {
                    btnNew.PerformClick();
                    DocArr[i] = txtDoc.Text;
                    CheckNo = (Convert.ToInt32(CheckNo) + 1).ToString();
                    txtChecqueNo.Text = CheckNo;
                    if (FrmMulti.rdbMonthly.Checked)
                    {
                        if (DateClass.Day != DateTime.DaysInMonth(DateClass.Year, DateClass.Month))
                            DateClass = DateClass.AddMonths(1);
                        else
                            DateClass = DateClass.AddDays(1).AddMonths(1).AddDays(-1);
                        dtpChecqueDate.Value = DateClass;
                    }
                    if (FrmMulti.rdbFourWeeks.Checked)
                    {
                        DateClass = DateClass.AddDays(28);
                        dtpChecqueDate.Value = DateClass;

                    }
                    if (FrmMulti.rdbWeekly.Checked)
                    {
                        DateClass = DateClass.AddDays(7);
                        dtpChecqueDate.Value = DateClass;
                    }
                    if (FrmMulti.rdbDayCount.Checked)
                    {
                        DateClass = DateClass.AddDays(Convert.ToInt32(FrmMulti.txtDayCount.Text));
                        dtpChecqueDate.Value = DateClass;
                    }
                    if (FrmMulti.rdbMounthCount.Checked)
                    {
                        if (DateClass.Day != DateTime.DaysInMonth(DateClass.Year, DateClass.Month))
                            DateClass = DateClass.AddMonths(Convert.ToInt32(FrmMulti.txtMounthCount.Text));
                        else
                            DateClass = DateClass.AddDays(1).AddMonths(Convert.ToInt32(FrmMulti.txtMounthCount.Text)).AddDays(-1);
                        dtpChecqueDate.Value = DateClass;
                    }
                    txtAmount.Text = FrmMulti.diffAmt.ToString();
                    txtBankID.Text = FrmMulti.txtAccID1.Text;
                    txtdeteles.Text = FrmMulti.txtDetales.Text;
                    txtRemarks.Text = FrmMulti.txtRemarks.Text;
                    dataGridView1.Rows[0].Cells[1].Value = FrmMulti.diffAmt.ToString();
                    dataGridView1.Rows[0].Cells[2].Value = FrmMulti.txtAccID.Text;
                    dataGridView1.CurrentRow.Cells[5].Value = FrmMulti.btnCastBank.Text;
                    // With chkExe checked, the journal value from getCurrentJournalVocherOP for
                    // this document is read before saving. It is later passed to updateJournalOP
                    // for every posted document.
                    if (chkExe.Checked)
                    {
                        if (gen.getCurrentJournalVocherOP(DocArr[i]).Rows.Count > 0)
                            JHresult = gen.getCurrentJournalVocherOP(DocArr[i]).Rows[0][0].ToString();
                    }
                    btnSave.PerformClick();
                }
                MultiIssue = false;
                //--------------- Post
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "ترحيل شيكات عدد " + FrmMulti.ChicCount;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return;
                Cursor.Current = Cursors.WaitCursor;
                // ChicCount bounds the posting loop. Each document's details and header are set to
                // the posted status, and the label shows it.
                for (i = 0; i < Convert.ToInt32(FrmMulti.ChicCount); i++)
                {
                    acc.post_checqueIn_deteles(DocArr[i], "مرحل");
                    acc.post_chequeIn_no(Convert.ToString(DocArr[i]), "مرحل");
                    lblPost.Text = "مرحل";
                    lblPost.BackColor = Color.LightBlue;
                    if (chkExe.Checked)
                    {
                        gen.updateJournalOP(DocArr[i], JHresult);
                    }
                }
                // btnReload refreshes the form from the database and update_all_balance recomputes
                // balances after posting.
                btnReload.PerformClick();
                gen.update_all_balance();
                #endregion
            }
        }
        /// <summary>
        /// Opens frmBookPassword in set-password mode for the current book with voucher "ChicIn";
        /// nothing opens when no book number is filled in.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            #region Book Gard
            frmBookPassword frmBookPassword = new frmBookPassword();
            if (txtBookNo.Text == string.Empty) return;
            frmBookPassword.SetPassord = true;
            frmBookPassword.BookNo = txtBookNo.Text;
            frmBookPassword.Voucher = "ChicIn";
            frmBookPassword.ShowDialog();
            #endregion
        }
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            #region Import Table
            // dt2 copies dt1's values into a table with the same number of untyped, default-named
            // columns, row by row through ItemArray.
            DataTable dt2 = new DataTable();
            dt2.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                dt2.Columns.Add();
            foreach (DataRow item in dt1.Rows)
            {
                dt2.Rows.Add(item.ItemArray);
            }
            try
            {
                ALTENIX.PL.frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = dt2;
                frm.colCount = dt1.Columns.Count;
                // The import form gets the grid header texts and column positions matching this
                // form's layout, with the amount in 1 and the account in 2.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    frm.col[i] = dataGridView1.Columns[i].HeaderText;
                }
                // Rows are removed from the end so the import form starts with an empty grid
                // carrying dt1's column layout.
                for (int i = frm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    frm.dataGridView1.Rows.RemoveAt(i);
                }
                frm.num[0] = 1;
                frm.AccID = 2;
                frm.prdID = 0;
                frm.Cost = 6;
                frm.Prj = 8;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    // On confirmation, dt1 is replaced by the import form's table plus one
                    // trailing empty row, then rebound.
                    dt1 = frm.dt;
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    for (int row = 0; row < dataGridView1.Rows.Count - 1; row++)
                    {
                        bool isBlank = true;
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            var value = dataGridView1.Rows[row].Cells[col].Value;
                            if (value != null && value.ToString().Length > 0)
                            {
                                isBlank = false;
                                break;
                            }
                        }
                        if (isBlank)
                        {
                            // Blank rows are dropped; row-- keeps the index on the row that slid
                            // up. The last row is never checked, so the trailing empty row stays.
                            dataGridView1.Rows.RemoveAt(row--);
                        }
                    }
                    call_balance();
                    auto_size_col(dataGridView1, 0);
                    row_num(dataGridView1);
                }
            }
            catch
            {
                // Any exception during import is caught here, and the grid keeps whatever state it
                // had reached.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            #endregion
        }
        /// <summary>
        /// Lists each visible column from 1 onward as "index-header" and selects the first. It
        /// hands the import form the live grid and dt1 references. On select, rows are renumbered,
        /// resized, rewritten and rebalanced.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            #region import Col
            ALTENIX.PL.frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 1;
            frm.AccID = 2;
            frm.prdID = 0;
            frm.Cost = 6;
            frm.Prj = 8;
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
            {
                if (dataGridView1.Columns[i].Visible)
                    frm.ListColTrg.Items.Add(dataGridView1.Columns[i].Index.ToString() + "-" +
                    dataGridView1.Columns[i].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0;
            frm.dgv = dataGridView1;
            frm.dt1 = dt1;
            frm.ShowDialog();
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(dataGridView1);
                resize_dgv(dataGridView1);
                write();
                call_balance();
            }
            #endregion
        }
        /// <summary>
        /// Opens the quick report for the current book with voucher key "RecChkReceipt" and both
        /// report options enabled; nothing opens while txtBook is empty.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            #region رايبورت سريع
            if (txtBook.Text == string.Empty) return;
            ALTENIX.PL.frmFastReportVoucher frmFastReport = new ALTENIX.PL.frmFastReportVoucher();
            frmFastReport.voucher = "RecChkReceipt";
            frmFastReport.book = txtBookNo.Text;
            frmFastReport.RptNum1 = true; frmFastReport.RptNum2 = true;
            frmFastReport.lblRbtTitle1.Text = "شيك قبض"; frmFastReport.lblRbtTitle2.Text = "التقرير الجدولي";
            frmFastReport.ShowDialog();
            #endregion
        }
    }
}
