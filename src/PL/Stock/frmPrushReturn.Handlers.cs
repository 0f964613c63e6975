/*
 * Event handlers for the purchase-return voucher form: the tax, account, origin and kit pickers,
 * Excel and other-document imports, freeze and unfreeze, batch printing and journal viewing. Most
 * handlers open a modal dialog and act only when its select flag is 1 (a bool for the column
 * importer), then write into DGV_voucher or its backing table dt1. After any change to the lines
 * they rerun call_balance, auto_size_col and row_num so totals and row numbering stay in step.
 * Record navigation depends on the shared dt table and the position field, which get_last_pruch_no
 * and get_last_pruch_deteles read to load the current voucher.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account.AccStatment;
using ALTENIX.PL.Account;


namespace ALTENIX.PL.Stock
   
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        /// <summary>
        /// Opens the tax setup for the current book under the "PReturn" voucher code and does
        /// nothing when no book number is entered; read_option reloads options only when the dialog
        /// reports a selection.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Stock.frmTaxSetUP fm = new ALTENIX.PL.Stock.frmTaxSetUP();
            if (txtBookNo.Text == string.Empty) return;
            fm.Voucher = "PReturn";
            fm.Book = txtBookNo.Text;
            fm.ShowDialog();
            if (fm.select == 1) read_option();
        }

        /// <summary>
        /// Lets the user pick the account held in txtRDescounID and txtRDescounName from the shared
        /// account-search form in mode 1.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                // Puts the current ID into the AccID setting before the search opens; an empty box
                // leaves the setting as it was.
                if (txtRDescounID.Text != string.Empty) Properties.Settings.Default.AccID = txtRDescounID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                // Any failure here, such as a selection with no current row, is swallowed, and
                // set_optons still runs afterwards.
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {

                    txtRDescounID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtRDescounName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch
            {
            }

            set_optons();
        }

        /// <summary>
        /// Stores the chosen report name as the button's own text, then lets set_optons act on it;
        /// a cancelled dialog changes nothing.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ALTENIX.PL.frmPrintDialog frm_selectReport = new ALTENIX.PL.frmPrintDialog();
            frm_selectReport.ShowDialog();
            try
            {
                if (frm_selectReport.select == 1)
                {
                    btnSelectReport.Text = frm_selectReport.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

        /// <summary>
        /// Refits the grid's column widths whenever the user leaves a row or the form gains focus.
        /// </summary>
        private void DGV_voucher_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmPrushReturn_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Clears a rounding value that does not parse as a decimal, so only numeric text or an
        /// empty box ever reaches set_optons.
        /// </summary>
        private void txtRound_Leave(object sender, EventArgs e)
        {
            decimal roundValue = new decimal();
            bool result = decimal.TryParse(txtRound.Text, out roundValue);
            if (result == false) txtRound.Clear();
            set_optons();
        }

        /// <summary>
        /// When the account search finds no rows for the typed ID, both the ID and its name box are
        /// cleared; the next three handlers do the same for their own account fields.
        /// </summary>
        private void txtCashID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtCashID.Text).Rows.Count == 0)
            {
                txtCashID.Clear();
                txtCashName.Clear();
            }
        }

        private void txtSalesID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtSalesID.Text).Rows.Count == 0)
            {
                txtSalesID.Clear();
                txtSalesName.Clear();
            }
        }

        private void txtDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtDescounID.Text).Rows.Count == 0)
            {
                txtDescounID.Clear();
                txtDescounName.Clear();
            }
        }

        private void txtRDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 0)
            {
                txtRDescounID.Clear();
                txtRDescounName.Clear();
            }
        }

        /// <summary>
        /// Keeps the chosen origin's ID (column 0) in Item_orgin and shows its name (column 1) on
        /// the button.
        /// </summary>
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin frm_orgin = new ALTENIX.PL.frm_ItemOrigin();
            frm_orgin.ShowDialog();
            if (frm_orgin.select == 1)
            {
                Item_orgin = frm_orgin.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = frm_orgin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Toggles the voucher between frozen and not posted; it does nothing when the book has no
        /// return vouchers.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dt_count = new DataTable();
            dt_count = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
            if (dt_count.Rows.Count == 0) return;

            // A true value in column 4 of the user's admin-check row means read-only, so only the
            // message is shown.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" + "Security error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A posted voucher cannot be frozen or unfrozen, so the handler stops here.
                if (lblPost.Text == "مرحل")
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                    return;
                }

                // The freeze branch returns after success, so the unfreeze check below cannot undo
                // it in the same click.
                if (lblPost.Text != "مجمّد")
                {
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                    if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The status is written both to the voucher record and to its entry
                        // details, then dt is reloaded so navigation sees the new state.
                        acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "مجمّد");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                        lblPost.Text = "مجمّد";
                        lblPost.BackColor = SystemColors.ControlDark;
                        dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                        return;
                    }
                }

                // Reached when the voucher is already frozen, or when the user declined to freeze,
                // in which case the label is still not frozen and this block is skipped.
                if (lblPost.Text == "مجمّد")
                {
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                    if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Unfreezing returns both records to the not-posted status and marks the
                        // label yellow.
                        acc.post_Preturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                        dt = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Copies each row of the chosen assembly kit into the grid, columns 1 to 7 one for one,
        /// starting at the first line with a blank product cell.
        /// </summary>
        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmAssemblyKitSearch frm_add = new ALTENIX.PL.frmAssemblyKitSearch();
            frm_add.ShowDialog();
            int row_count = new int();

            if (frm_add.select == 1 && frm_add.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Adding a blank row and rebinding makes sure there is a free line below the
                // existing items.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                // The final grid row is skipped; the first earlier row whose column 1 shows empty
                // text becomes the starting index.
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        row_count = i;
                        break;
                    }
                }

                for (int i = 0; i < frm_add.dt.Rows.Count; i++)
                {
                    // A new blank row is added before each kit line is written, so the grid keeps
                    // a row past the one being filled.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    DGV_voucher.Rows[row_count].Cells[1].Value = frm_add.dt.Rows[i][1].ToString();

                    DGV_voucher.Rows[row_count].Cells[2].Value = frm_add.dt.Rows[i][2].ToString();

                    DGV_voucher.Rows[row_count].Cells[3].Value = frm_add.dt.Rows[i][3].ToString();

                    DGV_voucher.Rows[row_count].Cells[4].Value = frm_add.dt.Rows[i][4].ToString();

                    DGV_voucher.Rows[row_count].Cells[5].Value = frm_add.dt.Rows[i][5].ToString();

                    DGV_voucher.Rows[row_count].Cells[6].Value = frm_add.dt.Rows[i][6].ToString();

                    DGV_voucher.Rows[row_count].Cells[7].Value = frm_add.dt.Rows[i][7].ToString();

                    row_count += 1;
                }
                call_balance();
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Shades every column after stopCol orange and the rest white; a stopCol of 0 leaves
        /// styling alone.
        /// </summary>
        private void DGV_voucher_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }

            try
            {
                // If stopCol points past the columns and this throws, stopCol resets to 0 so later
                // bindings skip the shading.
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++) DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }

        /// <summary>
        /// Looks up the typed special number among purchase-return records, excluding the voucher
        /// in txtLastIntID, and shows one message per match with the values in its first two
        /// columns.
        /// </summary>
        private void txtSno_Leave(object sender, EventArgs e)
        {
            DataTable dt_cek = new DataTable();
            dt_cek = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "Preturn");

            for (int i = 0; i < dt_cek.Rows.Count; i++)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + dt_cek.Rows[i][0].ToString() + " للمورد " + dt_cek.Rows[i][1].ToString();
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Black;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Prints a range of vouchers in sequence, starting at the From number and stepping forward
        /// until the To number or the last voucher.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;

            // The first and last voucher numbers in dt are shown as the range the user can choose
            // from.
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();

            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لمرتجعات الشراء";
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // Finds the From voucher in dt and takes its position from column 30; an unknown
                // number ends the handler.
                DataRow[] dr_posit = dt.Select("PruchNo = '" + ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text + "'");
                if (dr_posit.Length == 0) return;
                txtPosition.Text = dr_posit[0][30].ToString();

                try
                {
                    // Clamps the position to 1..row count and enables the navigation buttons to
                    // match; with 5 vouchers and position 5, Next and Last turn off and position
                    // becomes index 4.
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

                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }

                // A frozen starting voucher is reported and nothing is printed.
                if (lblPost.Text == "مجمّد")
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    callPrint();
                    // Each Next click loads the following voucher; the loop stops when Next is
                    // disabled, the To number is reached, or a frozen voucher is met, which ends
                    // printing with a message.
                    while (btnNext.Enabled && Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text))
                    {
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                            ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        callPrint();
                    }
                }
            }
        }

        /// <summary>
        /// Hands the grid to Gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen fn = new ALTENIX.BL.Gen();
            fn.col_sum(DGV_voucher);
        }

        /// <summary>
        /// Adds the chosen product once per unit of the entered quantity, each line with quantity 1
        /// and the entered price, starting at the first line with an empty product cell.
        /// </summary>
        private void btnAddPrdSerial_Click(object sender, System.EventArgs e)
        {
            ALTENIX.PL.Stock.frmAddPrdQtySn frm_add = new ALTENIX.PL.Stock.frmAddPrdQtySn();
            frm_add.ShowDialog();
            int RowNum = 0;
            // A select value of 0 means the dialog was cancelled.
            if (frm_add.select == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                {
                    RowNum = i;
                    break;
                }
            }

            for (int i = 0; i < Convert.ToInt32(frm_add.txtQty.Text); i++)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.Rows[RowNum].Cells[1].Value = frm_add.txtPrdID.Text;
                DGV_voucher.Rows[RowNum].Cells[2].Value = frm_add.txtPrdName.Text;
                DGV_voucher.Rows[RowNum].Cells[4].Value = "1";
                DGV_voucher.Rows[RowNum].Cells[7].Value = frm_add.txtPrice.Text;
                RowNum += 1;
            }
            call_balance();
            auto_size_col(DGV_voucher, 0);
            row_num(DGV_voucher);
            DGV_voucher.Focus();

        }

        /// <summary>
        /// Opens the journal report for this voucher's document number inside the main MDI window,
        /// but only when column 16 of the user's menu permissions is true.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable dt_permesion = new DataTable();
            dt_permesion = gen.get_menu_permmesions(Properties.Settings.Default.User);

            if (!Convert.ToBoolean(dt_permesion.Rows[0][16].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            if (txtDoc.Text == string.Empty) return;
            // An open journal is closed and replaced, so only one journal window exists, showing
            // the current document; frmSearchOption.frm is reset each time.
            if (ALTENIX.PL.frmMain.get_main.journal == null)
            {
                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                ALTENIX.PL.frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
            }
            else
            {
                ALTENIX.PL.frmMain.get_main.journal.Close();
                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                ALTENIX.PL.frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
            }
        }

        /// <summary>
        /// Converts a tax-inclusive value in column 7, 8 or 9 to its net amount by dividing by 1
        /// plus the percentage; 115 with PercentValue1 of 15 becomes 115 / 1.15 = 100.
        /// </summary>
        private void btnAmtIncTax_Click(object sender, System.EventArgs e)
        {
            int Col = DGV_voucher.CurrentCell.ColumnIndex;
            chk_numiric(Col);

            switch (Col)
            {
                case 7:
                case 8:
                case 9:
                    // Nothing is done when the cell is empty or no tax percentage is set.
                    if (DGV_voucher.CurrentRow.Cells[Col].FormattedValue.ToString() != string.Empty && PercentValue1 != string.Empty)
                    {
                        DGV_voucher.Focus();
                        // The edit is committed first, so the formatted value read next holds the
                        // typed text.
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[Col].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[Col].FormattedValue.ToString()) / (1 + Convert.ToDouble(PercentValue1) / 100);
                        // Rounds the new value in that column, then call_balance refreshes the
                        // totals.
                        Decimal_Point(Col, 18);
                        call_balance();
                    }
                    break;

            }
        }

        /// <summary>
        /// Replaces all voucher lines with the table returned by the import dialog for "RPurchase",
        /// adding a trailing blank row before rebinding.
        /// </summary>
        private void btnImportFrmOther_Click_1(object sender, EventArgs e)
        {
            ALTENIX.PL.Stock.frmImportFromOtherDoc frm = new ALTENIX.PL.Stock.frmImportFromOtherDoc();
            frm.DocName = "RPurchase";
            frm.ShowDialog();

            if (frm.select == 1)
            {
                try
                {
                    // Clearing can throw on a bound grid; the failure is ignored because the data
                    // source is reset right after.
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch
                {
                }
                DGV_voucher.DataSource = null;
                dt1 = frm.dt;
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                call_balance();
                auto_size_col(DGV_voucher, 0);
                resize_dgv(DGV_voucher);                
                write();
            }
        }

        /// <summary>
        /// Opens the book password dialog in set mode for this book under "RPurchase"; an empty
        /// book number opens nothing.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmBookPassword frm = new ALTENIX.PL.frmBookPassword();
            if (txtBookNo.Text == string.Empty) return;
            frm.SetPassord = true ;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "RPurchase";
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies dt1 into an untyped table whose columns match by count, so the Excel import
        /// dialog gets the voucher's column layout and header texts.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable dt_copy = new DataTable();
            dt_copy.Columns.Clear();

            for (int i = 0; i < dt1.Columns.Count; i++) dt_copy.Columns.Add();

            foreach (DataRow row in dt1.Rows)
            {
                dt_copy.Rows.Add(row.ItemArray);
            }


            try
            {
                ALTENIX.PL.frmImportFromExel fm = new ALTENIX.PL.frmImportFromExel();
                fm.dataGridView1.DataSource = dt_copy;
                fm.colCount = dt1.Columns.Count;

                
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    fm.col[i] = DGV_voucher.Columns[i].HeaderText;
                }

                // The decrement keeps the index on the row that moved up after each removal, so
                // the rows are cleared in turn.
                for (int i = 0; i < fm.dataGridView1.Rows.Count; i++)
                {
                    fm.dataGridView1.Rows.RemoveAt(i--);
                }


                // Column indexes handed to the dialog; they follow the grid's column order.
                fm.num[0] = 4;
                fm.num[2] = 5;
                fm.num[3] = 6;
                fm.num[4] = 7;

                fm.AccID = 0;
                fm.prdID = 1;
                fm.Cost = 0;
                fm.Prj = 0;

                fm.ShowDialog();
                if (fm.select == 1)
                {
                    // The imported table replaces dt1 and gets a blank row before rebinding.
                    dt1 = fm.dt;
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;

                    // Deletes every row, except the final grid row, whose cells are all null or
                    // empty text; stepping i back re-checks the row that moved up.
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool IsNullRow = true;

                        for (int ii = 0; ii < DGV_voucher.Columns.Count; ii++)
                        {
                            object item = DGV_voucher.Rows[i].Cells[ii].Value;

                            if (item != null && item.ToString().Length > 0)
                            {
                                IsNullRow = false;
                                break;
                            }
                        }

                        if (IsNullRow)
                        {
                            DGV_voucher.Rows.RemoveAt(i--);
                        }
                        
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }

            }
            catch
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Lets the user import one Excel column into a chosen grid column; the dialog receives the
        /// grid and dt1 themselves.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmImportSpecColExcel frm = new ALTENIX.PL.frmImportSpecColExcel();
            // change the colums Number if the colums order is changed//

            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;

            frm.AccID = 0;
            frm.prdID = 1;
            frm.Cost = 0;
            frm.Prj = 0;

            // Lists visible columns from index 1 on as "index-header", and the dialog opens with
            // the first entry selected.
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible) frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }

            frm.ListColTrg.SelectedIndex = 0;
            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            // After a confirmed import, numbering, sizing, write and totals are refreshed.
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }

        /// <summary>
        /// Opens the fast report for this book under "RPurchase" with the first report option
        /// enabled, unless txtBook is empty.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty) return;
            ALTENIX.PL.frmFastReportVoucher frm = new ALTENIX.PL.frmFastReportVoucher();
            frm.voucher = "RPurchase";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "الفاتورة";
            frm.ShowDialog();                      
        }
    }
}
