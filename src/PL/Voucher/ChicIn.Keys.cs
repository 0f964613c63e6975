/*
 * Keyboard and mouse handling for a cheque-in voucher form: hotkeys, lookups of account,
 * cost-centre and project cells, Enter-key movement through the grid, and the book, exit and
 * reload buttons. Grid keys go through dataGridView1_PreviewKeyDown, which EditingControlShowing
 * attaches to each text editing control. Form-level keys go through ChicIn_KeyDown. Nearly every
 * handler checks the shared edit flag: 1 allows changes and 0 is view-only. Rows are added to dt1
 * and the grid is rebound to it, then row_num and auto_size_col run again to refresh numbering and
 * widths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account;


namespace ALTENIX.PL.Voucher
{
    public partial class ChicIn : Form
    {
        /// <summary>
        /// Opens a column search window for the double-clicked header, passing the grid, the column
        /// and the current row. Column 1 is searched as numeric, and enable_replace is set to 1
        /// when the column is read-only.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a header cell, so double-clicks on data cells do nothing here.
            if (e.RowIndex == -1)
            {
                int colIndex = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (colIndex == 1) frm.isNum = true;
                if (dataGridView1.Columns[colIndex].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[colIndex].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Any window already open under that name is closed before the new one is shown,
                // so only one stays open.
                Form openForm = Application.OpenForms["frmColumnsSearch"];
                if (openForm != null) openForm.Close();

                frm.Show(this);
            }
        }

        /// <summary>
        /// Runs each time a cell enters edit mode. It hooks the key handler and sets autocomplete
        /// for the column being edited.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                // The same editing control can be handed out again for later cells, so the handler
                // is removed before it is added to keep it from firing twice per key.
                tb.PreviewKeyDown -= dataGridView1_PreviewKeyDown;
                tb.PreviewKeyDown += dataGridView1_PreviewKeyDown;
            }

            int colIndex = dataGridView1.CurrentCell.ColumnIndex;

            // Columns other than 2, 4, 6 and 8 keep this empty table, so the list stays empty and
            // autocomplete is turned off below.
            DataTable source = new DataTable();
            if (colIndex == 4) source = rec.get_remarks();
            if (colIndex == 2) source = rec.get_acc_name();
            if (colIndex == 6) source = cst.get_coast();
            if (colIndex == 8) source = prj.get_all_prj_gen();

            AutoCompleteStringCollection list = new AutoCompleteStringCollection();
            // The suggestion text comes from result column 1 for accounts (2) and cost centres
            // (6), and from column 0 for remarks (4) and projects (8).
            foreach (DataRow row in source.Rows)
            {
                if (colIndex == 4) list.Add(row[0].ToString());
                if (colIndex == 2) list.Add(row[1].ToString());
                if (colIndex == 6) list.Add(row[1].ToString());
                if (colIndex == 8) list.Add(row[0].ToString());
            }

            TextBox txt = e.Control as TextBox;
            if (colIndex == 4 || colIndex == 2 || colIndex == 6 || colIndex == 8)
            {
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txt.AutoCompleteCustomSource = list;
                }
            }
            else
            {
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        /// <summary>
        /// Shows a notice and then a yes/no prompt. On yes it opens the project search and writes
        /// the chosen project name into cell 8 of the given row.
        /// </summary>
        void ask_for_project(int row)
        {
            frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();

            frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();

            if (frmTowBtn.get_TowBtn.select == 1)
            {
                frmPrjGenSearch.get_GenSearch.ShowDialog();
                try
                {
                    if (frmPrjGenSearch.get_GenSearch.select == 1)
                    {
                        // Marks the cell dirty and commits the pending edit before the cell is
                        // written, so the value is not overwritten by the open editor.
                        dataGridView1.NotifyCurrentCellDirty(true);
                        dataGridView1.EndEdit();
                        dataGridView1.Rows[row].Cells[8].Value = frmPrjGenSearch.get_GenSearch.prjName;
                        auto_size_col(dataGridView1, 0);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Called after an account is set in cell 2. It fills cell 13 with the first tax value
        /// found for the account, then sets the project.
        /// </summary>
        void fill_acc_tax_prj(int row, string accID)
        {
            DataTable tax = gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[2].Value.ToString());
            if (tax.Rows.Count > 0) dataGridView1.Rows[row].Cells[13].Value = tax.Rows[0][0].ToString();

            DataTable prjs = acc.get_prj_Acc_in_Dely_in(accID);
            // Exactly one linked project fills cell 8 from result column 1. More than one asks the
            // user. None leaves cell 8 unchanged.
            if (prjs.Rows.Count == 1) dataGridView1.Rows[row].Cells[8].Value = prjs.Rows[0][1].ToString();
            if (prjs.Rows.Count > 1) ask_for_project(row);
        }

        /// <summary>
        /// Handles grid keys in edit mode only. It covers the hotkeys, the Enter lookups for
        /// columns 2, 6 and 8, Ctrl+S to set a stop column, and Enter movement to the next cell.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) return;

            int row, col;
            // With no current cell, reading CurrentCell throws, and row and column both fall back
            // to 0.
            try
            {
                row = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                col = 0;
            }

            if (e.KeyCode == Keys.F12)
            {
                // F12 is passed on to the double-click handler at the current cell.
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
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
            if (e.KeyData == (Keys.R | Keys.Control)) btnReturnAmount.PerformClick();
            if (e.KeyData == (Keys.T | Keys.Control)) btnInsertTax.PerformClick();

            // Committing on Enter first makes FormattedValue in the branches below show the text
            // just typed.
            if (e.KeyCode == Keys.Return) dataGridView1.EndEdit();

            // account column
            if (e.KeyCode == Keys.Return && col == 2 && edit == 1 && dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                string accText = dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                DataTable found = rec.Search_acc_name(accText);
                // A single match is taken directly. Column 1 of the result goes into cell 3 as the
                // name, and column 0 replaces the typed text in cell 2 as the ID.
                if (found.Rows.Count == 1 && accText != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[3].Value = found.Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[2].Value = found.Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);

                    // The search is run again on the ID now in cell 2, and the first match's
                    // column 0 is the ID passed on for tax and project filling.
                    fill_acc_tax_prj(row, rec.Search_acc_name(dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString()).Rows[0][0].ToString());
                }
                else
                {
                    // No match or several matches opens the account search dialog, pre-filled with
                    // the typed text.
                    if (accText != string.Empty)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;
                        frmAccNameSearch.get_AccNameSearch.txtSearch.Text = accText;
                        frmAccNameSearch.get_AccNameSearch.ShowDialog();

                        if (frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            string accID = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[row].Cells[2].Value = accID;
                            dataGridView1.Rows[row].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();

                            fill_acc_tax_prj(row, accID);

                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }

            // cost centre column
            if (e.KeyCode == Keys.Return && col == 6 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                string coastText = dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString();
                DataTable coast = cst.get_coast_search(coastText);
                if (coast.Rows.Count == 1 && coastText != string.Empty)
                {
                    // Column 0 of the single match goes into cell 6. A second search on that value
                    // supplies the name in cell 7.
                    dataGridView1.CurrentRow.Cells[6].Value = coast.Rows[0][0].ToString();
                    dataGridView1.CurrentRow.Cells[7].Value = cst.get_coast_search(dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString()).Rows[0][1].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    if (coastText != string.Empty)
                    {
                        frmSearchCoast.get_Coast.mode = 1;
                        frmSearchCoast.get_Coast.txtSearch.Text = coastText;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            dataGridView1.CurrentRow.Cells[6].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.CurrentRow.Cells[7].Value = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }

            // project column
            if (e.KeyCode == Keys.Return && col == 8 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                string prjText = dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString();
                DataTable prjs = prj.get_all_prj_gen_search(prjText);
                // A single project match replaces the typed text in cell 8. Otherwise the project
                // search dialog opens with the text.
                if (prjs.Rows.Count == 1 && prjText != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[8].Value = prjs.Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    if (prjText != string.Empty)
                    {
                        frmPrjGenSearch.get_GenSearch.txtSearch.Text = prjText;
                        frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            dataGridView1.CurrentRow.Cells[8].Value = frmPrjGenSearch.get_GenSearch.prjName;
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }

            // Ctrl+S marks the last column the Enter key moves through
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }

            // Moves to the next cell on plain Enter, but not from the grid's last row.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();

                int lastCol;
                // lastCol is one past the last column Enter may visit. For example, stopCol 5
                // gives lastCol 6, so Enter on column 5 wraps to the next row.
                if (stopCol == 0) lastCol = dataGridView1.ColumnCount; else lastCol = stopCol + 1;

                int nextCol = dataGridView1.CurrentCell.ColumnIndex;
                int nextRow = dataGridView1.CurrentCell.RowIndex;
                int curRow = dataGridView1.CurrentCell.RowIndex;

                // Skips a run of hidden columns after the current one. From column 3 with column 4
                // hidden, the loop moves nextCol to 4, stops at visible column 5, and the
                // increment lands on 5.
                if (nextCol < lastCol - 1)
                {
                    for (int i = nextCol; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[nextCol + 1].Visible) nextCol++;
                    nextCol++;
                }
                else
                {
                    // Wrapping goes to column 1, not 0, of the next row.
                    nextCol = 1;
                    nextRow++;
                }

                // When the target row is the grid's last row, a row is added to dt1 and the grid
                // is rebound, so there is always a row below the one being filled.
                if (nextRow == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }

                // If the target cell can't be made current, for example because the index is past
                // the last column, the cursor goes to column 1 of the row after it. A row is added
                // first when the move started from the second-to-last row.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[nextCol, nextRow];
                }
                catch
                {
                    if (curRow == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, nextRow + 1];
                }
            }

            // A final commit so any edit made by the branches above is ended before the key is
            // handled further.
            if (e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// Form-level keys. Enter on the bank ID box resolves the account, Enter elsewhere moves
        /// focus, and function and arrow keys trigger the matching buttons.
        /// </summary>
        private void ChicIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {

                    if (txtBankID.Focused)
                    {


                        // A single match fills the name from result column 1 and replaces the
                        // typed text with the ID from column 0.
                        if (rec.Search_acc_name(txtBankID.Text).Rows.Count == 1 && txtBankID.Text != string.Empty)
                        {
                            txtBankName.Text = rec.Search_acc_name(txtBankID.Text).Rows[0][1].ToString();
                            txtBankID.Text = rec.Search_acc_name(txtBankID.Text).Rows[0][0].ToString();

                            try
                            {
                                // The account's column 2 must equal a fixed type label. Otherwise
                                // a red message is shown and both boxes are cleared. Any error in
                                // this check also clears them.
                                if (rec.searach_acc_by_ID(txtBankID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtBankName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();

                                    txtBankName.Clear();
                                    txtBankID.Clear();
                                }
                            }
                            catch
                            {
                                txtBankName.Clear();
                                txtBankID.Clear();
                            }
                        }
                        else
                        {
                            // Typed text with no match or several matches opens the account search
                            // dialog, pre-filled with that text.
                            if (txtBankID.Text != string.Empty)
                            {

                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtBankID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();

                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtBankID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtBankName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }

                            }
                        }
                    }
                }
                catch { }

                if (e.KeyData == Keys.Return && !dataGridView1.Focused)
               {
                    // Outside the grid, Enter acts like Tab, moving focus forward through the
                    // form's tab order. Suppressing the key press stops it from reaching the
                    // control as Enter.
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }

                // Inside the grid Enter is suppressed here too. Grid movement is done by
                // dataGridView1_PreviewKeyDown instead.
                if (e.KeyData == Keys.Return && dataGridView1.Focused)
                    e.SuppressKeyPress = true;

            }

           if (e.KeyData == (Keys.D | Keys.Control)) btnDuplicatVocher.PerformClick();

            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }

            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }

            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }

            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }


            // Right and Left step between records, but only while the matching navigation button
            // is enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // In view mode arrow keys are marked handled, so controls do not act on them as well.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0)) e.Handled = true;


        }

        /// <summary>
        /// In edit mode, appends a row to dt1, rebinds the grid and puts the cursor in column 1 of
        /// the second-to-last row, which is the row just added when the grid keeps a trailing empty
        /// row. call_balance then runs again.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];


                row_num(dataGridView1);



                call_balance();

                dataGridView1.Focus();
            }

        }

        /// <summary>
        /// In view mode simply closes the form. In edit mode it asks for confirmation, and on yes
        /// it discards the changes by reloading, then returns to view mode with the navigation
        /// buttons reset.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {

                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                    Disable_btn();


                    // txtPosition is 1-based and position is 0-based.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // The two checks overlap, and the later one wins. With 5 rows, a position text
                    // of 4 first disables Next and then enables it again. A text of 5 leaves Next
                    // disabled.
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
                    // Clearing edit here means a later Close() will not ask again in FormClosing.
                    edit = 0;

                }
                else
                {
                }
                
            }
            else
                Close();
        }

        /// <summary>
        /// set_optons runs on every close, before any prompt, so it still runs when the close is
        /// cancelled.
        /// </summary>
        private void ChicIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Any answer other than yes cancels the close. Yes clears edit and lets the form
                // close.
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
                
                else edit = 0;
            }
        }

        /// <summary>
        /// Lets the user pick a voucher book, loads the book's records into dt, moves to the last
        /// record and sets which buttons are enabled from whether the book has any records.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmChequeINBook f = new frmChequeINBook();
            // The current book number is written to the settings and saved before the picker
            // opens.
            ALTENIX.Properties.Settings.Default.ChicInBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            f.ShowDialog();
            
            if (f.select == 1)
            {
                try
                {

                    // When the book-password check returns false, the method returns at once. The
                    // book fields, the record position and the buttons below are left unchanged.
                    if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "ChicIn"))
                    {

                    return ;
                    }
                    txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    
                    btnNew.Enabled = true;                    
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnAddAttach.Enabled = true;

                    dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                    read_option();
                    read_col_option();

                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();

                    f.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;
                }
            }
            try
            {
                if (f.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // The last record is selected. The position box is 1-based, so 3 records give
                    // position 2 and text "3". With no records the text would be "0" and is
                    // corrected to "1".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();


                    if (txtPosition.Text == "0") txtPosition.Text = "1";

                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    // Starting at the last record, the text equals the row count, so Next stays
                    // off. Back turns on only when there is more than one record.
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;

                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;

                    }

                    get_last_ent_no();

                    get_last_checquIn_deteles();

                }
            }
            catch { }



            // An empty book clears the header fields and resets dt1 to two blank rows, then
            // recalculates the balance and shows the voucher as not posted.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;

            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                txtRemarks.Clear();
                txtAmount.Clear();
                txtBankID.Clear();
                txtBankName.Clear();
                txtdeteles.Clear();
                txtChecqueNo.Clear();
                rdbChecque.Checked = true;
                txtEntNo.Clear();

                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();

                call_balance();



                dataGridView1.DataSource = dt1;
                lblPost.BackColor = Color.Yellow;
                lblPost.Text = "غير مرحل";

            }

        }


        /// <summary>
        /// In edit mode, opens the account search for the bank box and copies the chosen ID and
        /// name back into it.
        /// </summary>
        private void txtBankID_DoubleClick(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                // A non-empty ID is stored in the AccID setting before the dialog opens. Save is
                // not called here.
                if (txtBankID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtBankID.Text;
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                try
                {
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        txtBankID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBankName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Turns off all navigation buttons and calls set_optons. It then reloads the records in
        /// view mode, or only the column options in edit mode, and shows the first tab.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;

            set_optons();
           

            if (edit == 0) load(); else read_col_option();
            tabControl1.SelectedIndex = 0;
            
            auto_size_col(dataGridView1, 0);


        }

        /// <summary>
        /// Moves the selected row up by swapping each cell value with the row above, then selects
        /// that row so the selection follows the data. With no selected row, SelectedRows[0]
        /// throws, and both callers catch it.
        /// </summary>
        void row_up()
        {
            // Row 0 has no row above it, so nothing happens.
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    Object obj = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = obj;
                }
                int ind = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[ind - 1].Selected = true;
            }
        }
        /// <summary>
        /// Moves the selected row down by swapping cell values with the row below and moving the
        /// selection after it.
        /// </summary>
        void row_down()
        {
            // The move stops at Rows.Count - 2, so a row is never swapped into the grid's last
            // row.
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    Object obj = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = obj;
                }
                int ind = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[ind + 1].Selected = true;
            }
        }

        /// <summary>
        /// Moves only in edit mode, but renumbers the rows in either mode. Errors, such as having
        /// no selected row, are ignored.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_up();
                row_num(dataGridView1);
            }
            catch { }
        }
    }
}
