/*
 * Handles button, menu and field events on the sales return form: freezing and unfreezing a
 * return, filling the item grid from kits, serial quantities, other documents or Excel, group
 * printing, journal viewing, removing tax from a price, account lookups and building QR text. Most
 * handlers open a modal dialog, read its select result, then write into dt1, the table bound to
 * DGV_voucher. They finish with call_balance, auto_size_col, row_num or resize_dgv so totals and
 * layout match the new rows. The document list dt, the position field and the navigation buttons
 * decide which return is shown. Group printing walks that list by clicking btnNext. Document
 * status lives in lblPost as Arabic text, and several handlers compare against it.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Greensoft.TlvLib;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Account.AccStatment;
using ALTENIX.PL.Voucher;
using ALTENIX.Properties;
using BarcodeLib;

#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Toggles the current return between frozen and not posted, but only for a user who is not
        /// read-only and a document that is not posted; both header and detail rows get the new
        /// status.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            var dt2 = new DataTable();
            // dt2 is only used to confirm the book has at least one return; an empty book ends the
            // handler without any message.
            dt2 = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
            if (dt2.Rows.Count == 0)
                return;
            // Column 4 of the user's admin row is read as a boolean, and true blocks the change
            // with the read-only message.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = ("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator");
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == ("مرحل"))
            {
                // A posted document can be neither frozen nor unfrozen, so only the message is
                // shown.
                frmOK.get_Ok.lblText.Text = ("السند مرحّل حاليا" + "\n" + "Document Status is Posted");
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A document that is not frozen is offered freezing after a yes/no confirmation,
                // where select 1 means yes.
                if (lblPost.Text != ("مجمّد"))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The header and its detail lines are updated by document number txtDoc,
                        // and both must carry the same status.
                        acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "مجمّد");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                        lblPost.Text = "مجمّد";
                        lblPost.BackColor = SystemColors.ControlDark;
                        lblPostEn.BackColor = SystemColors.ControlDark;
                        lblPostEn.Text = "Frozen";
                        // dt is reloaded so the list used for navigation and group printing sees
                        // the new status.
                        dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                        // Returning here matters: lblPost now reads frozen, so the check below
                        // would otherwise offer to unfreeze the document right after it was
                        // frozen.
                        return;
                    }
                }
                // Reached only for a document that was already frozen, because declining to freeze
                // leaves lblPost unchanged.
                if (lblPost.Text == ("مجمّد"))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return;
                    Cursor.Current = Cursors.WaitCursor;
                    // Unfreezing sets the not posted status, and the labels turn yellow with the
                    // English text Not Posted.
                    acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;
                    dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Adds the rows of an assembly kit chosen in the search dialog to the item grid, starting
        /// at the first row that has no product code.
        /// </summary>
        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            var frmAssemblyKitSearch = new frmAssemblyKitSearch();
            frmAssemblyKitSearch.ShowDialog();
            if (frmAssemblyKitSearch.select == 1 && frmAssemblyKitSearch.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                int index1 = 0;
                // A blank row is added first so the search below can find an empty row even when
                // every existing line is filled.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The search stops before the grid's last row and takes the first row whose
                // product code cell, column 1, is empty.
                for (int index2 = 0; index2 < DGV_voucher.Rows.Count - 1; ++index2)
                {
                    if (DGV_voucher.Rows[index2].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        index1 = index2;
                        break;
                    }
                }
                // Each kit row fills columns 1 to 7 of the next grid row. A row is added to dt1
                // before every write so a row always exists at index1. Example: 3 filled lines and
                // a 2-row kit fill rows 3 and 4 and leave row 5 blank.
                for (int index2 = 0; index2 < frmAssemblyKitSearch.dt.Rows.Count; ++index2)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    DGV_voucher.Rows[index1].Cells[1].Value = frmAssemblyKitSearch.dt.Rows[index2][1].ToString();
                    DGV_voucher.Rows[index1].Cells[2].Value = frmAssemblyKitSearch.dt.Rows[index2][2].ToString();
                    DGV_voucher.Rows[index1].Cells[3].Value = frmAssemblyKitSearch.dt.Rows[index2][3].ToString();
                    DGV_voucher.Rows[index1].Cells[4].Value = frmAssemblyKitSearch.dt.Rows[index2][4].ToString();
                    DGV_voucher.Rows[index1].Cells[5].Value = frmAssemblyKitSearch.dt.Rows[index2][5].ToString();
                    DGV_voucher.Rows[index1].Cells[6].Value = frmAssemblyKitSearch.dt.Rows[index2][6].ToString();
                    DGV_voucher.Rows[index1].Cells[7].Value = frmAssemblyKitSearch.dt.Rows[index2][7].ToString();
                    ++index1;
                }
                // Totals are recomputed after all kit rows are written, then columns are sized and
                // rows renumbered.
                call_balance();
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// The Arabic and English payment lists are kept on the same index, so a choice in one
        /// shows in the other.
        /// </summary>
        private void cmbPayWayEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPayWay.SelectedIndex = cmbPayWayEn.SelectedIndex;
        }

        private void cmbPayWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPayWayEn.SelectedIndex = cmbPayWay.SelectedIndex;
        }

        /// <summary>
        /// Colours the columns after stopCol orange and every other column white after each data
        /// bind; a stopCol of 0 turns this off.
        /// </summary>
        private void DGV_voucher_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0)
                return;
            // All columns are reset to white first so colours from an earlier, different stopCol
            // do not remain.
            for (int index = 0; index < DGV_voucher.ColumnCount; ++index)
                DGV_voucher.Columns[index].DefaultCellStyle.BackColor = Color.White;
            try
            {
                // Example: with stopCol 5 and 10 columns, columns 6 to 9 turn orange; if stopCol +
                // 1 reaches the column count the loop does nothing.
                for (int index = stopCol + 1; index < DGV_voucher.ColumnCount; ++index)
                    DGV_voucher.Columns[index].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                // On an error stopCol is set to 0, so later binds skip the colouring entirely.
                stopCol = 0;
            }
        }

        /// <summary>
        /// Looks up the typed special number in other documents and shows one message per match
        /// with that document number (column 0) and customer (column 1); nothing is blocked or
        /// cleared.
        /// </summary>
        private void txtSno_Leave(object sender, EventArgs e)
        {
            DataTable numiricSNo = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "Sreturn");
            for (int index = 0; index < numiricSNo.Rows.Count; ++index)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " +
                                            numiricSNo.Rows[index][0] + " للعميل " + numiricSNo.Rows[index][1];
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Prints a range of returns one after another. It starts at the number typed in the dialog
        /// and moves forward with btnNext until the end number, the last document or a frozen one.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            // The dialog shows the first and last document numbers of dt (column 0) as the
            // available range.
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لمرتجعات المبيع";
            frmPrintAll.get_printAll.ShowDialog();
            if (frmPrintAll.get_printAll.select != 1)
                return;
            printGroup = true;
            PrintMode = "print";
            // The start document is looked up by its PruchNo; if no row matches, nothing is
            // printed.
            DataRow[] dataRowArray =
                dt.Select("PruchNo = '" + frmPrintAll.get_printAll.txtFrom.Text + "'");
            if (dataRowArray.Length == 0)
                return;
            // Column 30 of the matching row holds its 1-based position in dt.
            txtPosition.Text = dataRowArray[0][30].ToString();
            try
            {
                // The position is clamped to 1..row count and the navigation buttons follow it.
                // Example: with 10 rows, position 1 disables Back and First, and position 10
                // disables Next and Last.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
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
                // position is the zero-based index that get_last_pruch_no and
                // get_last_pruch_deteles use to load the header and detail lines.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
            // A frozen start document stops the run before anything is printed.
            if (lblPost.Text == ("مجمّد"))
            {
                frmOK.get_Ok.lblText.Text = ("السند مجمّد حالياً" + "\n" + "Document Status is Frozen");
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                callPrint();
                // Each pass moves to the next document through the Next button, which loads it and
                // updates txtEntNo. The loop ends when the end number or the last document is reached.
                while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                {
                    // A disabled Next button means the last document in dt is already shown.
                    if (!btnNext.Enabled)
                        break;
                    btnNext.PerformClick();
                    // A frozen document met during the run ends it, and the documents before it
                    // have already been printed.
                    if (lblPost.Text == ("مجمّد"))
                    {
                        frmOK.get_Ok.lblText.Text = ("السند مجمّد حالياً" + "\n" + "Document Status is Frozen");
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        break;
                    }
                    callPrint();
                }
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            new Gen().col_sum(DGV_voucher);
        }

        /// <summary>
        /// Adds one grid row per unit of a product, each with quantity 1, so a quantity of 3 gives
        /// three identical rows.
        /// </summary>
        private void btnAddPrdSerial_Click(object sender, EventArgs e)
        {
            var frmAddPrdQtySn = new frmAddPrdQtySn();
            frmAddPrdQtySn.ShowDialog();
            // A select of 0 means the dialog was cancelled.
            if (frmAddPrdQtySn.select == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            int index1 = 0;
            // As in the kit import, a blank row is added and the first row without a product code
            // is where writing starts.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            for (int index2 = 0; index2 < DGV_voucher.Rows.Count - 1; ++index2)
            {
                if (DGV_voucher.Rows[index2].Cells[1].FormattedValue.ToString() == string.Empty)
                {
                    index1 = index2;
                    break;
                }
            }
            // Each row gets the product code (column 1), name (column 2), quantity 1 (column 4)
            // and price (column 7) from the dialog.
            for (int index2 = 0; index2 < Convert.ToInt32(frmAddPrdQtySn.txtQty.Text); ++index2)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.Rows[index1].Cells[1].Value = frmAddPrdQtySn.txtPrdID.Text;
                DGV_voucher.Rows[index1].Cells[2].Value = frmAddPrdQtySn.txtPrdName.Text;
                DGV_voucher.Rows[index1].Cells[4].Value = "1";
                DGV_voucher.Rows[index1].Cells[7].Value = frmAddPrdQtySn.txtPrice.Text;
                ++index1;
            }
            call_balance();
            auto_size_col(DGV_voucher, 0);
            row_num(DGV_voucher);
            DGV_voucher.Focus();
        }

        /// <summary>
        /// Opens the journal report for the current document, only when the user's menu permissions
        /// allow it.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty)
                return;
            var gen = new Gen();
            DataTable userPermmesions = gen.get_menu_permmesions(Settings.Default.User);
            // Column 16 of the user's menu permission row must read true for the report to open.
            if (!Convert.ToBoolean(userPermmesions.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text =
                    "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (txtDoc.Text == string.Empty)
                    return;
                // Only one journal report is kept on the main window. An open one is closed and
                // replaced, so the new form always shows this document.
                if (frmMain.get_main.journal == null)
                {
                    frmMain.get_main.journal = new frmJournalReprt();
                    frmSearchOption.frm = null;
                    // stat and Doc are set before Show so the report loads the entries of txtDoc
                    // when it opens.
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }
                else
                {
                    frmMain.get_main.journal.Close();
                    frmMain.get_main.journal = new frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }
            }
        }

        /// <summary>
        /// Removes tax from the amount in the current price or amount cell. The rate comes from
        /// column 8 of the product's row in taxDT, or from PercentValue1 when that column is empty
        /// or the product has no row. For example, 115 at a 15% rate becomes 115 / 1.15 = 100.
        /// </summary>
        private void btnAmtIncTax_Click(object sender, EventArgs e)
        {
            int currentColumnIndex = DGV_voucher.CurrentCell.ColumnIndex;
            taxDT = frmMain.get_main.taxDT;
            if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty)
                return;
            // A product code with no row in taxDT has no rate of its own, so PercentValue1 is used.
            DataRow[] rows =
                taxDT.Select("ProductCode = \'" + DGV_voucher.CurrentRow.Cells[1].FormattedValue + "\'");
            string s1 = rows.Length > 0 ? rows[0][8].ToString() : string.Empty;
            string str;
            if (s1 == string.Empty)
                str = PercentValue1;
            else
                str = s1;
            string s2 = str;
            // chk_numiric checks the current column before its value is read for the division.
            chk_numiric(currentColumnIndex);
            switch (currentColumnIndex)
            {
                // Only columns 7, 8 and 9 are converted; in any other column the button does
                // nothing.
                case 7:
                case 8:
                case 9:
                    // An empty cell or an empty rate leaves the value unchanged. A rate of 0
                    // divides by 1 and also leaves it unchanged.
                    if (DGV_voucher.CurrentRow.Cells[currentColumnIndex].FormattedValue.ToString() == string.Empty ||
                        !(s2 != string.Empty))
                        break;
                    DGV_voucher.Focus();
                    // EndEdit commits a pending edit so the division uses the text the user just
                    // typed.
                    DGV_voucher.EndEdit();
                    DGV_voucher.CurrentRow.Cells[currentColumnIndex].Value =
                        Convert.ToDouble(DGV_voucher.CurrentRow.Cells[currentColumnIndex].FormattedValue.ToString()) /
                        (1.0 + Convert.ToDouble(s2) / 100.0);
                    // Decimal_Point formats the new value in this column, and call_balance updates
                    // totals from it.
                    Decimal_Point(currentColumnIndex, 18);
                    call_balance();
                    break;
            }
        }

        /// <summary>
        /// Picks the cost account from the account search. An existing code is handed over through
        /// Settings.Default.AccID, and columns 0 and 1 of the chosen row become the code and name.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            try
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtCostID.Text != string.Empty)
                    Settings.Default.AccID = txtCostID.Text;
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtCostID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value
                        .ToString();
                    txtCostName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value
                        .ToString();
                }
            }
            catch
            {
            }
            // set_optons runs whether the search was confirmed, cancelled or failed.
            set_optons();
        }

        /// <summary>
        /// Same flow as btnSearch5_Click, but for the stock account code and name fields.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            try
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtStockID.Text != string.Empty)
                    Settings.Default.AccID = txtStockID.Text;
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtStockID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value
                        .ToString();
                    txtStockName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value
                        .ToString();
                }
            }
            catch
            {
            }
            set_optons();
        }

        /// <summary>
        /// A cost account code with no match is cleared together with its name, so the pair never
        /// holds an unknown code.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtCostID.Text).Rows.Count != 0)
                return;
            txtCostID.Clear();
            txtCostName.Clear();
        }

        /// <summary>
        /// Same check as txtCostID_Leave, for the stock account fields.
        /// </summary>
        private void txtStockID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtStockID.Text).Rows.Count != 0)
                return;
            txtStockID.Clear();
            txtStockName.Clear();
        }

        /// <summary>
        /// Replaces the item grid with the lines of another document chosen in the import dialog;
        /// the current lines are dropped, not merged.
        /// </summary>
        private void btnImportFrmOther_Click(object sender, EventArgs e)
        {
            var frmImportFromOtherDoc = new frmImportFromOtherDoc();
            frmImportFromOtherDoc.DocName = "RSales";
            frmImportFromOtherDoc.ShowDialog();
            if (frmImportFromOtherDoc.select != 1)
                return;
            try
            {
                // Clearing rows and columns of a data-bound grid can throw, so failures are
                // ignored and the grid is unbound on the next line.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {
            }
            DGV_voucher.DataSource = null;
            // dt1 becomes the dialog's table, so later edits and totals work on the imported
            // lines.
            dt1 = frmImportFromOtherDoc.dt;
            // A trailing blank row is added so the grid has a free row for new input.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
            write();
        }

        /// <summary>
        /// Opens the password dialog in set mode for the current book of sales returns; an empty
        /// book number ends the handler.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            var frmBookPassword = new frmBookPassword();
            if (txtBookNo.Text == string.Empty)
                return;
            frmBookPassword.SetPassord = true;
            frmBookPassword.BookNo = txtBookNo.Text;
            frmBookPassword.Voucher = "RSales";
            frmBookPassword.ShowDialog();
        }

        /// <summary>
        /// Sends an empty copy of the grid's structure to the Excel import dialog, then takes the
        /// imported table as the new item lines and drops rows that are entirely empty.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            // The copy has the same number of columns as dt1 under default names and receives
            // every row's values.
            var dataTable = new DataTable();
            dataTable.Columns.Clear();
            for (int index = 0; index < dt1.Columns.Count; ++index)
                dataTable.Columns.Add();
            foreach (DataRow dataRow in dt1.Rows)
                dataTable.Rows.Add(dataRow.ItemArray);
            try
            {
                var frmImportFromExel = new frmImportFromExel();
                frmImportFromExel.dataGridView1.DataSource = dataTable;
                frmImportFromExel.colCount = dt1.Columns.Count;
                // The grid's header texts are passed so the dialog can label its columns the same
                // way.
                for (int index = 0; index < DGV_voucher.Columns.Count; ++index)
                    frmImportFromExel.col[index] = DGV_voucher.Columns[index].HeaderText;
                // All rows are removed, so the dialog starts with the column layout only.
                for (int index = frmImportFromExel.dataGridView1.Rows.Count - 1; index >= 0; --index)
                    frmImportFromExel.dataGridView1.Rows.RemoveAt(index);
                // These values tell the dialog which grid column positions to use, with prdID
                // pointing at column 1.
                frmImportFromExel.num[0] = 4;
                frmImportFromExel.num[2] = 5;
                frmImportFromExel.num[3] = 6;
                frmImportFromExel.num[4] = 7;
                frmImportFromExel.AccID = 0;
                frmImportFromExel.prdID = 1;
                frmImportFromExel.Cost = 0;
                frmImportFromExel.Prj = 0;
                frmImportFromExel.ShowDialog();
                if (frmImportFromExel.select != 1)
                    return;
                // The imported table replaces dt1, and a blank row is added for new input.
                dt1 = frmImportFromExel.dt;
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // Rows whose every cell is null or empty are removed. The index steps back after
                // each removal so the next row is not skipped. Example: lines A, blank, blank, B
                // keep only A and B.
                for (int rowIndex = 0; rowIndex < DGV_voucher.Rows.Count - 1; ++rowIndex)
                {
                    bool flag = true;
                    for (int index1 = 0; index1 < DGV_voucher.Columns.Count; ++index1)
                    {
                        object obj = DGV_voucher.Rows[rowIndex].Cells[index1].Value;
                        if (obj == null || obj.ToString().Length <= 0)
                            continue;
                        flag = false;
                        break;
                    }
                    if (flag)
                        DGV_voucher.Rows.RemoveAt(rowIndex--);
                }
                call_balance();
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
            }
            catch
            {
                // Any failure during the import shows one message asking the user to retry while
                // keeping to the Excel transfer rules.
                frmOK.get_Ok.lblText.Text =
                    "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports chosen Excel columns into chosen grid columns. The dialog writes straight into
        /// DGV_voucher and dt1, which are passed by reference.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            var frmImportSpecColExcel = new frmImportSpecColExcel();
            frmImportSpecColExcel.num[0] = 4;
            frmImportSpecColExcel.num[2] = 5;
            frmImportSpecColExcel.num[3] = 6;
            frmImportSpecColExcel.num[4] = 7;
            frmImportSpecColExcel.AccID = 0;
            frmImportSpecColExcel.prdID = 1;
            frmImportSpecColExcel.Cost = 0;
            frmImportSpecColExcel.Prj = 0;
            // Only visible columns from index 1 onward are offered, each listed as its index, a
            // dash and its header.
            for (int index = 1; index < DGV_voucher.Columns.Count; ++index)
            {
                if (DGV_voucher.Columns[index].Visible)
                    frmImportSpecColExcel.ListColTrg.Items.Add(DGV_voucher.Columns[index].Index + "-" +
                                                               DGV_voucher.Columns[index].HeaderText);
            }
            frmImportSpecColExcel.ListColTrg.SelectedIndex = 0;
            frmImportSpecColExcel.dgv = DGV_voucher;
            frmImportSpecColExcel.dt1 = dt1;
            frmImportSpecColExcel.ShowDialog();
            // select is a boolean here; when it is false nothing is renumbered or recalculated.
            if (!frmImportSpecColExcel.select)
                return;
            Cursor.Current = Cursors.WaitCursor;
            row_num(DGV_voucher);
            resize_dgv(DGV_voucher);
            write();
            call_balance();
        }

        /// <summary>
        /// Opens the quick report for sales returns of the current book, with the first report
        /// option turned on.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty)
                return;
            new frmFastReportVoucher()
            {
                voucher = "RSales",
                book = txtBookNo.Text,
                RptNum1 = true,
                lblRbtTitle1 = {Text = "الفاتورة"}
            }.ShowDialog();
        }

        /// <summary>
        /// Returns the whole stream as text with one character per byte. The position is reset to 0
        /// first, because after writing it sits at the end and nothing would be read.
        /// </summary>
        public string ReadToEnd(MemoryStream BASE)
        {
            BASE.Position = 0L;
            // The false argument turns off byte order mark detection, so leading bytes of a record
            // are never taken as a mark.
            return new StreamReader(BASE, Encoding.GetEncoding(28591), false).ReadToEnd();
        }

        /// <summary>
        /// Writes one TLV record, the tag plus the UTF-8 bytes of the value, and appends it to
        /// QRResult as text. Repeated calls therefore build QRResult record by record in call
        /// order.
        /// </summary>
        private void EnqryptQR(uint TagNum, string TagValue)
        {
            // A new stream per call holds exactly one record. Example: the value ABC gives 3 UTF-8
            // bytes, so the record has the tag, a length of 3 and those bytes.
            var BASE = new MemoryStream();
            byte[] bytes = Encoding.UTF8.GetBytes(TagValue);
            TlvEncoding.WriteTlv(BASE, TagNum, bytes);
            // ReadToEnd gives each byte of the record one character, so a length byte of 128 or
            // more is kept as it is.
            QRResult = QRResult + ReadToEnd(BASE);
        }
    }
}
