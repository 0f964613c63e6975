/*
 * Drives a production voucher form whose header records come from the selected book and whose two
 * item grids and side-expense grid are bound to DataTables. The header table dt and the index
 * position pick the current record: get_last_pruch_no copies that row into the header controls,
 * including the internal ID in txtLastIntID, and get_last_pruch_deteles then loads the detail
 * tables by that ID, so the two must run in that order. load chooses the book, fills dt and
 * positions on a record; the navigation handlers move position and reload both parts. The edit
 * flag set to 1 by btnNew_Click gates the grid editing handlers, and enable_btn and Disable_btn
 * switch the form between editing and browsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using BarcodeLib;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        /// <summary>
        /// Copies the value of the current cell down into the same column of every row below it in
        /// DGV_voucher, but only while editing.
        /// </summary>
        void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int row = DGV_voucher.CurrentCell.RowIndex;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    // Starts one row below the source, so the source cell is left as it is. Any
                    // exception inside the loop is swallowed and the rows already written keep
                    // their new values.
                    for (int k = row + 1; k < DGV_voucher.RowCount; k++)
                        DGV_voucher.Rows[k].Cells[col].Value = DGV_voucher.Rows[row].Cells[col].Value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the current cell's value down the rest of its column in DGV_voucher1, as
        /// btnDuplicateAll_Click does for DGV_voucher.
        /// </summary>
        void btnDuplicateAll1_Click(object sender, EventArgs e)
        {
            int row = DGV_voucher1.CurrentCell.RowIndex;
            int col = DGV_voucher1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int k = row + 1; k < DGV_voucher1.RowCount; k++)
                        DGV_voucher1.Rows[k].Cells[col].Value = DGV_voucher1.Rows[row].Cells[col].Value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the current cell from the nearest non-empty cell above it in the same column, only
        /// while editing.
        /// </summary>
        void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int row = DGV_voucher.CurrentCell.RowIndex;
                    int col = DGV_voucher.CurrentCell.ColumnIndex;
                    // Each pass looks at the cell just above row and steps up while it is empty,
                    // then stays put once a filled cell is found. Example: current row 5 with rows
                    // 4 and 3 empty and row 2 holding a value gives row 2 as the source. On the
                    // first row the lookup of row -1 throws, and the catch leaves the grid
                    // unchanged.
                    for (int m = 0; m < DGV_voucher.Rows.Count; m++)
                    {
                        if (DGV_voucher.Rows[row - 1].Cells[col].Value.ToString() == string.Empty)
                            row = row - 1;
                    }
                    DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[row - 1].Cells[col].Value;
                    
                    // For column 1 the next column is copied from the same source row as well.
                    if (col == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[row - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col + 1].Value = DGV_voucher.Rows[row - 1].Cells[col + 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the current cell of DGV_voucher1 from the nearest non-empty cell above it, using
        /// the same upward search as btnDuplicate_Click.
        /// </summary>
        void btnDuplicate1_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int row = DGV_voucher1.CurrentCell.RowIndex;
                    int col = DGV_voucher1.CurrentCell.ColumnIndex;
                    for (int m = 0; m < DGV_voucher1.Rows.Count; m++)
                    {
                        if (DGV_voucher1.Rows[row - 1].Cells[col].Value.ToString() == string.Empty)
                            row = row - 1;
                    }
                    DGV_voucher1.CurrentRow.Cells[col].Value = DGV_voucher1.Rows[row - 1].Cells[col].Value;
                    
                    if (col == 1)
                    {
                        DGV_voucher1.CurrentRow.Cells[col].Value = DGV_voucher1.Rows[row - 1].Cells[col].Value;
                        DGV_voucher1.CurrentRow.Cells[col + 1].Value = DGV_voucher1.Rows[row - 1].Cells[col + 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the selected rows of DGV_voucher after a yes/no dialog. A grid with a single row
        /// is left alone.
        /// </summary>
        void btnDelRow_Click(object sender, EventArgs e)
        {
            if (DGV_voucher.Rows .Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // A select value of 0 from the shared two-button dialog means the user declined, so
            // nothing is removed.
            if (frmTowBtn.get_TowBtn.select == 0) return;

            try
            {
                foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                {
                    // The grid's last row is skipped even when it is selected, so a trailing row
                    // always remains.
                    if (r.Index == DGV_voucher.Rows.Count - 1) continue;
                    DGV_voucher.Rows.Remove(r);
                }
                // Renumbers the remaining rows after the removals.
                row_num(DGV_voucher);
            }
            catch { }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();
        }

        /// <summary>
        /// Removes the selected rows of DGV_voucher1 after confirmation, keeping its last row, as
        /// btnDelRow_Click does for DGV_voucher.
        /// </summary>
        void btnDelRow1_Click(object sender, EventArgs e)
        {
            if (DGV_voucher1.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) return;

            try
            {
                foreach (DataGridViewRow r in DGV_voucher1.SelectedRows)
                {
                    if (r.Index == DGV_voucher1.Rows.Count - 1) continue;
                    DGV_voucher1.Rows.Remove(r);
                }
                row_num(DGV_voucher1);
            }
            catch { }
            (DGV_voucher1.DataSource as DataTable).AcceptChanges();
        }

        /// <summary>
        /// While editing, appends a blank row to dt1, rebinds DGV_voucher and moves the cursor into
        /// column 1 of the second-to-last grid row.
        /// </summary>
        void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                // Both balance routines rerun after the add.
                call_balance();
                call_balance1();
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Appends a blank row to dt2 for DGV_voucher1, with the same rebind, cursor move and
        /// balance refresh as btnAddNewRow_Click.
        /// </summary>
        void btnAddNewRow1_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt2.Rows.Add();
                DGV_voucher1.DataSource = dt2;
                DGV_voucher1.CurrentCell = DGV_voucher1[1, DGV_voucher1.Rows.Count - 2];
                row_num(DGV_voucher1);
                call_balance();
                call_balance1();
                DGV_voucher1.Focus();
            }
        }

        /// <summary>
        /// Opens the store picker and, when it closes with select 1, shows the first cell of the
        /// picked row as the export store on the button text. get_last_pruch_no fills the same text
        /// from header column 12.
        /// </summary>
        void btnStorExport_Click(object sender, EventArgs e)
        {
            frmStor frm = new frmStor();
            frm.ShowDialog();
            if (frm.select == 1)
                btnStorExport.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Same as the export picker, but stores the choice on btnStorImport, which header column
        /// 13 also fills.
        /// </summary>
        void btnStorImport_Click(object sender, EventArgs e)
        {
            frmStor frm = new frmStor();
            frm.ShowDialog();
            if (frm.select == 1)
                btnStorImport.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        //start of details///
        public void get_last_pruch_deteles()
        {
            // The grids are cleared before rebinding. Failures here are swallowed, for example
            // when a grid is bound and its rows cannot be cleared directly.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            // Details are keyed by the internal ID that get_last_pruch_no put in txtLastIntID.
            dt1 = acc.get_last_Prodection_deteles(txtLastIntID.Text);
            // An empty result gets two blank rows here plus the one added below, so three entry
            // rows are shown. A result of four rows shows five.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // One blank row is always appended so there is a free line to type into.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);

            try
            {
                DGV_voucher1.Rows.Clear();
                DGV_voucher1.Columns.Clear();
            }
            catch { }
            dt2 = acc.get_last_Prodection_deteles1(txtLastIntID.Text);

            if (dt2.Rows.Count == 0)
            {
                dt2.Rows.Add();
                dt2.Rows.Add();
                row_num(DGV_voucher1);
            }
            dt2.Rows.Add();
            DGV_voucher1.DataSource = dt2;
            auto_size_col(DGV_voucher1, 0);
            resize_dgv(DGV_voucher1);

            // Balances are computed only after both item grids are bound.
            call_balance();
            call_balance1();

            try
            {
                dgvSideEnt.Rows.Clear();
                dgvSideEnt.Columns.Clear();
            }
            catch { }
            try
            {
                // If this load throws, SideEntDt keeps whatever table it held before, and the code
                // below pads and binds that table.
                SideEntDt = acc.getProdectionExpeice(txtLastIntID.Text);
            }
            catch { }

            if (SideEntDt.Rows.Count == 0)
            {
                SideEntDt.Rows.Add();
                SideEntDt.Rows.Add();
                row_num(dgvSideEnt);
            }
            SideEntDt.Rows.Add();
            dgvSideEnt.DataSource = SideEntDt;
            // Recomputes the side-expense total before the columns are sized.
            SideEntBlance();
            auto_size_col(dgvSideEnt, 0);
            resize_dgv(dgvSideEnt);
        }
        //end of details///
        public void get_last_pruch_no()
        {
            //--start of main//

            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            btnStorExport.Text = dt.Rows[position][12].ToString();
            btnStorImport.Text = dt.Rows[position][13].ToString();
            txtVoucherInfo.Text = dt.Rows[position][16].ToString();
            txtCostID.Text = dt.Rows[position][17].ToString();
            txtCostName.Text = dt.Rows[position][18].ToString();


            // The frozen-status check runs after the if/else, so for that text it overrides the
            // yellow set just before.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue;
            else lblPost.BackColor = Color.Yellow;
            if (lblPost.Text == "مجمّد") lblPost.BackColor = SystemColors.ControlDark;

            // The checked flag is read only when the record has an internal ID. The first row and
            // column of the result is parsed as a bool.
            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked =
                    Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }

            //--end of main//
        }

        /// <summary>
        /// Prepares the form: it checks rights, fills the price list, selects a book, checks the
        /// book password, loads the book's headers and, when any exist, shows one record with its
        /// details.
        /// </summary>
        void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Column 6 of the current user's admin row decides whether the user may change the
            // checked flag.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;
            
            Point_DT = gen.get_owner();
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            BringToFront();
            Focus();
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;

            //--------START------
            if (!gen.IsSimpyfiedEddition())
            {
                // The book dialog is forced when the first book for code "16" has an empty name,
                // or when owner column 8 is "True" for a new-mode form with no document yet.
                if (book.get_books("16").Rows[0][1].ToString() == string.Empty ||
                      (set1.get_owner().Rows[0][8].ToString() == "True"
                        && mode == 0 && txtDoc.Text == string.Empty) )
                {
                    frmProdectionBook.get_ProdectionBook.ShowDialog();
                    if (frmProdectionBook.get_ProdectionBook.select == 1)
                    {
                        // Reading CurrentRow throws when the dialog has no selected row. The catch
                        // then shows the must-choose-a-book message, disables the record buttons
                        // and stops loading.
                        try
                        {
                            txtBook.Text = "دفتر :" + frmProdectionBook.get_ProdectionBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmProdectionBook.get_ProdectionBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmProdectionBook.get_ProdectionBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmProdectionBook.get_ProdectionBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmProdectionBook.get_ProdectionBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option(DGV_voucher);
                            read_col_option(DGV_voucher1);
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            return;
                        }
                    }
                    // Cancelling the book dialog (select 0) also stops loading, with the record
                    // buttons disabled.
                    if (frmProdectionBook.get_ProdectionBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // In mode 0 the first book for code "16" is taken. Otherwise the book number
                    // and name already in the text boxes are only turned into the caption.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("16").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("16").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("16").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("16").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("16").Rows[0][1].ToString();
                    }
                    else
                    { txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text; }
                    read_option();

                }
            }
            else
            {
                // The simplified edition has no book choice: book, start number and name are all
                // fixed to "1".
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }


            // The form closes when the book password check fails.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Prodaction"))
            { Close(); return; }

            dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
            // Mode 0 starts on the last header. Example: 5 headers give position 4 and a shown
            // position of "5". An empty book gives position -1, which is shown as "0" and then
            // corrected to "1".
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            //------Start position------
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            { btnNext.Enabled = true; btnLastest.Enabled = true; }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            { btnBack.Enabled = true; btnfirstest.Enabled = true; }


            // An empty book disables edit, delete, print and duplicate and returns before any
            // record is read, since there is no row at position.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                return;
            }
            //------End position------
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher); read_col_option(DGV_voucher); read_col_option(DGV_voucher1);
        }


        /// <summary>
        /// Jumps to the first header. Since 1 &lt;= 2 always holds, Next and Last are enabled, and
        /// Back and First are disabled because position is 0.
        /// </summary>
        void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
            }
            catch { }
        }

        void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The check below reads the shown position before it is updated, so it compares
                // old position + 1 with new position + 2, which are equal.
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();


            }
            catch { }
        }

        /// <summary>
        /// Asks for a record number, clamps it to the range 1 to the row count, sets the buttons
        /// for the clamped value and loads that record.
        /// </summary>
        void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // Example with 5 headers: entering 9 shows "5", disables Next and Last, enables
                // Back and position becomes 4. Entering 0 shows "1", disables Back, enables Next
                // and position becomes 0. Text that is not a number throws and the catch skips the
                // load.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                { btnBack.Enabled = false; btnfirstest.Enabled = false; txtPosition.Text = "1"; }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false; btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Moves one header forward and sets mode to 0. Next and Last are disabled once position
        /// reaches the last index.
        /// </summary>
        void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();

            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last header. Next and Last are disabled and, when there is more than one
        /// header, Back and First are enabled.
        /// </summary>
        void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                
                if (position >= dt.Rows.Count - 1)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }

            }
            catch { }
        }

        /// <summary>
        /// Starts a new voucher: it checks permission and the document name, inserts the header at
        /// once, loads empty detail tables padded with ten blank rows each and switches the form to
        /// editing.
        /// </summary>
        void btnNew_Click(object sender, EventArgs e)
        {
            // When this permission call returns true, the command stops.
            if (gen.UserCmdMsg("23", 2)) return;
            // Column 4 of the user's admin row marks read-only users, who get the security message
            // instead.
            if(  Convert.ToBoolean( gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            //-----------------------------
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {

                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;

            }
            //-----------------------------
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
            { dtpDate.Value = DateTime.Now; }
            // Setting edit to 1 unlocks the grid editing handlers.
            edit = 1;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            // The new internal ID is fetched before the header is inserted and later keys the
            // detail and side-expense loads.
            txtLastIntID.Text = acc.get_last_prodection_ID().Rows[0][0].ToString();
            // When the next number for the book comes back as 1, the book's start number is used
            // instead. The e-invoice setting can then override it with its own serial.
            if (Convert.ToInt32(acc.get_Prodection_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_Prodection_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                txtEntNo.Text = txtStartNo.Text;
            if (Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

            // The document code joins the document name, the book number, "/" and the entry
            // number. Example: name "PR", book 3 and entry 12 give "PR3/12".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            acc.add_Prodection_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);


            //--start of datail--
            chkChecked.Checked = false;
            txtRemarks.Clear(); 
                txtVoucherInfo.Clear();
                btnStorImport.Text = "";
                btnStorExport.Text = "";

            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            DGV_voucher.DataSource = null;
            // dt is reloaded after the insert so it contains the new header, which becomes the
            // last position.
            dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
            // The new ID normally has no detail rows, so the grids show the ten blank rows added
            // below.
            dt1 = acc.get_last_Prodection_deteles(txtLastIntID.Text);
            dt2 = acc.get_last_Prodection_deteles1(txtLastIntID.Text);
            for (int j = 0; j < 10; j++)
            {
                dt1.Rows.Add();
                dt2.Rows.Add();
            }
            DGV_voucher.DataSource = dt1;
            DGV_voucher1.DataSource = dt2;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            resize_dgv(DGV_voucher1);
            row_num(DGV_voucher1);

            try
            {
                txtPosition.Text = dt.Rows.Count.ToString();
                position = dt.Rows.Count - 1;
            }
            catch { txtPosition.Text = "1"; }


            try
            {
                SideEntDt = acc.getProdectionExpeice(txtLastIntID.Text);
                for (int j = 0; j < 10; j++)
                    SideEntDt.Rows.Add();
                dgvSideEnt.DataSource = SideEntDt;
                resize_dgv(dgvSideEnt);
            }
            catch { }
            row_num(dgvSideEnt);
            SideEntBlance();
            call_balance();
            call_balance1();

            // write is called on both grids after binding and padding.
            write(DGV_voucher);
            write(DGV_voucher1);
            enable_btn();
            //--end of datail--
        }

        /// <summary>
        /// Puts the form into editing mode. It returns to the first tab, refreshes balances, marks
        /// the voucher as held by this machine through DocRes, enables the grid and detail tools,
        /// disables navigation, new, edit, delete, post and print, and whitens the backgrounds.
        /// </summary>
        void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            Gen balanceGen = new Gen();
            balanceGen.update_all_balance();

            btnCloseBalanceTableSideEnt.Enabled = true;
            btnDelRowSideEnt.Enabled = true;
            btnDuplicateSideEnt.Enabled = true;
            btnDuplicateAllSideEnt.Enabled = true;
            btnInertRowSideEnt.Enabled = true;
            btnMoveUpSideEnt.Enabled = true;
            btnMoveDownSideEnt.Enabled = true;
            SidEntWrite();


            btnStnPR.Enabled = true;
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            balanceGen.DocRes(txtLastIntID.Text, "Prodection", true);
            txtVoucherInfo.Enabled = true;
            txtCloseBalance.Enabled = true;
            btnFreez.Enabled = false;
            btnAddGroup.Enabled = true;
            btnStorImport.Enabled = true;
            btnStorExport.Enabled = true;
            btnDeleteAll.Enabled = false;
            btnSearch.Enabled = true;
            btnSearch1.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnPrdPross.Enabled = true;
            btnPrdAsm.Enabled = true;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage2.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            DGV_voucher.BackgroundColor = Color.White;
            DGV_voucher1.BackgroundColor = Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnAddGroup1.Enabled = true;
            btnMoveDown1.Enabled = true;
            btnMoveUp1.Enabled = true;
            btnInertRow1.Enabled = true;
            btnDuplicateAll1.Enabled = true;
            btnDuplicate1.Enabled = true;
            btnDelRow1.Enabled = true;
            btnAddNewRow1.Enabled = true;
            btnSearch3.Enabled = true;
            txtCostID.Enabled = true;
            btnRePricing.Enabled = true;
            
        }

        void Disable_btn()
        {
            // Returns the form to browsing. It refreshes balances, releases the hold through
            // DocRes with false, locks the editing tools and header fields, re-enables navigation,
            // new, edit, delete, print and post, and greys the backgrounds.
            Gen balanceGen = new Gen();
            balanceGen.update_all_balance();
            btnCloseBalanceTableSideEnt.Enabled = false;
            btnDelRowSideEnt.Enabled = false;
            btnDuplicateSideEnt.Enabled = false;
            btnDuplicateAllSideEnt.Enabled = false;
            btnInertRowSideEnt.Enabled = false;
            btnMoveUpSideEnt.Enabled = false;
            btnMoveDownSideEnt.Enabled = false;
            btnStnPR.Enabled = false;
            txtVoucherInfo.Enabled = false;
            lblRes.Visible = false;
            balanceGen.DocRes(txtLastIntID.Text, "Prodection", false);
            btnAddGroup.Enabled = false;
            btnStorImport.Enabled = false;
            btnStorExport.Enabled = false;
            txtCloseBalance.Enabled = false;
            btnDeleteAll.Enabled = true;
            btnSearch.Enabled = false;
            btnSearch1.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnFreez.Enabled = true;
            btnReload.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnBook.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnPrdPross.Enabled = false;
            btnPrdAsm.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            DGV_voucher1.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            btnAddGroup1.Enabled = false;
            btnMoveDown1.Enabled = false;
            btnMoveUp1.Enabled = false;
            btnInertRow1.Enabled = false;
            btnDuplicateAll1.Enabled = false;
            btnDuplicate1.Enabled = false;
            btnDelRow1.Enabled = false;
            btnAddNewRow1.Enabled = false;
            btnSearch3.Enabled = false;
            txtCostID.Enabled = false;
            btnRePricing.Enabled = false;
        }
    }
}
