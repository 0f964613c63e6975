/*
 * Event handlers for a cheque-out voucher form: they add a VAT line to the voucher grid, strip tax
 * from an amount, issue a run of dated cheques, open the book-password, Excel-import and
 * quick-report dialogs. The tax handlers share the txtTaxID, txtTaxName and txtTax boxes. Each
 * edit of those boxes ends in set_optons, and btnInsertTax and btnReturnAmount refuse to run until
 * both the tax account and rate are filled. Grid rows come from dt1 bound to dataGridView1.
 * Amounts are formatted with the digit string in Point_DT row 0, column 18.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : Form
    {
        /// <summary>
        /// Opens the shared account-search dialog in mode 1, seeding Settings.AccID with the
        /// current tax account ID if one is typed. Only when the dialog reports select == 1 are
        /// cells 0 and 1 of its current row copied into the tax ID and name boxes.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtTaxID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();

            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                set_optons();
            }
        }


        /// <summary>
        /// A rate that does not parse as a decimal is cleared rather than kept, so the later
        /// Convert.ToDecimal(txtTax.Text) calls in btnInsertTax only run on a number; they are
        /// reached only after the empty check there.
        /// </summary>
        private void txtTax_Leave(object sender, EventArgs e)
        {
            decimal d;
            bool isNum = decimal.TryParse(txtTax.Text, out d);
            if (!isNum)
                txtTax.Clear();
            set_optons();
        }

        /// <summary>
        /// Inserts a tax line below the current grid row whose amount is the rate applied to the
        /// selected amounts. It does nothing on an empty amount cell, on the grid's last row, or
        /// when edit is not 1, and it warns if the tax account or rate is missing.
        /// </summary>
        private void btnInsertTax_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty)
                return;
            Boolean check = true;
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1)
                return;
            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                PL.frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات شيك قبض";
                PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (edit == 1)
            {
                dataGridView1.EndEdit();
                // r is the row directly below the current row; that is where the tax line goes.
                int r = dataGridView1.CurrentCell.RowIndex + 1;
                int c = dataGridView1.CurrentCell.ColumnIndex;
                // Only selected, non-empty cells of column 1 are summed, and only when the current
                // cell is in column 1. From any other column sum stays 0 and the method returns
                // below.
                decimal sum = 0;
                if (c == 1)
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                        if (dataGridView1.Rows[i].Cells[c].FormattedValue.ToString() != string.Empty)
                            if (dataGridView1.Rows[i].Cells[c].Selected)
                                sum = sum + Convert.ToDecimal(dataGridView1.Rows[i].Cells[c].FormattedValue.ToString());
                if (sum == 0)
                    return;
                // check stays true only if every column from 1 onward in row r is empty, meaning
                // the tax line can be written there without displacing data.
                for (int j = 1; j < dataGridView1.Columns.Count; j++)
                {
                    if (dataGridView1.Rows[r].Cells[j].FormattedValue.ToString() != string.Empty)
                        check = false;
                }

                if (!check)
                {
                    // Row r is occupied, so one row is added to dt1 and every row from the end
                    // down to r+1 takes the formatted values of the row above it. This opens a gap
                    // at r, whose columns from 1 on are then blanked.
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    for (int i = dataGridView1.RowCount - 1; i > r; i--)
                    {
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                        }
                    }
                    for (int j = 1; j < dataGridView1.Columns.Count; j++)
                    {
                        dataGridView1.Rows[r].Cells[j].Value = String.Empty;
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, r];
                    dataGridView1.Rows[r].Cells[2].Value = txtTaxID.Text;
                    dataGridView1.Rows[r].Cells[3].Value = txtTaxName.Text;
                    // Columns 9, 10 and 11 receive the first rows of the tax-type table, the
                    // origin table and the ItemType list. Column 2 gets the tax account and column
                    // 3 its name.
                    dataGridView1.Rows[r].Cells[10].Value = ItemType[0].ToString();
                    dataGridView1.Rows[r].Cells[11].Value = tax.get_item_Origin().Rows[0][1].ToString();
                    dataGridView1.Rows[r].Cells[9].Value = taxList.get_tax_type().Rows[0][0].ToString();
                    if (c == 1)
                    {
                        // Tax amount = sum × rate / 100, formatted with "#,0." plus the Point_DT
                        // digit string. For example, a sum of 1000 at rate 15 gives 150; if the
                        // digit string is "00" it shows as 150.00. Column 7 is copied from the
                        // current row (r - 1).
                        dataGridView1.Rows[r].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                        dataGridView1.Rows[r].Cells[7].Value = dataGridView1.Rows[r - 1].Cells[7].FormattedValue.ToString();
                        call_balance();
                    }
                    row_num(dataGridView1);
                    dataGridView1.Focus();
                }
                else
                {
                    // Row r is free and is not the grid's final row, so the tax values are written
                    // straight into it with no shifting.
                    if (dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 2)
                    {
                        dataGridView1.CurrentCell = dataGridView1[1, r];
                        dataGridView1.Rows[r].Cells[2].Value = txtTaxID.Text;
                        dataGridView1.Rows[r].Cells[3].Value = txtTaxName.Text;
                        dataGridView1.Rows[r].Cells[10].Value = ItemType[0].ToString();
                        dataGridView1.Rows[r].Cells[11].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        dataGridView1.Rows[r].Cells[9].Value = taxList.get_tax_type().Rows[0][0].ToString();
                        if (c == 1)
                        {
                            dataGridView1.Rows[r].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[r].Cells[7].Value = dataGridView1.Rows[r - 1].Cells[7].FormattedValue.ToString();
                            call_balance();
                        }
                        row_num(dataGridView1);
                        dataGridView1.Focus();
                    }
                    else if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 2)
                    {
                        btnAddNewRow.PerformClick();
                        dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[2].Value = txtTaxID.Text;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[3].Value = txtTaxName.Text;
                        dataGridView1.Rows[r].Cells[10].Value = ItemType[0].ToString();
                        dataGridView1.Rows[r].Cells[11].Value = tax.get_item_Origin().Rows[0][1].ToString();
                        dataGridView1.Rows[r].Cells[9].Value = taxList.get_tax_type().Rows[0][0].ToString();
                        if (c == 1)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (sum * (Convert.ToDecimal(txtTax.Text) / 100))));
                            dataGridView1.Rows[r].Cells[7].Value = dataGridView1.Rows[r - 1].Cells[7].FormattedValue.ToString();
                            call_balance();
                        }
                    }
                    row_num(dataGridView1);
                    dataGridView1.Focus();
                }
            }
        }

        /// <summary>
        /// Turns a tax-inclusive amount in column 1 of the current row into its net amount. If
        /// chkAddTax is checked, it then hands off to btnInsertTax to add the tax line computed
        /// from that net.
        /// </summary>
        private void btnReturnAmount_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1)
                return;

            if (txtTax.Text == string.Empty || txtTaxID.Text == string.Empty)
            {
                PL.frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات شيك قبض";
                PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            int c = dataGridView1.CurrentCell.ColumnIndex;
            if (c == 1)
            {
                if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // Net = gross / (1 + rate/100). For example, 115 at rate 15 becomes 115 / 1.15
                    // = 100. The follow-up btnInsertTax would then add 15, since it multiplies the
                    // selected net by 0.15.
                    dataGridView1.CurrentRow.Cells[1].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", (double.Parse(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()) / (1 + (double.Parse(txtTax.Text) / 100)))));
                }
                dataGridView1.Focus();
            }
            if (chkAddTax.Checked)
                btnInsertTax.PerformClick();
            call_balance();
        }

        /// <summary>
        /// When the typed tax account ID matches no account from rec.Search_acc_name, the ID and
        /// name are cleared.
        /// </summary>
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear();
                txtTaxName.Clear();
            }
            // An empty ID, whether typed or just cleared above, also empties the name and rate. No
            // rate is left without an account.
            if (txtTaxID.Text == string.Empty)
            {
                txtTaxName.Clear();
                txtTax.Clear();
            }
            set_optons();
        }

        /// <summary>
        /// Creates and saves several cheque vouchers in one pass from the multi-cheque dialog, then
        /// optionally posts them all. It aborts at once when gen.UserCmdMsg("29", 2) returns true.
        /// </summary>
        private void btnIssueMultiChic_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("29", 2))
                return;

            string CurJNo = "";

            int CurPOS = 0;
            // Holds the document number of each saved voucher, in order, for the posting loop.
            // There are 200 slots, indexed by CurPOS.
            string[] DocArr = new string[200];
            string chkno = "";
            DateTime CurDate = DateTime.Now;

            PL.Voucher.frmMultiChicInsert frm = new frmMultiChicInsert();
            frm.lblTitle.Text = lblTitle.Text;
            frm.lblTitle.BackColor = lblTitle.BackColor;
            frm.isRecChic = false;

            frm.ShowDialog();
            if (frm.select)
            {
                // MultiIssue stays true while the vouchers are generated and saved, and is reset
                // after the last save.
                MultiIssue = true;
                CurPOS = 0;

                for (CurPOS = 0; CurPOS < Convert.ToInt32(frm.txtChikCount.Text); CurPOS++)
                {
                    // Every cheque starts as a new voucher, and its document number is recorded
                    // before the fields are filled and btnSave is clicked.
                    btnNew.PerformClick();
                    DocArr[CurPOS] = txtDoc.Text;
                    if (CurPOS == 0)
                    {
                        dtpChecqueDate.Value = frm.dtpDate.Value;
                        txtChecqueNo.Text = frm.txtFirstChkNo.Text;

                        CurDate = frm.dtpDate.Value;
                        txtChecqueNo.Text = frm.txtFirstChkNo.Text;
                        chkno = frm.txtFirstChkNo.Text;
                    }
                    else
                    {
                        // Each later cheque number is the previous one plus 1 as an integer. For
                        // example, a first number of 500 yields 501, 502, and so on.
                        chkno = (Convert.ToInt32(chkno) + 1).ToString();
                        txtChecqueNo.Text = chkno;

                        if (frm.rdbMonthly.Checked)
                        {
                            // Monthly stepping keeps month-end cheques at month end. Jan 31 goes
                            // +1 day to Feb 1, +1 month to Mar 1, then −1 day to the last day of
                            // February. A mid-month date such as Jan 15 simply becomes Feb 15.
                            if (CurDate.Day != DateTime.DaysInMonth(CurDate.Year, CurDate.Month))
                                CurDate = CurDate.AddMonths(1);
                            else
                                CurDate = CurDate.AddDays(1).AddMonths(1).AddDays(-1);

                            dtpChecqueDate.Value = CurDate;
                        }
                        if (frm.rdbFourWeeks.Checked)
                        {
                            CurDate = CurDate.AddDays(28);
                            dtpChecqueDate.Value = CurDate;
                        }
                        if (frm.rdbWeekly.Checked)
                        {
                            CurDate = CurDate.AddDays(7);
                            dtpChecqueDate.Value = CurDate;
                        }
                        if (frm.rdbDayCount.Checked)
                        {
                            CurDate = CurDate.AddDays(Convert.ToInt32(frm.txtDayCount.Text));
                            dtpChecqueDate.Value = CurDate;
                        }
                        if (frm.rdbMounthCount.Checked)
                        {
                            if (CurDate.Day != DateTime.DaysInMonth(CurDate.Year, CurDate.Month))
                                CurDate = CurDate.AddMonths(Convert.ToInt32(frm.txtMounthCount.Text));
                            else
                                CurDate = CurDate.AddDays(1).AddMonths(Convert.ToInt32(frm.txtMounthCount.Text)).AddDays(-1);

                            dtpChecqueDate.Value = CurDate;
                        }
                    }

                    // All cheques in the loop use the same first-payment amount. Grid row 0
                    // receives that amount in column 1 and the account in column 2, and the
                    // current row's column 5 gets the text of btnCastBank.
                    txtAmount.Text = frm.txtFirstPayAmt.Text;
                    txtBankID.Text = frm.txtAccID1.Text;
                    txtdeteles.Text = frm.txtDetales.Text;
                    txtRemarks.Text = frm.txtRemarks.Text;
                    dataGridView1.Rows[0].Cells[1].Value = frm.txtFirstPayAmt.Text;
                    dataGridView1.Rows[0].Cells[2].Value = frm.txtAccID.Text;
                    dataGridView1.CurrentRow.Cells[5].Value = frm.btnCastBank.Text;
                    btnSave.PerformClick();
                }
                // A nonzero diffAmt adds one more cheque for that remainder. Its number and date
                // continue from the last loop cheque, and it is stored at DocArr[CurPOS], the slot
                // right after the loop's.
                if (Convert.ToDouble(frm.diffAmt) != 0)
                {
                    btnNew.PerformClick();
                    DocArr[CurPOS] = txtDoc.Text;
                    chkno = (Convert.ToInt32(chkno) + 1).ToString();
                    txtChecqueNo.Text = chkno;
                    if (frm.rdbMonthly.Checked)
                    {
                        if (CurDate.Day != DateTime.DaysInMonth(CurDate.Year, CurDate.Month))
                            CurDate = CurDate.AddMonths(1);
                        else
                            CurDate = CurDate.AddDays(1).AddMonths(1).AddDays(-1);
                        dtpChecqueDate.Value = CurDate;
                    }
                    if (frm.rdbFourWeeks.Checked)
                    {
                        CurDate = CurDate.AddDays(28);
                        dtpChecqueDate.Value = CurDate;
                    }
                    if (frm.rdbWeekly.Checked)
                    {
                        CurDate = CurDate.AddDays(7);
                        dtpChecqueDate.Value = CurDate;
                    }
                    if (frm.rdbDayCount.Checked)
                    {
                        CurDate = CurDate.AddDays(Convert.ToInt32(frm.txtDayCount.Text));
                        dtpChecqueDate.Value = CurDate;
                    }
                    if (frm.rdbMounthCount.Checked)
                    {
                        if (CurDate.Day != DateTime.DaysInMonth(CurDate.Year, CurDate.Month))
                            CurDate = CurDate.AddMonths(Convert.ToInt32(frm.txtMounthCount.Text));
                        else
                            CurDate = CurDate.AddDays(1).AddMonths(Convert.ToInt32(frm.txtMounthCount.Text)).AddDays(-1);

                        dtpChecqueDate.Value = CurDate;
                    }

                    txtAmount.Text = frm.diffAmt.ToString();
                    txtBankID.Text = frm.txtAccID1.Text;
                    txtdeteles.Text = frm.txtDetales.Text;
                    txtRemarks.Text = frm.txtRemarks.Text;
                    dataGridView1.Rows[0].Cells[1].Value = frm.diffAmt.ToString();
                    dataGridView1.Rows[0].Cells[2].Value = frm.txtAccID.Text;
                    dataGridView1.CurrentRow.Cells[5].Value = frm.btnCastBank.Text;
                    if (chkExe.Checked)
                    {
                        // With chkExe checked, the journal number of this remainder voucher is
                        // read into CurJNo before saving. CurJNo stays empty when this branch is
                        // not reached or finds no row.
                        DataTable dt = gen.getCurrentJournalVocherOP(DocArr[CurPOS]);
                        if (dt.Rows.Count > 0)
                            CurJNo = dt.Rows[0][0].ToString();
                    }
                    btnSave.PerformClick();
                }
                MultiIssue = false;
                PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                PL.frmTowBtn.get_TowBtn.lblText.Text = "ترحيل شيكات عدد " + frm.ChicCount;
                PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                PL.frmTowBtn.get_TowBtn.ShowDialog();
                // Posting happens only if the user confirms the two-button dialog. It walks DocArr
                // for frm.ChicCount entries, marks each voucher's details and number with the same
                // status string, and links each to CurJNo when chkExe is checked. It then reloads
                // the form and recalculates all balances.
                if (PL.frmTowBtn.get_TowBtn.select == 1)
                {

                    Cursor.Current = Cursors.WaitCursor;
                    for (int POS = 0; POS < Convert.ToInt32(frm.ChicCount); POS++)
                    {
                        acc.post_checqueOut_deteles(DocArr[POS], "مرحل");
                        acc.post_chequeOut_no(Convert.ToString(DocArr[POS]), "مرحل");
                        lblPost.Text = "مرحل";
                        lblPost.BackColor = Color.LightBlue;
                        if (chkExe.Checked)
                        {
                            gen.updateJournalOP(DocArr[POS], CurJNo);
                        }
                    }
                    btnReload.PerformClick();
                    gen.update_all_balance();
                }
            }
        }

        /// <summary>
        /// Opens the book-password dialog in set mode for the current book and the "ChicOut"
        /// voucher. It does nothing when no book number is entered.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            PL.frmBookPassword frm = new frmBookPassword();
            if (txtBookNo.Text == string.Empty)
                return;
            else
            {
                frm.SetPassord = true;
                frm.BookNo = txtBookNo.Text;
                frm.Voucher = "ChicOut";
                frm.ShowDialog();
            }
        }

        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            // A plain copy of dt1 with the same column count but default column names is built for
            // the import dialog, so the dialog gets the grid's shape without touching dt1.
            DataTable dt = new DataTable();
            dt.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                dt.Columns.Add();
            foreach (DataRow r in dt1.Rows)
            {
                dt.Rows.Add(r.ItemArray);
            }
            try
            {
                ALTENIX.PL.frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = dt;
                frm.colCount = dt1.Columns.Count;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    frm.col[i] = dataGridView1.Columns[i].HeaderText;
                }
                // The copied rows are removed from the dialog's grid after binding, so the dialog
                // starts empty and keeps only the columns and the header texts set in frm.col.
                for (int i = frm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    frm.dataGridView1.Rows.RemoveAt(i);
                }
                // The import dialog is told which grid column indexes hold the amount (num[0] =
                // 1), account (2), product (0), cost (5) and project (7). Amount 1 and account 2
                // match the columns the other handlers in this file write to.
                frm.num[0] = 1;
                frm.AccID = 2;
                frm.prdID = 0;
                frm.Cost = 5;
                frm.Prj = 7;

                frm.ShowDialog();

                if (frm.select == 1)
                {
                    // dt1 is replaced by the imported table, plus one blank row, and rebound.
                    dt1 = frm.dt;
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    // Rows whose cells are all null or empty are removed; i-- after RemoveAt keeps
                    // the row that slides into position i from being skipped. The grid's final row
                    // is left out of this loop.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        bool blnEmpty = true;
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            object o = dataGridView1.Rows[i].Cells[j].Value;
                            if (o != null && o.ToString().Length > 0)
                            {
                                blnEmpty = false;
                                break;
                            }
                        }
                        if (blnEmpty)
                        {
                            dataGridView1.Rows.RemoveAt(i--);
                        }
                    }

                    call_balance();
                    auto_size_col(dataGridView1, 0);
                    row_num(dataGridView1);
                }
            }
            catch
            {
                PL.frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports Excel data into chosen grid columns. The dialog receives the live grid and dt1
        /// and edits them directly, so on select the grid only needs renumbering, resizing, write()
        /// and a balance refresh.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmImportSpecColExcel frm = new ALTENIX.PL.frmImportSpecColExcel();
            frm.num[0] = 1;
            frm.AccID = 2;
            frm.prdID = 0;
            frm.Cost = 5;
            frm.Prj = 7;

            // Column 0 is skipped, and only visible columns are offered, each listed as
            // "index-header" so the dialog can map back to the grid column index.
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
            {
                if (dataGridView1.Columns[i].Visible)
                    frm.ListColTrg.Items.Add(dataGridView1.Columns[i].Index.ToString() + "-" + dataGridView1.Columns[i].HeaderText);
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
        }

        /// <summary>
        /// Opens the quick-report dialog for this book under the "PayChkReceipt" voucher key with
        /// all three report options enabled. The empty-check is on txtBook while the book passed is
        /// txtBookNo.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty)
                return;
            PL.frmFastReportVoucher frm = new PL.frmFastReportVoucher();
            frm.voucher = "PayChkReceipt";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.RptNum2 = true;
            frm.RptNum3 = true;
            frm.lblRbtTitle1.Text = "شيك صرف";
            frm.lblRbtTitle2.Text = "طباعة الشيك";
            frm.lblRbtTitle3.Text = "التقرير الجدولي";
            frm.ShowDialog();
        }
    }
}
