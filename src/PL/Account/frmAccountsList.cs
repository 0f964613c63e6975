/*
 * Lists account cards in a grid filtered by an embedded search form, lets permitted users edit
 * chosen columns in place, checks and saves those edits, deletes checked accounts, and prints
 * matching letters for checked accounts through Access or FastReport. A reload (button4) rebuilds
 * the closing-account cycle table. A BackgroundWorker then fetches rows with Acc_list while a
 * modal loading dialog blocks input, and load_table marshals binding and column sizing back with
 * Invoke. The field en switches between browse (0) and edit (1) mode and gates F12 lookups, the
 * duplicate buttons and the close prompts. Column visibility follows option checkboxes, which
 * get_options restores on Shown and set_options stores when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using System.Data.SqlClient;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The static frm holds one shared instance, reached through get_c_balance. Many handlers share
    /// state through fields: en (edit mode), possition (F12 cycle index), selectedRow (row restored
    /// after reload) and Error (save result). The grid columns are addressed by fixed position
    /// throughout, so the column order returned by Acc_list must stay stable.
    /// </summary>
    public class frmAccountsList : Form
    {
        /// <summary>
        /// True while the check-all, uncheck-all and toggle loops run. CellValueChanged then skips
        /// its own Update_Acc_tree_selected call, because each loop already sends one update per
        /// row itself.
        /// </summary>
        bool localsel = false;
        /// <summary>
        /// Shared BL.Gen used by write(), save(), callPrint and PrintFastReport; several handlers
        /// create a local BL.Gen with the same name instead.
        /// </summary>
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Set to false at the start of save() and to true by any failed row check or by
        /// chk_table_duplicate; while true, save() writes nothing and leaves the form in edit mode.
        /// </summary>
        bool Error = false;
        /// <summary>
        /// possition is the row index into whichever lookup table F12 is cycling; CellClick seeds
        /// it from the clicked value. selectedRow is captured by button4 before a reload and
        /// restored by load_table afterwards.
        /// </summary>
        int possition = 0; int selectedRow = 0;
        /// <summary>
        /// Used only to persist the selection flag of column 21 through Update_Acc_tree_selected
        /// with the table name "AccTable".
        /// </summary>
        BL.AccStatment acc2 = new BL.AccStatment(); 
       
        /// <summary>
        /// Shared instance: get_c_balance creates it, the constructor adopts the first instance
        /// built directly, and both frm_closed and FormClosing set it back to null.
        /// </summary>
        public static frmAccountsList frm;
       
        /// <summary>
        /// Lookup used by F12 on column 5. Row 0 is left blank and rows 1 onward hold a
        /// closing-account name in column 0 and its paired value in column 1; button4_Click
        /// rebuilds it on every reload.
        /// </summary>
        DataTable dtAccFinal = new DataTable();
        /// <summary>
        /// Count of closing-account entries copied into dtAccFinal during the last reload; entry n
        /// sits at dtAccFinal row n.
        /// </summary>
        int yAccFinal = 0;
        /// <summary>
        /// The selected index of cmbAccClosing as text (not its ValueMember), passed to Acc_list;
        /// "-1" when nothing is selected.
        /// </summary>
        string AccFinal = "";
        private ToolTip toolTip1;
        /// <summary>
        /// Row index of the validation loop in save(), kept as a field and reset both in
        /// btnSave_Click and in save() itself.
        /// </summary>
        int count = 0;

        /// <summary>
        /// Attached only by get_c_balance, so an instance made there drops the static reference
        /// once it closes.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Returns the shared instance, creating it on first use or after the previous one has
        /// closed and cleared frm.
        /// </summary>
        public static frmAccountsList get_c_balance
        {
            get
            {
                // A null frm means no live instance, because the closing paths reset it.
                if (frm == null)
                {
                    frm = new frmAccountsList();
                    //We also wish to be notified when the child form is closed so that we can null out
                    //our internal variable.
                    frm.FormClosed +=new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        private Button btnExportToExel;
        public DataGridView dataGridView1;
        private Label lblTitle;
        private Button button1;
        /// <summary>
        /// Supplies Acc_list, UpdateData and the account-change checks used by load_table and
        /// save().
        /// </summary>
        BL.Tree acc = new BL.Tree();
       /// <summary>
       /// Supplies lookup tables (closing accounts, categories, natures, types), the saved list
       /// options, the per-account searches and delete_record.
       /// </summary>
       BL.records acc1 = new BL.records();

        /// <summary>
        /// 1 while the grid is in edit mode (set by btnEdit1_Click), 0 in browse mode. F12 cycling,
        /// the duplicate buttons, button1 and FormClosing all test it.
        /// </summary>
        public int en = 0;
        /// <summary>
        /// Filled on the worker thread by load_table and then bound as the grid's DataSource inside
        /// Invoke.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// True while the search panel (splitContainer1.Panel1) is shown; btnSwtch_Click flips it.
        /// </summary>
        bool IsShow = true;
        private Button button8;
        private Button btnEdit;
        private Button btnPrint;
        private Button btnEdit1;
        private Button btnSave;
        private Button btnDuplicate;
        private Button btnDuplicateAll;
        /// <summary>
        /// Hidden grid column 15 carries the value paired with the closing account in column 5; F12
        /// and both duplicate buttons write the two together.
        /// </summary>
        private int Closing1 = 15;
        /// <summary>
        /// Hidden grid column 16 supplies the document ID for frmDocNovigate and the key passed to
        /// check_accID_delete before a delete.
        /// </summary>
        private int TreeID = 16;
        /// <summary>
        /// Embedded in tabControl2 by load(); its text boxes and dates are the filters handed to
        /// Acc_list, and its dataGridView3 feeds updat_selected_cost.
        /// </summary>
        public frmSearchOption search = new frmSearchOption();
        private Button button4;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage6;
        public Panel tabControl2;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private ToolStripButton btnExpandAll;
        private ToolStripButton btnColleps;
        private Button btnFalg;
        private Button btnShowAttach;
        private Button btnToggelCheck;
        private Button btnUnChekedAll;
        private Button btnChekAll;
        public CheckBox chkTaxNo;
        private Label label27;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        private Label label7;
        public CheckBox chkReamrks;
        public ComboBox cmbAccClosing;
        private Label label2;
        public CheckBox chkCreditLimt;
        public CheckBox chkFinal;
        public CheckBox chkDebitLimt;
        public CheckBox chkName;
        public CheckBox chkCat;
        public CheckBox chkType;
        private Panel panel3;
        public CheckBox chkSel;
        public CheckBox chkNat;
        public CheckBox chkRoot;
        public CheckBox chkAftrechqBalance;
        public CheckBox chkTel;
        public CheckBox chkAddress;
        public CheckBox chkchqBalance;
        public CheckBox chkTax;
        public CheckBox chkBalance;
        public CheckBox chkNonRoutToFinal;
        private Button btnDelete;
        private Label label3;
        private Panel panel4;
        public TextBox txtRemarks;
        private Button btnSearch2;
        public CheckBox UnchkRows;
        public CheckBox chkRows;
        private Label label4;
        private Panel panel5;
        public CheckBox chkShekaya;
        public CheckBox chkDaman;
        public CheckBox chkReturn;
        public CheckBox chkReject;
        private CheckBox chkEnName;
        public CheckBox chkonlyCredit;
        public CheckBox chkonlyDebit;
        private CheckBox chkDue;
        public CheckBox chkReamrks2;
        private Label label6;
        public TextBox txtRemarks2;
        private Button btnSearch3;
        private Label label5;
        private Label label8;
        private Panel panel6;
        private Button btnSelectReport;
        private Button btnEmportFromExel;
        private Panel panel7;
        private SplitContainer splitContainer1;
        private Button btnFastReprt;
        private Button btnPrinChk;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls, applies tooltips, enables grid double buffering and binds the
        /// closing-account combo. Grid data is loaded later, only on reload.
        /// </summary>
        public frmAccountsList()
        {
            InitializeComponent();
            // Fills hints for the form's controls through toolTip1.
            new BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip(); // Add hint for the controls 

            // A form created with new, not through get_c_balance, still becomes the shared
            // instance if none exists.
            if(frm==null)
                frm = this;

            // DoubleBuffered is a non-public property of DataGridView, so reflection is used to
            // switch it on for this grid and reduce flicker while repainting.
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.dataGridView1, true, null);
            // The combo shows AccClosing and holds AccID, but button4_Click reads only its
            // SelectedIndex.
            cmbAccClosing.DataSource = acc1.get_acc_closing();
            cmbAccClosing.DisplayMember = "AccClosing";
            cmbAccClosing.ValueMember = "AccID";
        }

        /// <summary>
        /// Makes every column read-only. It runs after each load, a save, or a cancelled edit, and
        /// it undoes write().
        /// </summary>
        private void read()
        {
            for (int c = 0; c < dataGridView1.ColumnCount; c++)
                dataGridView1.Columns[c].ReadOnly = true;
        }

        /// <summary>
        /// Opens the editable columns for in-grid edit mode: 1, 2, 8, 9, 10, 11, 19 and 20 for
        /// every user. All other columns keep the read-only flag set by read() or resize_dgv.
        /// </summary>
        private void write()
        {
                dataGridView1.Columns[1].ReadOnly = false;
                dataGridView1.Columns[2].ReadOnly = false;
                dataGridView1.Columns[8].ReadOnly = false;
                dataGridView1.Columns[9].ReadOnly = false;
                dataGridView1.Columns[10].ReadOnly = false;
                dataGridView1.Columns[11].ReadOnly = false;
                dataGridView1.Columns[19].ReadOnly = false;
                dataGridView1.Columns[20].ReadOnly = false;
                // Columns 17 and 18 open only when the third field of the user's admin row is the
                // text "1"; chk_numiric later clears any non-decimal text typed there.
                if (gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString() == "1")
                {
                    dataGridView1.Columns[17].ReadOnly = false;
                    dataGridView1.Columns[18].ReadOnly = false;

                }
        }

        /// <summary>
        /// Widens visible columns so that together they fill the grid. Example: width 1000, row
        /// headers 60, visible widths summing to 700 over 5 columns, no scroll bar: dgw = 240, so
        /// each column gains 48. Each new width also becomes the column's minimum.
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            int rw;
            int dgw;
            int sumw = 0;
            int sumColnMove = 0;

            // Each column is switched to AutoSizeMode None while keeping its current width, so
            // later width changes are not overridden. MinimumWidth is dropped to 2 first so an
            // earlier minimum cannot block a narrower width.
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                dgv.Columns[j].MinimumWidth = 2; 
                int w = dgv.Columns[j].Width;
                dgv.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[j].Width = w;
            }

            // Only visible columns count toward the used width and receive a share of the spare
            // space.
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                if (dgv.Columns[j].Visible)
                {
                    sumw += dgv.Columns[j].Width;
                    sumColnMove += 1;
                }
            }
    
            // A vertical scroll bar appears when the visible rows are taller than the grid, and
            // its width is then taken out of the usable space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                rw = SystemInformation.VerticalScrollBarWidth; //scroll exists, remove the scroll width
            }
            else
            {
                rw = 0;
            }
            // Spare width is the grid width minus the visible column widths, the row headers and
            // any scroll bar; a negative result makes the method return without change.
            dgw = dgv.Width  - sumw - dgv.RowHeadersWidth-rw;

            /* columns are already wider than the DataGridView */
            if (dgw < 0) return;

            // Every visible column gets the same integer share of the spare width.
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                if (dgv.Columns[j].Visible)
                {
                    // Integer division drops the remainder: 240 spread over 7 columns gives 34
                    // each, leaving 2 pixels unused.
                    dgv.Columns[j].Width += dgw / sumColnMove;
                    // Raising MinimumWidth to the new width stops the grid from shrinking the
                    // column again.
                    dgv.Columns[j].MinimumWidth = dgv.Columns[j].Width;

                }
            }
        }

        /// <summary>
        /// Resets the grid layout after a load, a panel toggle or an import. It marks all columns
        /// read-only, hides all but column 0, disables sorting, lets ColOptions reveal the chosen
        /// columns, and then spreads the width with auto_col.
        /// </summary>
        public void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            // A fixed 60-pixel row header leaves room for the row numbers drawn in CellPainting.
            dgv.RowHeadersWidth = 60 ;
            for (int c = 0; c < dataGridView1.ColumnCount; c++)
            {
                dataGridView1.Columns[c].ReadOnly = true;
                // Column 0, the account ID, is never hidden.
                if (c == 0) continue;
                dataGridView1.Columns[c].Visible = false;
            }

            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // Sorting is disabled on every column, so rows keep the order Acc_list returned.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Columns 15, 16 and 23 are hidden here; ColOptions has no checkbox for them, so they
            // stay hidden.
            dgv.Columns[Closing1].Visible = false;
            dgv.Columns[TreeID].Visible = false;
            dgv.Columns[23].Visible = false;
            // ColOptions runs before auto_col so the width spread counts only the columns the
            // options leave visible.
            ColOptions(dataGridView1);
            auto_col(dgv);
        }

            /// <summary>
            /// Maps each option checkbox to a fixed grid column. Name 1, English name 2, type 3,
            /// root 4, closing account 5, category 6, nature 7, remarks 8, phone 9, address 10, tax
            /// 11, balance 12, cheque balance 13, after-cheque balance 14, debit limit 17, credit
            /// limit 18, due days 19, remarks 2 to 20, and the selection column 21.
            /// </summary>
            private void ColOptions(DataGridView dgv)
        {
            for (int c = 0; c < dataGridView1.ColumnCount; c++)
            {
                if (c == 0) continue;
                dataGridView1.Columns[c].Visible = false;
            }
            if (chkName.Checked) dgv.Columns[1].Visible = true;
            if (chkEnName.Checked) dgv.Columns[2].Visible = true;
            if (chkType.Checked) dgv.Columns[3].Visible = true;
            if (chkRoot.Checked) dgv.Columns[4].Visible = true;
            if (chkFinal.Checked) dgv.Columns[5].Visible = true;
            if (chkCat.Checked) dgv.Columns[6].Visible = true;
            if (chkNat.Checked) dgv.Columns[7].Visible = true;
            if (chkReamrks.Checked) dgv.Columns[8].Visible = true;
            if (chkTel.Checked) dgv.Columns[9].Visible = true;
            if (chkAddress.Checked) dgv.Columns[10].Visible = true;
            if (chkTax.Checked) dgv.Columns[11].Visible = true;
            if (chkBalance.Checked) dgv.Columns[12].Visible = true;
            if (chkchqBalance.Checked) dgv.Columns[13].Visible = true;
            if (chkAftrechqBalance.Checked) dgv.Columns[14].Visible = true;
            // The selection column is 21, between the other mappings, so its position differs from
            // the checkbox order.
            if (chkSel.Checked) dgv.Columns[21].Visible = true;
            if (chkDebitLimt.Checked) dgv.Columns[17].Visible = true;
            if (chkCreditLimt.Checked) dgv.Columns[18].Visible = true;
            if (chkDue.Checked) dgv.Columns[19].Visible = true;
            if (chkReamrks2.Checked) dgv.Columns[20].Visible = true;
        }

        /*Start Event By us*/

                private void button1_Click(object sender, EventArgs e)
                {
            // Serves as the Close button and as the Escape key handler. In edit mode it asks for
            // confirmation. On select 1 it restores the browse toolbar and read-only columns, but
            // it does not reload, so the edited values stay on screen. In browse mode it simply
            // closes the form.
            if (en == 1)
            {
                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        // frmTowBtn is a shared dialog; its select field holds the answer, and 1
                        // means the user confirmed.
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // These toolbar changes mirror the end of save() and reverse what
                        // btnEdit1_Click set.
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            btnSave.Visible = false;
                            btnDuplicate.Visible = false;
                            btnDuplicateAll.Visible = false;
                            btnEdit.Enabled = true;
                            btnPrint.Enabled = true;
                            button4.Enabled = true;
                            btnEdit1.Enabled = true;
                            button8.Enabled= true;
                            btnExportToExel.Enabled = true;
                            btnChekAll.Visible = true;
                            btnUnChekedAll.Visible = true;
                            btnToggelCheck.Visible = true;
                            btnDelete.Visible = true;
                            btnEmportFromExel.Visible = false;
                            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            en = 0;
                    read();
                        }
            }
            else
                this.Close();
                }

                /// <summary>
                /// Opens the export dialog for the grid as shown, with the form's title; nothing
                /// happens on an empty grid.
                /// </summary>
                private void btnExportToExel_Click(object sender, EventArgs e)
                {
                    if (dataGridView1.Rows.Count == 0) return;
                    Cursor.Current = Cursors.WaitCursor;
            new frmExportToExel() {  dgv= dataGridView1, titl = Text }.ShowDialog();
        }

       /// <summary>
       /// Called on the background worker. The Acc_list query runs on that thread, and every
       /// control update inside it is marshalled through Invoke. Afterwards it sets column minimum
       /// widths, lays out the grid, restores the previous current row, makes the grid read-only
       /// and closes the loading dialog.
       /// </summary>
       void load_table()
            {
            // The filters come from the embedded search form plus this form's option checkboxes,
            // the two remark texts and AccFinal.
            dt = acc.Acc_list(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text ,search.txtDeteles.Text, search.txtAccID1.Text , search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text
                , search.txtPrj.Text , search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text,search.txtOpMin.Text,search.txtOpMax.Text,search.txtStor.Text,search.txtRak.Text,
                chkTaxNo.Checked, AccFinal, chkNonRoutToFinal.Checked,txtRemarks.Text ,chkRows.Checked ,UnchkRows.Checked ,chkReject.Checked, chkReturn.Checked,chkShekaya.Checked, chkonlyDebit.Checked, chkonlyCredit.Checked, txtRemarks2.Text);
            // Controls belong to the UI thread, so binding and layout run through Invoke while the
            // worker thread waits.
            Invoke((MethodInvoker)(() =>
            {

                dataGridView1.DataSource = dt;

                // For each data column, keeps the longest value text (the first one on ties),
                // starting from "", so a column whose values are all empty yields "".
                List<string> listOfCols = Enumerable
                  .Range(0, dt.Columns.Count)
                  .Select(col => dt.AsEnumerable().Select(row => row[col].ToString())
                      .Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();

                for (int col = 0; col < dataGridView1.Columns.Count; col++)
                {
                    // Columns with no text keep their default minimum width.
                    if (listOfCols[col].Length == 0) continue;
                    dataGridView1.Columns[col].MinimumWidth = TextRenderer.MeasureText(listOfCols[col].ToString(), dataGridView1.Font).Width;
                }

                // resize_dgv runs after the minimum widths are set, so auto_col spreads only the
                // width left beyond them.
                resize_dgv(dataGridView1);
               
                       // selectedRow can exceed the new row count when a reload returns fewer
                       // rows; the exception is swallowed and the grid stays where binding left
                       // it.
                       try
                       {
                           dataGridView1.CurrentCell = dataGridView1[0, selectedRow];
                           dataGridView1.FirstDisplayedCell = dataGridView1[0, selectedRow];
                       }
                       catch
                       {
                       }

                // read() runs again so the reloaded grid always starts in browse mode, even if
                // edit mode had been active.
                read();
                // Closing the loading dialog ends the modal ShowDialog in call_laod_table, which
                // lets button4_Click continue.
                frmLoading.get_frmLoading.Close();
            }));
        }

        /// <summary>
        /// Removes every row whose cells are all null or empty text. The i-- after RemoveAt
        /// re-tests the index, because the next row shifts into the removed row's place.
        /// </summary>
        private void clearGrid(DataGridView view)
        {
            for (int i = 0; i < view.Rows.Count; i++)
            {
                bool allNullOrEmpty = true;
                for (int j = 0; j < view.Columns.Count; j++)
                {
                    object value = view.Rows[i].Cells[j].Value;
                    if (value != null && value.ToString().Length > 0)
                    {
                        allNullOrEmpty = false;
                        break;
                    }
                }

                if (allNullOrEmpty)
                {
                    // Example: if rows 2 and 3 are both blank, row 2 is removed, i returns to 2,
                    // and the old row 3 is tested and removed as well.
                    view.Rows.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Restores the option checkboxes from row 0 of the saved options table. Columns 0 to 28
        /// are boolean texts and column 29 is the chosen report name. The column order must match
        /// the argument order of update_acc_list_opt in set_options.
        /// </summary>
        void get_options()
        {
            DataTable Valueopt = new DataTable();
            Valueopt = acc1.get_Acc_table_list_opt();
            // Convert.ToBoolean on a string accepts only "True" or "False" (any case) and throws
            // otherwise; load() swallows that, leaving the remaining checkboxes at their designer
            // values.
            chkName.Checked = Convert.ToBoolean(Valueopt.Rows[0][0].ToString());
            chkType.Checked = Convert.ToBoolean(Valueopt.Rows[0][1].ToString());
            chkRoot.Checked = Convert.ToBoolean(Valueopt.Rows[0][2].ToString());
            chkFinal.Checked = Convert.ToBoolean(Valueopt.Rows[0][3].ToString());
            chkCat.Checked = Convert.ToBoolean(Valueopt.Rows[0][4].ToString());
            chkNat.Checked = Convert.ToBoolean(Valueopt.Rows[0][5].ToString());
            chkReamrks.Checked = Convert.ToBoolean(Valueopt.Rows[0][6].ToString());
            chkTel.Checked = Convert.ToBoolean(Valueopt.Rows[0][7].ToString());
            chkAddress.Checked = Convert.ToBoolean(Valueopt.Rows[0][8].ToString());
            chkTax.Checked = Convert.ToBoolean(Valueopt.Rows[0][9].ToString());
            chkBalance.Checked = Convert.ToBoolean(Valueopt.Rows[0][10].ToString());
            chkchqBalance.Checked = Convert.ToBoolean(Valueopt.Rows[0][11].ToString());
            chkAftrechqBalance.Checked = Convert.ToBoolean(Valueopt.Rows[0][12].ToString());
            chkDaman.Checked = Convert.ToBoolean(Valueopt.Rows[0][13].ToString());
            chkTaxNo.Checked = Convert.ToBoolean(Valueopt.Rows[0][14].ToString());
            chkSel.Checked = Convert.ToBoolean(Valueopt.Rows[0][15].ToString());
            chkDebitLimt.Checked = Convert.ToBoolean(Valueopt.Rows[0][16].ToString());
            chkCreditLimt.Checked = Convert.ToBoolean(Valueopt.Rows[0][17].ToString());
            chkNonRoutToFinal.Checked= Convert.ToBoolean(Valueopt.Rows[0][18].ToString());
            chkRows.Checked = Convert.ToBoolean(Valueopt.Rows[0][19].ToString());
            UnchkRows.Checked = Convert.ToBoolean(Valueopt.Rows[0][20].ToString());
            chkReject.Checked = Convert.ToBoolean(Valueopt.Rows[0][21].ToString());
            chkReturn.Checked = Convert.ToBoolean(Valueopt.Rows[0][22].ToString());
            chkShekaya.Checked = Convert.ToBoolean(Valueopt.Rows[0][23].ToString());
            chkEnName.Checked = Convert.ToBoolean(Valueopt.Rows[0][24].ToString());
            chkonlyDebit.Checked = Convert.ToBoolean(Valueopt.Rows[0][25].ToString());
            chkonlyCredit.Checked = Convert.ToBoolean(Valueopt.Rows[0][26].ToString());
            chkDue.Checked = Convert.ToBoolean(Valueopt.Rows[0][27].ToString());
            chkReamrks2.Checked = Convert.ToBoolean(Valueopt.Rows[0][28].ToString());

            // The report name is stored in the button's text, and printMotabka reads it from
            // there.
            btnSelectReport.Text = Valueopt.Rows[0][29].ToString();
        }

        /// <summary>
        /// Saves the option checkboxes and the report name in the same 30-value order that
        /// get_options reads. FormClosing calls it on every close attempt, including one that is
        /// then cancelled.
        /// </summary>
        void set_options()
        {
            acc1.update_acc_list_opt(chkName.Checked, chkType.Checked, chkRoot.Checked, chkFinal.Checked, chkCat.Checked, chkNat.Checked, chkReamrks.Checked, chkTel.Checked, chkAddress.Checked,
                 chkTax.Checked, chkBalance.Checked, chkchqBalance.Checked, chkAftrechqBalance.Checked, chkDaman.Checked, chkTaxNo.Checked, chkSel.Checked, chkDebitLimt.Checked, chkCreditLimt.Checked, chkNonRoutToFinal.Checked,
                 chkRows.Checked, UnchkRows.Checked, chkReject.Checked, chkReturn.Checked, chkShekaya.Checked, chkEnName.Checked, chkonlyDebit.Checked, chkonlyCredit.Checked, chkDue.Checked, chkReamrks2.Checked,btnSelectReport.Text);
        }


        /// <summary>
        /// Runs from the Shown event. It maximises the form, turns on KeyPreview so Escape reaches
        /// frmAccountsList_KeyDown, embeds the search form in tabControl2 and restores the saved
        /// options.
        /// </summary>
        void load()
        {
            Cursor.Current= Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            // Without KeyPreview the form's KeyDown would not see keys pressed while the grid has
            // focus.
            this.KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            // A Form must have TopLevel set to false before it can be added as a child control of
            // a panel.
            search.TopLevel = false;
            search.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            // Hands the reload button to the search form.
            search.btn = button4;
            search.Show();
            tabControl2.Controls.Add(search);

            // A missing or malformed options row is ignored, and the designer defaults remain.
            try { get_options(); }
            catch
            {
            }
        }


        /// <summary>
        /// Opens the account statement for the current row after checking menu permission field 24.
        /// Only one statement form is kept: an open one is closed and replaced, using the row's ID
        /// (cell 0) and name (cell 1).
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            DataTable dtMenuPermmisions = new DataTable();
            dtMenuPermmisions = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Permission row 0, column 24 must read "True" (case-insensitive); otherwise a denial
            // message is shown.
            if (!Convert.ToBoolean(dtMenuPermmisions.Rows[0][24].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

           
            // The empty-grid check comes after the permission check, so a user without permission
            // gets the message even on an empty grid.
            if (dataGridView1.Rows.Count == 0) return;

            // Both branches set up the new statement form the same way; the else branch first
            // closes the existing one held by frmMain.
            if (frmMain.get_main.Accstatment == null)
            {
                frmMain.get_main.Accstatment = new AccStatment.frmAccStatmentGen();
                frmSearchOption.frm = null;
                frmMain.get_main.Accstatment.stat = 0;
                frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;
                frmMain.get_main.Accstatment.Show();
            }
            else
            {
                // The static frmSearchOption.frm reference is cleared in both branches before the
                // statement form is shown.
                frmMain.get_main.Accstatment.Close();
                frmSearchOption.frm = null;
                frmMain.get_main.Accstatment = new AccStatment.frmAccStatmentGen();
                frmMain.get_main.Accstatment.stat = 0;
                frmMain.get_main.Accstatment.AccID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                frmMain.get_main.Accstatment.AccName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                frmMain.get_main.Accstatment.MdiParent = frmMain.get_main;
                frmMain.get_main.Accstatment.Show();
            }
            }
        }

        /// <summary>
        /// Opens the account card dialog positioned on the current row's account, after checking
        /// menu permission field 8.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new BL.Gen();
            DataTable dtMenuPermmisions = new DataTable();
            dtMenuPermmisions = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Permission row 0, column 8 gates opening the card.
            if (!Convert.ToBoolean(dtMenuPermmisions.Rows[0][8].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (dataGridView1.Rows.Count == 0) return;
                // If the lookup fails (for example no current row or no match), the exception is
                // swallowed and the dialog still opens with its own defaults.
                frmAccountRecords start = new frmAccountRecords();
                try
                {
                    start.mode = 1;
                    // Column 1 of the searach_acc_by_ID result is shown as text. The same query
                    // then runs a second time for the numeric position.
                    start.txtPosition.Text = acc1.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString(), "").Rows[0][1].ToString();
                    // position is that value minus one: a stored 12 gives txtPosition "12" and
                    // position 11.
                    start.position = (Convert.ToInt32(acc1.searach_acc_by_ID(dataGridView1.CurrentRow.Cells[0].Value.ToString(), "").Rows[0][1].ToString()) - 1);
                }
                catch
                {
                }

                start.ShowDialog();
            }
        }

        /// <summary>
        /// A double-click on a column header opens a column search form for that column. Any
        /// frmColumnsSearch already open is closed first, so only one exists at a time, owned by
        /// this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
         try
         {

            // RowIndex -1 marks a header cell; double-clicks on data cells do nothing here.
            if (e.RowIndex == -1) 
            {
                int colIndex = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmColumnsSearch = new frmColumnsSearch();
                // Columns 16 and 17 open the search in numeric mode.
                if (colIndex == 16 || colIndex == 17)
                    frmColumnsSearch.isNum = true;
                // enable_replace is set to 1 only when the column is read-only, that is, outside
                // the columns write() opened.
                if(dataGridView1.Columns[colIndex].ReadOnly)
                    frmColumnsSearch.enable_replace = 1;
                frmColumnsSearch.lblColName.Text = dataGridView1.Columns[colIndex].HeaderText;
                frmColumnsSearch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frmColumnsSearch.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frmColumnsSearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // The open form is found by its Name in Application.OpenForms.
                Form B = Application.OpenForms["frmColumnsSearch"];
                if (B != null) B.Close();
                frmColumnsSearch.Show(this);
            }
         }
         catch
         {
         }
}

        /// <summary>
        /// Prints the grid as shown, with the form's text as title and its Name as key; nothing
        /// happens on an empty grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            BL.PrintDGV.Print_DataGridView(dataGridView1, this.Text, this.Name);
           
        }

        /// <summary>
        /// Enters edit mode. It is refused when frmMain is not in center mode, or when field 4 of
        /// the user's admin row is "True" (read-only user). Otherwise it opens the editable
        /// columns, swaps browse buttons for save, duplicate and import buttons, and sets en to 1.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            // The refusal message shown here is the same one btnDelete_Click shows when frmMain is
            // not in center mode.
            if (!frmMain.get_main.IsCenterMode)
            {
                frmOK.get_Ok.lblText.Text = "تعذر الاضافة,التعديل والحذف للبطاقات في حالة اعتماد نمط المزامنة كفرع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                BL.Gen gen = new BL.Gen();

                // Field 4 of the admin row is read as the read-only flag; "True" blocks editing.
                if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
                {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                }
                else
                {

                    // An empty grid never enters edit mode.
                    if (dataGridView1.Rows.Count == 0) return;
                    write();
                    btnSave.Visible = true;
                    btnDuplicate.Visible = true;
                    btnDuplicateAll.Visible = true;
                    btnEdit.Enabled = false;
                    btnPrint.Enabled = false;
                    button4.Enabled = false;
                    btnEdit1.Enabled = false;
                    button8.Enabled = false;
                    btnExportToExel.Enabled = false;
                    btnChekAll.Visible = false;
                    btnUnChekedAll.Visible = false;
                    btnToggelCheck.Visible = false;
                    btnDelete.Visible = false;
                    btnEmportFromExel.Visible = true;
                    // RowHeaderSelect allows single cells to be selected and edited, instead of
                    // whole rows as in browse mode.
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

                    en = 1;
                }
            }
        }

        /// <summary>
        /// Starts a worker whose only work is to Invoke save() back onto the UI thread, then shows
        /// the modal loading dialog. save() therefore runs inside that dialog's message loop,
        /// updates its progress bar directly and closes it when finished.
        /// </summary>
        void call_save()
        {
            BackgroundWorker worker = null;

            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            // ShowDialog blocks here until save() calls Close on frmLoading1.
            frmLoading1.get_loading.ShowDialog();

        }

        /// <summary>
        /// Runs on the worker thread but does nothing there except post save() to the UI thread
        /// through Invoke and wait for it.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke((MethodInvoker)(() =>
            {
                save();
            }));
        }

        /// <summary>
        /// Checks each grid row in turn, then writes the whole grid through UpdateData only when no
        /// check failed. Each failed check sets Error, shows the row number, and asks whether to
        /// keep reporting. Any answer other than select 1 sets endsave, which skips the checks on
        /// the remaining rows. Because Error stays true, nothing is saved either way.
        /// </summary>
        void save()
        {
            Error = false;
            bool endsave = false;
            DataTable accIDMoved = new DataTable();
            DataTable AccParentMoved = new DataTable();

            // Both check tables are fetched once before the loop, and every row is matched against
            // them with DataTable.Select.
            accIDMoved = acc.check_accID_chnge_type1();
            AccParentMoved = acc.check_ParentChnge();

            // The progress bar runs from 0 to the row count and is advanced once per row.
            frmLoading1.get_loading.Update();
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = dataGridView1.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            
              // count is reset here as well, so save() always checks from the first row.
              count = 0;
            for (; count < dataGridView1.RowCount; count++)
            {
                    // The five checks per row run in order: parent conflict, empty type, empty
                    // closing account, account with movements, empty name. Once endsave is set,
                    // all of them are skipped.
                    if (!endsave)
                {
                    // A row is rejected when its ID appears as AccRoot in AccParentMoved and its
                    // column 3 text equals the detail-account value.
                    if(AccParentMoved.Select("AccRoot = '" + dataGridView1.Rows[count].Cells[0].FormattedValue.ToString() +"'").Length>0 && dataGridView1.Rows[count].Cells[3].Value.ToString() == "حساب تفصيلي")
                    {
            // Row numbers shown to the user are 1-based: grid index 4 is reported as row 5.
            frmOK.get_Ok.lblText.Text = "تعذر تغيير نوع الحساب لأنه يوجد حسابات أخرى تتفرع عن الحساب في السطر رقم " + (count + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        Error = true;
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // Continuing only resumes checking; Error is already true, so the save is
                        // still refused.
                        if (frmTowBtn.get_TowBtn.select != 1)
                            endsave = true;
                    }
                }
                if (!endsave)
                {
                    // Column 3 (account type) must not be empty.
                    if (dataGridView1.Rows[count].Cells[3].FormattedValue.ToString() == string.Empty )
                    {
            frmOK.get_Ok.lblText.Text = "نوع الحساب غير معرف في السطر رقم "+(count+1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        Error = true;
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            endsave = true;
                    }
                }

                if (!endsave)
                {
                    // Column 5 (closing account) must not be empty.
                    if (dataGridView1.Rows[count].Cells[5].FormattedValue.ToString() == string.Empty)
                    {
            frmOK.get_Ok.lblText.Text = "الحساب الختامي غير محدد في السطر رقم " + (count + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        Error = true;
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            endsave = true;
                    }
                }
                if (!endsave)
                {
                    // A row is rejected when its ID appears in accIDMoved and its column 3 text
                    // equals the main-general-account value.
                    if (accIDMoved.Select("AccID = '" + dataGridView1.Rows[count].Cells[0].FormattedValue.ToString() + "'").Length>0 &&dataGridView1.Rows[count].Cells[3].Value.ToString() == "حساب عام رئيسي")

                    {
            // Raised when the row's ID is listed by check_accID_change_type1 and its type text is
            // the main-general-account value.
            frmOK.get_Ok.lblText.Text = "تعذر تحويل نوع الحساب الى حساب عام رئيسي لأنه يوجد حركات على هذا الحساب في السطر رقم " + (count + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        Error = true;
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            endsave = true;
                    }
                }
                if (!endsave)
                {
                    // Column 1 (account name) must not be empty.
                    if (dataGridView1.Rows[count].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                      frmOK.get_Ok.lblText.Text = "اسم الحساب غير معرف في السسطر رقم "+ (count+1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        Error = true;
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            endsave = true;
                    }
                }
                // Progress advances even after endsave, so the bar always reaches the row count.
                frmLoading1.get_loading.progressBar1.Value = count + 1;
                frmLoading1.get_loading.lblCounter.Text = (count + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            // The duplicate-name check on column 1 runs only when admin option field 6 is "False",
            // and it runs even when the checks above were cut short.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][6].ToString()))
            chk_table_duplicate(1);

            // The save happens only if every check passed and no duplicate names were found.
            if (!Error)
            {
                DataTable dataTable = new DataTable();
                // Builds a DataTable whose columns are named after the grid's column Names, one
                // table column per grid column, in grid order.
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    dataTable.Columns.Add(column.Name);
                }

                // Every grid row is copied cell by cell by column index, including hidden columns
                // such as 15 and 16.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    DataRow dataRow = dataTable.NewRow();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        dataRow[cell.ColumnIndex] = cell.Value;
                    }
                    dataTable.Rows.Add(dataRow);
                }
                // UpdateData receives the whole grid, not only changed rows.
                acc.UpdateData(dataTable);
                // After a successful write, call_Load_card runs.
                gen.call_Load_card();
            }
            // The loading dialog is closed on both outcomes, which releases call_save.
            frmLoading1.get_loading.Close();
            // On failure the form stays in edit mode with the user's values kept, so they can be
            // corrected and saved again.
            if (Error)
                return;
                        // Leaving edit mode after a save repeats button1_Click's browse-mode
                        // restore.
                        btnSave.Visible = false;
                        btnDuplicate.Visible = false;
                        btnDuplicateAll.Visible = false;
                        btnEdit.Enabled = true;
                        btnPrint.Enabled = true;
                        button4.Enabled = true;
                        btnEdit1.Enabled = true;
                        button8.Enabled = true;
                        btnExportToExel.Enabled = true;
                        btnChekAll.Visible = true;
                        btnUnChekedAll.Visible = true;
                        btnToggelCheck.Visible = true;
                        btnDelete.Visible = true;
                        btnEmportFromExel.Visible = false;
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // en returns to 0, so F12 cycling and the duplicate buttons stop acting and
                // closing no longer prompts.
                en = 0;

                read();
            }

        /// <summary>
        /// Starts the save path: call_save, then a worker, then save() on the UI thread.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            count = 0;
            call_save();
        }

        /// <summary>
        /// The text box editing control is reused from cell to cell, so the handler is removed
        /// before it is added. This keeps exactly one subscription, and F12 pressed while editing
        /// text still reaches dataGridView1_PreviewKeyDown.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)

            {
                var tb = e.Control as DataGridViewTextBoxEditingControl;
                // Removing a handler that was never added has no effect, so this is harmless on
                // first use.
                tb.PreviewKeyDown -= dataGridView1_PreviewKeyDown;
                tb.PreviewKeyDown += dataGridView1_PreviewKeyDown;
            }
        }

        /// <summary>
        /// In edit mode F12 fills the current cell from a lookup. Columns 3, 6, 7 and 5 step to the
        /// next entry of their lookup table; columns 8 and 20 open a remarks picker. possition is
        /// shared by all columns, and CellClick reseeds it. Any exception, such as no current cell,
        /// is swallowed.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
         try
         {
            int colIndex = dataGridView1.CurrentCell.ColumnIndex;
            // Column 5 cycles dtAccFinal and also writes the paired value into hidden column 15.
            if (e.KeyCode == Keys.F12 && colIndex == 5 && en == 1)
            {
              possition += 1;
                // Wrapping goes to 1, skipping the blank row 0. With 3 entries (rows 1 to 3),
                // possition 3 becomes 4, which is at least Rows.Count 4, so it returns to 1.
                if (possition >= dtAccFinal.Rows.Count) possition = 1;
                // Name and paired value come from the same dtAccFinal row, which keeps columns 5
                // and 15 matched.
                dataGridView1.CurrentRow.Cells[5].Value = dtAccFinal.Rows[possition][0].ToString();
                dataGridView1.CurrentRow.Cells[Closing1].Value = dtAccFinal.Rows[possition][1].ToString();
      }
      // Columns 6, 7 and 3 wrap to 0. Their lookup is queried again on every key press, both for
      // the count and for the value.
      if (e.KeyCode == Keys.F12 && colIndex == 6 && en == 1)
      {
                possition += 1;
                // Example: 4 categories and possition 3 give 4, which wraps to 0, the first
                // category.
                if (possition >= acc1.get_acc_cat().Rows.Count) possition = 0;
                dataGridView1.CurrentRow.Cells[6].Value = acc1.get_acc_cat().Rows[possition][0].ToString();
            }

      if (e.KeyCode == Keys.F12 && colIndex == 7 && en == 1)
      {
                possition += 1;
                if (possition >= acc1.get_acc_nature().Rows.Count) possition = 0;
                dataGridView1.CurrentRow.Cells[7].Value = acc1.get_acc_nature().Rows[possition][0].ToString();
            }
      if (e.KeyCode == Keys.F12 && colIndex == 3 && en == 1)
      {
                possition += 1;
                if (possition >= acc1.get_acc_type().Rows.Count) possition = 0;
                dataGridView1.CurrentRow.Cells[3].Value = acc1.get_acc_type().Rows[possition][0].ToString();
            }

      // Column 8 takes the first cell of the row the user picked in frmRemarks, when its select is
      // 1.
      if (e.KeyCode == Keys.F12 && colIndex == 8 && en == 1)
      {
                frmRemarks f = new frmRemarks();
                f.ShowDialog();
                // EndEdit commits the new value, so the editing control does not keep the old
                // text.
                if (f.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[8].Value = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    this.dataGridView1.EndEdit();
                }
           
            }
            // Column 20 works like column 8, using frmRemarks2.
            if (e.KeyCode == Keys.F12 && colIndex == 20 && en == 1)
            {
                frmRemarks2 f = new frmRemarks2();
                f.ShowDialog();
                if (f.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[20].Value = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    this.dataGridView1.EndEdit();
                }

            }
        }
            catch
         {
         }
           
    }

        /// <summary>
        /// Seeds possition from the clicked cell's current value, so the next F12 moves to the
        /// entry after it. A click on column 21 also flips the selection flag and stores it at
        /// once.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                int colIndex = dataGridView1.CurrentCell.ColumnIndex;
                // Column 5 is seeded only when searach_Closing_by_ID finds the value. The other
                // three columns index row 0 directly, so a failed lookup throws from this handler.
                if (colIndex == 5 && acc1.searach_Closing_by_ID(dataGridView1.CurrentRow.Cells[5].Value.ToString()).Rows.Count > 0) possition = (Convert.ToInt32(acc1.searach_Closing_by_ID(dataGridView1.CurrentRow.Cells[5].Value.ToString()).Rows[0][1]) - 1);
                if (colIndex == 6) possition = (Convert.ToInt32(acc1.searach_cat_by_ID(dataGridView1.CurrentRow.Cells[6].Value.ToString()).Rows[0][1]) - 1);
                if (colIndex == 7) possition = (Convert.ToInt32(acc1.searach_nature_by_ID(dataGridView1.CurrentRow.Cells[7].Value.ToString()).Rows[0][1]) - 1);
                if (colIndex == 3) possition = (Convert.ToInt32(acc1.searach_Type_by_ID(dataGridView1.CurrentRow.Cells[3].Value.ToString()).Rows[0][1]) - 1);
            }
            // Column 21 holds the text "True" or "False": a click writes the opposite value, then
            // saves it through Update_Acc_tree_selected for the row's ID.
            if (e.RowIndex != -1 && e.ColumnIndex == 21)
            {
                if (dataGridView1.CurrentRow.Cells[21].FormattedValue.ToString() == "True")
                    dataGridView1.CurrentRow.Cells[21].Value = "False";
                else
                    dataGridView1.CurrentRow.Cells[21].Value = "True";

                // Setting the value above also raises CellValueChanged. With localsel false, that
                // handler sends the same update for the current row.
                acc2.Update_Acc_tree_selected(Convert.ToBoolean(dataGridView1.CurrentRow.Cells[21].Value.ToString()), dataGridView1.CurrentRow.Cells[0].Value.ToString(), "AccTable");

            }
        }

        /// <summary>
        /// Copies into the current cell the value of the nearest row above that is not empty in the
        /// same column. Only in edit mode, and never for columns 0 or 4.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            int rowIndex = dataGridView1.CurrentCell.RowIndex;
            int colIndex = dataGridView1.CurrentCell.ColumnIndex;

            try
            {
                if (en == 1 && colIndex != 0 && colIndex != 4)
                {
                    // Trace: current row 5, rows 4 and 3 empty, row 2 filled. rowIndex drops to 4,
                    // then 3, then stays, so row 2's value is copied. The loop always runs
                    // Rows.Count times. If no filled row exists, rows[-1] throws and the catch
                    // leaves the cell unchanged.
                    for (int c = 0; c < dataGridView1.Rows.Count; c++)
                    {
                        if (dataGridView1.Rows[rowIndex - 1].Cells[colIndex].Value.ToString() == string.Empty)
                            --rowIndex;
                    }
                    // The source row is rowIndex - 1 after the walk.
                    dataGridView1.CurrentRow.Cells[colIndex].Value = dataGridView1.Rows[rowIndex - 1].Cells[colIndex].Value;
                }
            }
            catch
            {
            }
            try
            {
                // For column 5 the hidden column 15 is copied as well, so both stay paired.
                if (en == 1 && colIndex == 5)
                {
                    for (int c = 0; c < dataGridView1.Rows.Count; c++)
                    {
                        if (dataGridView1.Rows[rowIndex - 1].Cells[colIndex].Value.ToString() == string.Empty)
                            --rowIndex;
                    }
                    // The second walk starts from the already-adjusted rowIndex, so it lands on
                    // the same source row for column 15.
                    dataGridView1.CurrentRow.Cells[Closing1].Value = dataGridView1.Rows[rowIndex - 1].Cells[Closing1].Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current cell's value into the same column of every row below it. Only in edit
        /// mode, and never for columns 0 or 3; column 5 also carries hidden column 15 along.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int rowIndex = dataGridView1.CurrentCell.RowIndex;
            int colIndex = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                // Rows above the current one are left unchanged.
                if (en == 1 && colIndex != 0 && colIndex != 3)
                {
                    // Example: current row 2 of 6 fills rows 3, 4 and 5.
                    for (int c = rowIndex + 1; c < dataGridView1.RowCount; c++)
                        dataGridView1.Rows[c].Cells[colIndex].Value = dataGridView1.Rows[rowIndex].Cells[colIndex].Value;
                }
            }
            catch
            {
            }
            try
            {
                // Column 5's paired value in column 15 is copied to the same rows, so the pairs
                // stay matched.
                if (en == 1 && colIndex == 5)
                {
                    for (int c = rowIndex + 1; c < dataGridView1.RowCount; c++)
                        dataGridView1.Rows[c].Cells[Closing1].Value = dataGridView1.Rows[rowIndex].Cells[Closing1].Value;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends each row of the search form's dataGridView3 (cells 0 and 1) to
        /// update_selected_cost_list. It runs on the worker thread just before load_table.
        /// </summary>
        void updat_selected_cost()
        {
            for (int r = 0; r < search.dataGridView3.RowCount; r++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[r].Cells[0].Value.ToString(),search.dataGridView3.Rows[r].Cells[1].Value.ToString());
            }
        }
        /// <summary>
        /// Background work for a reload. It refreshes the loading dialog through Invoke, stores the
        /// selected cost list, then runs load_table. On any exception it closes the loading dialog
        /// and shows the exception message, which also ends call_laod_table's modal wait.
        /// </summary>
        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            // Only the dialog refresh is marshalled here; updat_selected_cost and the Acc_list
            // call in load_table run on the worker thread.
            Invoke((MethodInvoker)(() =>
            {
                frmLoading.get_frmLoading.Update();
            }));
            try
            {
                updat_selected_cost();
                // load_table closes the loading dialog itself on success.
                load_table(); // goes off and does something
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)(() =>
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }));
            }
         }

        /// <summary>
        /// Starts worker_DoWork1 and then shows frmLoading modally, so the caller stops here until
        /// the load finishes or fails.
        /// </summary>
        void call_laod_table()
        {
            BackgroundWorker worker = null;

            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            worker.RunWorkerAsync();
            // ShowDialog returns only when frmLoading is closed, either by load_table or by the
            // catch in worker_DoWork1.
            frmLoading.get_frmLoading.ShowDialog();

        }

        /// <summary>
        /// Reloads the grid. It rebuilds dtAccFinal, shows or hides the range notice, remembers the
        /// current row, may collapse the search panel, captures the closing-account filter, then
        /// runs the load and updates balances.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // dtAccFinal gets two unnamed columns and one blank leading row, so the first real
            // entry lands at row 1, the row F12 wraps to.
            yAccFinal = 0;
            dtAccFinal.Rows.Clear();
            dtAccFinal.Columns.Clear();

            dtAccFinal.Columns.Add();
            dtAccFinal.Columns.Add();

            // The blank row 0 is the entry F12 wraps past.
            dtAccFinal.Rows.Add();

            DataTable dtFinal = new DataTable();
            dtFinal = acc1.get_acc_closing();
            // Empty closing names are skipped. Example: names A, "", B give rows blank, A, B and
            // yAccFinal 2.
            for (int y = 0; y < dtFinal.Rows.Count; y++)
            {
                if (dtFinal.Rows[y][0].ToString() != string.Empty)
                {
                    dtAccFinal.Rows.Add();
                    // yAccFinal + 1 always points at the row just added, because row 0 is the
                    // blank one.
                    dtAccFinal.Rows[yAccFinal+1][0] = dtFinal.Rows[y][0];
                    dtAccFinal.Rows[yAccFinal+1][1] = dtFinal.Rows[y][1].ToString();
                    yAccFinal = yAccFinal + 1;
                }
            }
            BL.Gen gen = new BL.Gen();
            // btnFalg is shown whenever the operation range typed in the search form differs from
            // the full range that get_max_min_op returns.
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else 
                btnFalg.Visible = true;

            try
            {
                // With no current cell the previous selectedRow is kept.
                selectedRow = dataGridView1.CurrentCell.RowIndex;
            }
            catch
            {
            }

            // When field 11 of the owner row is "True" and the search panel is visible, the panel
            // is collapsed through btnSwtch before loading.
            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            // The combo's index, not its AccID value, is passed on to Acc_list through AccFinal.
            AccFinal = cmbAccClosing.SelectedIndex.ToString();
            tabControl1.SelectedIndex = 0;
            // Unbinding first clears the grid, so the old rows are not shown while the new ones
            // load.
            dataGridView1.DataSource = null;
            // Blocks until the load finishes, so update_all_balance and read() run after the new
            // rows are bound.
            call_laod_table();
            // Balances are updated after the grid is filled, so the balance columns shown come
            // from before this update until the next reload.
            gen.update_all_balance();
            read();
        }
 
        /// <summary>
        /// Draws header cells and row headers by hand; ordinary cells fall through to default
        /// painting because Handled stays false. A header gets the background image, its bold,
        /// centred text and a border. A row header gets the background image and the 1-based row
        /// number.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
                StringFormat f = new StringFormat();
                f.Trimming = StringTrimming.Word;
                f.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                f.Alignment = StringAlignment.Center;



                SolidBrush sb = new SolidBrush(Color.Black);
                int cellRegionStartX;
                int cellRegionStartY = e.CellBounds.Y;

                cellRegionStartX = e.CellBounds.X;

                int cellRegionWidth = e.CellBounds.Width;
                int cellRegionHeight = e.CellBounds.Height;
                // The text area starts 5 pixels below the top of the cell, which pushes header
                // text down within the 30-pixel header.
                RectangleF Region = new RectangleF(cellRegionStartX, cellRegionStartY + 5, cellRegionWidth, cellRegionHeight);
                Pen p = new Pen(dataGridView1.GridColor, 1);
                Font font;

                // k starts at -1, so the top-left corner cell (row -1, column -1) also gets the
                // image and border, without any text.
                for (int k = -1; k < dataGridView1.ColumnCount; k++)
                {

                    if (e.RowIndex < 0 && e.ColumnIndex == k)
                    {
                        font = new Font("Times New Roman", 11F, FontStyle.Bold, GraphicsUnit.Point);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        // Header text is drawn only for real columns; the corner has none.
                        if (k != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[k].HeaderText, font, sb, Region, f);

                        e.Graphics.DrawRectangle(p, cellRegionStartX, cellRegionStartY, cellRegionWidth, cellRegionHeight);
                        e.Handled = true;
                        sb.Dispose();
                    }
                }

                // Row header cells show k + 1: grid row 0 is labelled 1.
                for (int k = 0; k < dataGridView1.RowCount; k++)
                {
                    if (e.RowIndex == k && e.ColumnIndex == -1)
                    {
                        font = new Font("Times New Roman", 11F, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush s1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        // The number is centred in the whole cell, without the 5-pixel offset used
                        // for headers.
                        e.Graphics.DrawString((k + 1).ToString(), font, s1, e.CellBounds, f);
                        e.Handled = true;
                        s1.Dispose();
                    }
                }
        }

        /// <summary>
        /// On any key, fits the current column to its displayed cells and then freezes that width:
        /// AutoSizeMode switches to DisplayedCells to measure, the width is read, and the mode
        /// returns to None with that width kept. Errors, such as no current cell, are ignored.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int colIndex = dataGridView1.CurrentCell.ColumnIndex;
                // Switching the mode makes the grid measure the column right away, so Width then
                // holds the fitted value.
                dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dataGridView1.Columns[colIndex].Width;
                dataGridView1.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridView1.Columns[colIndex].Width = w;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the shared frm reference first, even when the close is later cancelled. In edit
        /// mode it asks for confirmation and cancels the close unless select is 1. It then always
        /// saves the option checkboxes.
        /// </summary>
        private void frmAccountsList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing frm here as well as in frm_closed covers instances that never passed
            // through get_c_balance.
            frm = null;
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Cancelling keeps the form open with en still 1, so the user can go on editing.
                if (frmTowBtn.get_TowBtn.select != 1)
                {
                    e.Cancel = true;
                }
                else en = 0;
            }
            // Runs on every close attempt, including a cancelled one.
            set_options();
        }

        /// <summary>
        /// Shows or hides the search panel. Collapsing Panel1 gives the grid the full width, and
        /// resize_dgv then spreads the new width over the visible columns.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                // Collapsing the split panel, not just hiding tabControl2, is what frees the space
                // for the grid.
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Show;
                // resize_dgv also resets every column to read-only.
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }

        /// <summary>
        /// Sets each cell's tooltip to its value text when the cell is formatted for display.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Every formatted cell gets its own text as tooltip, so values cut off by narrow
            // columns can still be read in full.
            cell.ToolTipText = e.Value.ToString();

        }

        /// <summary>
        /// Forwards to the embedded search form to expand all its option groups.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

        /// <summary>
        /// Escape does the same as the Close button, including the unsaved-edit prompt. This works
        /// because load() sets KeyPreview.
        /// </summary>
        private void frmAccountsList_KeyDown(object sender, KeyEventArgs e)
        {
    
            if (e.KeyCode == Keys.Escape)
            button1.PerformClick();
        }

        /// <summary>
        /// Opens the document viewer for the current row's ID in hidden column 16. Nothing opens if
        /// the grid is empty or that cell is empty.
        /// </summary>
        private void btnShowAttach_Click(object sender, EventArgs e)
        {
            frmDocNovigate f = new frmDocNovigate();
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count == 0) return;
            // Column 16 is hidden but still holds data, so it can be read here.
            if (dataGridView1.CurrentRow.Cells[TreeID].FormattedValue.ToString() == string.Empty) return;
            f.ID = dataGridView1.CurrentRow.Cells[TreeID].FormattedValue.ToString();
            f.ShowDialog();
        }

        /// <summary>
        /// Returning to the grid tab reapplies ColOptions and auto_col, so checkboxes changed on
        /// the options tab take effect without a reload.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dataGridView1.Columns.Count == 0) return;
            // Only index 0 (the grid tab) triggers the relayout.
            if (tabControl1.SelectedIndex == 0)
            {
                ColOptions(dataGridView1);
                auto_col(dataGridView1);
            }
        }

        /// <summary>
        /// The combo turns yellow while focused and white again on Leave.
        /// </summary>
        private void cmbAccClosing_Enter(object sender, EventArgs e)
        {
            cmbAccClosing.BackColor = Color.Yellow;
        }

        private void cmbAccClosing_Leave(object sender, EventArgs e)
        {
            cmbAccClosing.BackColor = Color.White;
        }

        /// <summary>
        /// Checks the selection cell of every row and stores each flag through
        /// Update_Acc_tree_selected.
        /// </summary>
        private void btnChekAll_Click(object sender, EventArgs e)
        {
            // localsel stops CellValueChanged from also sending an update for every row set in
            // this loop.
            localsel = true;
            Cursor.Current = Cursors.WaitCursor;
            for (int c = 0; c < dataGridView1.Rows.Count; c++)
            {
                dataGridView1.Rows[c].Cells["تحديد"].Value = true;
                // The stored flag is read back from column 21 of the row, and the key is the
                // account ID in cell 0.
                acc2.Update_Acc_tree_selected(Convert.ToBoolean(dataGridView1.Rows[c].Cells[21].Value.ToString()), dataGridView1.Rows[c].Cells[0].Value.ToString(), "AccTable");
            }
            localsel = false;
        }

        /// <summary>
        /// Same as btnChekAll_Click, but it clears the selection cell of every row.
        /// </summary>
        private void btnUnChekedAll_Click(object sender, EventArgs e)
        {
            localsel = true;
            Cursor.Current = Cursors.WaitCursor;
            for (int c = 0; c < dataGridView1.Rows.Count; c++)
            {
                dataGridView1.Rows[c].Cells["تحديد"].Value = false;
                acc2.Update_Acc_tree_selected(Convert.ToBoolean(dataGridView1.Rows[c].Cells[21].Value.ToString()), dataGridView1.Rows[c].Cells[0].Value.ToString(), "AccTable");
            }
            localsel = false;
        }

        /// <summary>
        /// Flips the selection cell of every row and stores each new value.
        /// </summary>
        private void btnToggelCheck_Click(object sender, EventArgs e)
        {
            localsel = true;
            Cursor.Current = Cursors.WaitCursor;
            for (int c = 0; c < dataGridView1.Rows.Count; c++)
            {
                // A cell whose text is exactly "False" becomes true; any other text becomes false.
                if (dataGridView1.Rows[c].Cells["تحديد"].Value.ToString() == "False")
                    dataGridView1.Rows[c].Cells["تحديد"].Value = true;
                else
                    dataGridView1.Rows[c].Cells["تحديد"].Value = false;
                acc2.Update_Acc_tree_selected(Convert.ToBoolean(dataGridView1.Rows[c].Cells[21].Value.ToString()), dataGridView1.Rows[c].Cells[0].Value.ToString(), "AccTable");
            }
            localsel = false;
        }

        /// <summary>
        /// Deletes checked accounts after the center-mode, read-only and confirmation checks. Rows
        /// are walked from last to first. A checked row is skipped without notice when it has child
        /// accounts or when check_accID_delete returns rows for its column 16 key. The grid is
        /// reloaded at the end through button4.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // In branch mode no card may be added, edited or deleted, the same rule btnEdit1_Click
            // applies.
            if (!frmMain.get_main.IsCenterMode)
            {
                frmOK.get_Ok.lblText.Text = "تعذر الاضافة,التعديل والحذف للبطاقات في حالة اعتماد نمط المزامنة كفرع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                BL.Gen gen = new BL.Gen();
            // Field 4 of the admin row "True" marks a read-only user.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
            }
            else
            {


                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلاً حذف بطاقات الحسابات المحددة ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // Any answer other than select 1 aborts before anything is deleted.
                        if (frmTowBtn.get_TowBtn.select != 1)
                        {
                            return;
                        }
                        Cursor.Current = Cursors.WaitCursor;

                        string accID="";
                        // Only rows whose column 21 text converts to true are considered.
                        for (int c = dataGridView1.Rows.Count - 1; c >= 0; c--)
                        {
                            if (Convert.ToBoolean(dataGridView1.Rows[c].Cells[21].FormattedValue.ToString()))
                            {
                                // An account that still has children, according to check_Parent,
                                // is left in place.
                                if (acc1.check_Parent(dataGridView1.Rows[c].Cells[0].FormattedValue.ToString()).Rows.Count > 0)
                                {
                                    continue;
                                }
                                // The second check uses the hidden column 16 value, not the
                                // account ID.
                                if (acc1.check_accID_delete(dataGridView1.Rows[c].Cells[16].FormattedValue.ToString()).Rows.Count > 0)
                                {
                                    continue;
                                }
                                accID = dataGridView1.Rows[c].Cells[0].FormattedValue.ToString();
                                // delete_record takes the account ID from cell 0.
                                acc1.delete_record(Convert.ToString(accID));
                            }
                        }
                    // The grid rows are not removed one by one; the reload redraws the list
                    // without the deleted accounts.
                    button4.PerformClick();
                }
            }
        }

        /// <summary>
        /// Returns "" for null and otherwise doubles each single quote, so the text can sit inside
        /// a quoted SQL literal: ab'c becomes ab''c.
        /// </summary>
        static string sql_text(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Prints a matching letter for each checked row through Access. Per row it builds the
        /// balance sentence and the amount in words, opens a new Access instance on the report
        /// database, and replaces the Print table with one row. It then opens the report in
        /// preview, prints the requested copies, and quits Access. A failed database open stops the
        /// remaining rows.
        /// </summary>
        private void printMotabka()
        {
            Cursor.Current = Cursors.WaitCursor;
            DAL.DataAccessLayer1 dbase = new DAL.DataAccessLayer1();

            BL.Gen gen = new BL.Gen();
            string ReportName = "";
            // An empty report button falls back to the name in row 37, column 1 of get_report.
            if (btnSelectReport.Text == string.Empty)
                ReportName = gen.get_report().Rows[37][1].ToString();
            else
                ReportName = btnSelectReport.Text;
            // Called once before the loop, not once per row.
            gen.add_owner_to_rep();
            decimal bal = 0;
            string Words = "";
            string txt1 = "";
            // txt1 and Words are declared outside the loop and reassigned for each checked row.
            for (int c = 0; c < dataGridView1.Rows.Count; c++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[c].Cells[21].FormattedValue.ToString()))
                {
                    bal = 0;
                    // An empty balance cell (column 12) counts as zero.
                    if (dataGridView1.Rows[c].Cells[12].FormattedValue.ToString() != string.Empty)
                    {
                        bal = Convert.ToDecimal(dataGridView1.Rows[c].Cells[12].FormattedValue.ToString());
                    }
                    // The format is "#,0." followed by owner field 18. If that field is "00", then
                    // 1234.5 prints as 1,234.50.
                    if (bal > 0) txt1 = "طبقاً لقيودنا تبين لدينا ان رصيدكم مدين بمبلغ " + Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(bal)));
                    if (bal < 0)
                    {
                        // A negative balance gives the credit sentence with the absolute amount,
                        // and bal itself turns positive, so the words describe the positive
                        // amount.
                        txt1 = "طبقاً لقيودنا تبين لدينا ان رصيدكم دائن بمبلغ " + Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(bal * -1)));
                        bal = bal * -1;
                    }
                    // bal is 0 here only for a true zero balance, since a negative one was already
                    // flipped.
                    if (bal == 0) txt1 = "طبقاً لقيودنا تبين لدينا ان رصيدكم مغلق ";
                    // Words are built for the general currency from BL.CurrencyInfo; a conversion
                    // failure is swallowed.
                    List<BL.CurrencyInfo> currencies = new List<BL.CurrencyInfo>();
                    currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
                        try
                        {
                            BL.ToWord toWord;
                            // The Access path always produces Arabic words, unlike
                            // PrintFastReport, which follows the language setting.
                            toWord = new BL.ToWord(Convert.ToDecimal(bal), currencies[0]);
                            Words = toWord.ConvertToArabic();
                        }
                        catch
                        {
                        }

            // Creates the Access Application, as the other report callers do.
            // A separate instance is made and a database opened for every checked account.
            Microsoft.Office.Interop.Access.Application db = new Microsoft.Office.Interop.Access.Application();

            // The report database path comes from the reportDir setting, trimmed, opened in shared
            // mode (false).
            db.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false);

            // If the data connection cannot be opened, Access is shut down without saving and the
            // method returns, so no later rows are printed.
            try
            {
                dbase.open();
            }
            catch
            {
                db.CloseCurrentDatabase();
                db.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                db = null;
                return;
            }
                // The Print table is emptied before the single insert, so the report sees only the
                // current account.
                dbase.ExecuteCommand("DELETE FROM Print");
                // F1 is the ID, F2 the name, F3 today's short date, F4 the column 22 value, F5 the
                // balance sentence and F6 the words. Each value passes through sql_text.
                dbase.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6)VALUES('" + sql_text(dataGridView1.Rows[c].Cells[0].FormattedValue.ToString()) + "','" + sql_text(dataGridView1.Rows[c].Cells[1].FormattedValue.ToString()) + "','" + sql_text(DateTime.Now.ToShortDateString()) + "','" + sql_text(dataGridView1.Rows[c].Cells[22].FormattedValue.ToString()) + "','" + sql_text(txt1) + "','" + sql_text(Words) + "')");
                dbase.close();

            // The report opens in preview inside Access before PrintOut sends it to the printer.
            db.DoCmd.OpenReport(ReportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal);

                    try
                    {
                    // Copies come from the printer dialog's txtCopies; text that is not a number
                    // throws, and the catch skips printing for this row.
                    for (int t = 0; t < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); t++)
                        db.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                    catch
                    {
                    }

                        // Access is closed without saving for every row, whether the print
                        // succeeded or not.
                        db.CloseCurrentDatabase();
                        db.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                    db = null;
                }
            }
    }

        /// <summary>
        /// Asks for confirmation, then for printer and copies, and prints only when both dialogs
        /// return select 1.
        /// </summary>
        private void btnPrinChk_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "طباعة كتاب تأييد مطابقة للحسابات المحددة ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            // The printer dialog is the shared frmSelectPrenter, whose txtCopies both print paths
            // read later.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // select 1 from the printer dialog means the user confirmed.
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();

            }

        }
        /// <summary>
        /// Chooses the print engine from field 0 of getFastReportRpt. "False" runs printMotabka
        /// through a worker that Invokes it on the UI thread. "True" runs PrintFastReport directly.
        /// Any failure shows the same report-file error message.
        /// </summary>
        public void callPrint()

        {
            // The field must be a boolean text; Convert.ToBoolean throws on anything else, and
            // that exception is not caught here.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker worker = null;

                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(Print_DoWork);
                worker.RunWorkerAsync();

            }
            else
            {
                // PrintFastReport runs on the calling UI thread, and the form blocks until
                // printing ends.
                try
                {
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Worker entry for the Access print path. It Invokes printMotabka back onto the UI thread
        /// because that method reads grid cells and shared dialogs.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread only waits here while the UI thread does all the printing.
            Invoke((MethodInvoker)(() =>
            {

                try
                {
                    printMotabka();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

            }));

        }
        /// <summary>
        /// On leaving any cell, commits the pending edit, then clears columns 17 and 18 of the
        /// current row if they are not decimals and column 19 if it is not an integer. Example:
        /// "12a" in column 17 becomes "".
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            // EndEdit pushes the edited text into the cell value before the checks read
            // FormattedValue.
            dataGridView1.EndEdit();
            // These checks run on every cell leave, in edit and browse mode alike, and always on
            // the current row.
            chk_numiric(17);
            chk_numiric(18);
            chk_int(19);
        }

        /// <summary>
        /// Blanks the given cell of the current row unless its text parses as a decimal under the
        /// current culture.
        /// </summary>
        void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal d;
            // An empty cell fails TryParse and is set to "" again, which leaves it unchanged.
            if (!decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(),out d))
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Same as chk_numiric, but requires a whole number, so "2.5" in column 19 is cleared.
        /// </summary>
        void chk_int(int cell)
        {
            dataGridView1.EndEdit();
            int d;
            if (!int.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d))
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Fills the remarks filter with the first cell of the row picked in frmRemarks; cancelling
        /// leaves the text unchanged.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            frmRemarks f = new frmRemarks();
            f.ShowDialog();
            if (f.select == 1)
              txtRemarks.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Marks rows whose trimmed value in the given column is repeated. Each such row turns red,
        /// sets Error, and shows one message with its 1-based row number. Only column 1 (name) is
        /// passed in by save().
        /// </summary>
        void chk_table_duplicate(int colIndex)
        {

            // Rows are taken in reverse, so messages start from the lower duplicate. Skip(0)
            // passes all rows through unchanged.
            var sortableData = dataGridView1.Rows.OfType<DataGridViewRow>().Reverse().Skip(0);
            // Grouping uses trimmed text with the default case-sensitive comparison: "Cash " and
            // "Cash" match, while "cash" and "Cash" do not.
            var duplicateRows = sortableData
                                .GroupBy(r => r.Cells[colIndex].Value.ToString().Trim())
                                .Where(grp => grp.Count() > 1)
                                .SelectMany(grp => grp.ToList());

             // Example: rows 2 and 5 (1-based) share a name. The reversed order reaches row 5
             // first, so its message comes before row 2's.
             foreach (DataGridViewRow g in duplicateRows)
            {
                Error = true;
                g.DefaultCellStyle.BackColor = Color.Red;
                // RowIndex + 1 turns the grid index into the row number shown to the user.
                frmOK.get_Ok.lblText.Text = "اسم الحساب  " + g.Cells[colIndex].FormattedValue.ToString().Trim() + " مكرر في السطر " + (g.Cells[colIndex].RowIndex + 1);
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Setup runs on Shown, after the form first appears, so the search panel and saved options
        /// are applied to a visible form.
        /// </summary>
        private void frmAccountsList_Shown(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>
        /// Stores a changed selection flag in column 21 unless a bulk check loop is running.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The flag and ID are read from CurrentRow, not from e.RowIndex.
            if (e.RowIndex != -1 && e.ColumnIndex == 21 && !localsel)
            {
                acc2.Update_Acc_tree_selected(Convert.ToBoolean(dataGridView1.CurrentRow.Cells[21].Value.ToString()), dataGridView1.CurrentRow.Cells[0].Value.ToString(), "AccTable");

            }
        }

        /// <summary>
        /// Fills the second remarks filter from frmRemarks2, the same way btnSearch2_Click does.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            frmRemarks2 f = new frmRemarks2();
            f.ShowDialog();
            if (f.select == 1)
                txtRemarks2.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Lets the user pick the Access report for matching letters. The name is stored as the
        /// button's text, saved by set_options as field 29 and read by printMotabka.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog PrintDialog = new frmPrintDialog();
            PrintDialog.ShowDialog();
            try
            {
                if (PrintDialog.select == 1)
                {
                    // A confirmed dialog with no selected item throws; the catch leaves the
                    // previous name in place.
                    btnSelectReport.Text = PrintDialog.lstARReports.SelectedItem.ToString();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Opens the Excel import for the editable columns that are currently visible. Targets are
        /// listed as "index-header", and 17 and 18 are placed in num. After a confirmed import the
        /// grid layout is reset with resize_dgv.
        /// </summary>
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {

            frmImportSpecColExcel frmImportSpecColExcel = new frmImportSpecColExcel();
            // Columns 17 and 18 go into num[0] and num[1], the two limit columns that chk_numiric
            // also checks.
            frmImportSpecColExcel.num[0] = 17;
            frmImportSpecColExcel.num[1] = 18;

            for (int c = 0; c < dataGridView1.Columns.Count; c++)
            {
                if (dataGridView1.Columns[c].Visible)
                {
                    // Only columns 1, 2, 8, 9, 10, 11, 17, 18 and 20 can be import targets; any
                    // other column is skipped.
                    if (!(c == 1 || c == 2 || c == 8 || c == 9 || c == 10 || c == 11 || c == 20 || c == 17 || c == 18))
                        continue;
                    frmImportSpecColExcel.ListColTrg.Items.Add(dataGridView1.Columns[c].Index.ToString() + "-" + dataGridView1.Columns[c].HeaderText);
                }
            }
            frmImportSpecColExcel.ListColTrg.SelectedIndex = 0;
            frmImportSpecColExcel.dgv = dataGridView1;
            frmImportSpecColExcel.isFromVocher = false;
            frmImportSpecColExcel.ShowDialog();
            // select true means the import was confirmed; the grid already holds the imported
            // values.
            if (frmImportSpecColExcel.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                resize_dgv(dataGridView1);
            }
        }

        /// <summary>
        /// Opens the FastReport template screen for the matching book. The keys "MatchingBook" and
        /// "1" are the same ones PrintFastReport uses to find the template file.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher f = new frmFastReportVoucher();
            f.voucher = "MatchingBook";
            f.book = "1";
            f.RptNum1 = true;
            f.lblRbtTitle1.Text = "كتاب مطابقة";
            f.ShowDialog();
        }




        /// <summary>
        /// Prints one FastReport letter per checked row. It writes the company logo to logo.png,
        /// fills a one-row table with company fields, account data, the balance sentence and the
        /// amount in words, and loads the template named by getFastReportVoucher. The table is
        /// registered as "ALTENIX" and printed without a dialog for the requested copies.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable Owner_table = new DataTable();
            Owner_table = gen.get_owner();

            FastReport.Report report1 = new FastReport.Report();
            DataTable Table = new DataTable();
            DataTable LogoTable = new DataTable();
            LogoTable = gen.get_logo();
            string newPath = "";
            try
            {
                // The old logo file is deleted first, so a database without a logo does not leave
                // an earlier image in use.
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch { }
            try { 
            // The logo is written only when row 0 holds image bytes, not DBNull.
            if (LogoTable.Rows[0][0] != System.DBNull.Value)
            {
                byte[] img = (byte[])LogoTable.Rows[0][0];
                MemoryStream ms = new MemoryStream(img);
                FileStream fogo = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                ms.WriteTo(fogo);
                fogo.Close();
                ms.Close();
            }
            }
            catch { }
            // The template receives the logo as a file path under the application's base
            // directory.
            try { newPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }


            decimal bal = 0;
            string Words = "";
            string txt1 = "";

            // The column names below must match the template's field names exactly.
            Table.Rows.Clear();
            Table.Columns.Clear();

            // These column names are the field names the FastReport template binds to under the
            // "ALTENIX" data source. Renaming one breaks the template.
            Table.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            Table.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            Table.Columns.Add("التلفون Tel", typeof(string));
            Table.Columns.Add("الفاكس Fax", typeof(string));
            Table.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            Table.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            Table.Columns.Add("صندوق البريد PoBox", typeof(string));
            Table.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            Table.Columns.Add("شعار المنشأة Logo", typeof(string));
            Table.Columns.Add("المستخدم الحالي Current user", typeof(string));
            Table.Columns.Add("تاريخ المطابقة Matching date", typeof(string));
            Table.Columns.Add("رمز الحساب AccID", typeof(string));
            Table.Columns.Add("اسم الحساب AccName", typeof(string));
            Table.Columns.Add("الرصيد Balance", typeof(string));
            Table.Columns.Add("التفقيط Spotting", typeof(string));

            // Checked rows are those whose column 21 text converts to true; each prints on its
            // own.
            for (int c = 0; c < dataGridView1.Rows.Count; c++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[c].Cells[21].FormattedValue.ToString()))
                {
                    bal = 0;
                    if (dataGridView1.Rows[c].Cells[12].FormattedValue.ToString() != string.Empty)
                    {
                        bal = Convert.ToDecimal(dataGridView1.Rows[c].Cells[12].FormattedValue.ToString());
                    }

                    // Same sentence and number format as printMotabka. Owner field 18 supplies the
                    // decimal pattern, and a negative balance is turned positive for the words.
                    if (bal > 0) txt1 = "طبقاً لقيودنا تبين لدينا ان رصيدكم مدين بمبلغ " + Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(bal)));

                    if (bal < 0)
                    {
                        txt1 = "طبقاً لقيودنا تبين لدينا ان رصيدكم دائن بمبلغ " + Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(bal * -1)));
                        bal = bal * -1;
                    }

                    if (bal == 0) txt1 = "طبقاً لقيودنا تبين لدينا ان رصيدكم مغلق ";

                    DAL.DataAccessLayer1 dbase = new DAL.DataAccessLayer1();

                    List<BL.CurrencyInfo> currencies = new List<BL.CurrencyInfo>();
                    currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
                    try
                    {
                        BL.ToWord toWord;
                        toWord = new BL.ToWord(Convert.ToDecimal(bal), currencies[0]);
                        // The words are Arabic when the language setting is "ar" and English
                        // otherwise.
                        if (Properties.Settings.Default.language == "ar")
                            Words = toWord.ConvertToArabic();
                        else
                            Words = toWord.ConvertToEnglish();
                    }
                    catch { }

                    // The table is cleared and refilled with one row for each account, so every
                    // print job carries only the current account.
                    Table.Rows.Clear();
                    Table.Rows.Add();
                    Table.Rows[0]["اسم المنشأة عربي Company Name Arabic"] = Owner_table.Rows[0][0].ToString();
                    Table.Rows[0]["اسم المنشأة انجليزي Company Name English"] = Owner_table.Rows[0][1].ToString();
                    Table.Rows[0]["التلفون Tel"] = Owner_table.Rows[0][2].ToString();
                    Table.Rows[0]["الفاكس Fax"] = Owner_table.Rows[0][3].ToString();
                    Table.Rows[0]["العنوان عربي Adress Arabic"] = Owner_table.Rows[0][4].ToString();
                    Table.Rows[0]["العنوان انجليزي Adress Engilish"] = Owner_table.Rows[0][5].ToString();
                    Table.Rows[0]["صندوق البريد PoBox"] = Owner_table.Rows[0][6].ToString();
                    Table.Rows[0]["الرقم الضريبي Tax No"] = Owner_table.Rows[0][15].ToString();
                    Table.Rows[0]["شعار المنشأة Logo"] = newPath;
                    Table.Rows[0]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                    Table.Rows[0]["تاريخ المطابقة Matching date"] =dataGridView1.Rows[c].Cells[22].FormattedValue.ToString();
                    Table.Rows[0]["رمز الحساب AccID"] = dataGridView1.Rows[c].Cells[0].FormattedValue.ToString();
                    Table.Rows[0]["اسم الحساب AccName"] = dataGridView1.Rows[c].Cells[1].FormattedValue.ToString();
                    Table.Rows[0]["الرصيد Balance"] = txt1;
                    Table.Rows[0]["التفقيط Spotting"] = Words;

                    // The template file is reloaded for every row, from the FastReport folder
                    // under the base directory.
                    report1.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("MatchingBook", "1").Rows[0][0].ToString());

                    // "ALTENIX" is the data source name the template binds to.
                    report1.RegisterData(Table, "ALTENIX");
                    // The print dialog is suppressed; the printer and copies come from
                    // frmSelectPrenter.
                    report1.PrintSettings.ShowDialog = false;
                    // A copies text that is not a number throws here; callPrint catches it and
                    // shows the report-file error.
                    report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                    report1.Print();
                }
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
          
        }

        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid does not allow users to add or delete rows, so every Rows loop
        /// in this class meets only bound data rows and never a blank new-row placeholder. All grid
        /// events and the form's FormClosing, Shown and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountsList));
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblTitle = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button8 = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEdit1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnShowAttach = new System.Windows.Forms.Button();
            this.btnToggelCheck = new System.Windows.Forms.Button();
            this.btnUnChekedAll = new System.Windows.Forms.Button();
            this.btnChekAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrinChk = new System.Windows.Forms.Button();
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.chkonlyCredit = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSelectReport = new System.Windows.Forms.Button();
            this.chkonlyDebit = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkShekaya = new System.Windows.Forms.CheckBox();
            this.chkDaman = new System.Windows.Forms.CheckBox();
            this.chkReturn = new System.Windows.Forms.CheckBox();
            this.chkReject = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbAccClosing = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkTaxNo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkReamrks2 = new System.Windows.Forms.CheckBox();
            this.chkDue = new System.Windows.Forms.CheckBox();
            this.chkEnName = new System.Windows.Forms.CheckBox();
            this.chkCreditLimt = new System.Windows.Forms.CheckBox();
            this.chkFinal = new System.Windows.Forms.CheckBox();
            this.chkReamrks = new System.Windows.Forms.CheckBox();
            this.chkDebitLimt = new System.Windows.Forms.CheckBox();
            this.chkName = new System.Windows.Forms.CheckBox();
            this.chkCat = new System.Windows.Forms.CheckBox();
            this.chkType = new System.Windows.Forms.CheckBox();
            this.chkSel = new System.Windows.Forms.CheckBox();
            this.chkNat = new System.Windows.Forms.CheckBox();
            this.chkRoot = new System.Windows.Forms.CheckBox();
            this.chkAftrechqBalance = new System.Windows.Forms.CheckBox();
            this.chkTel = new System.Windows.Forms.CheckBox();
            this.chkAddress = new System.Windows.Forms.CheckBox();
            this.chkchqBalance = new System.Windows.Forms.CheckBox();
            this.chkTax = new System.Windows.Forms.CheckBox();
            this.chkBalance = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.UnchkRows = new System.Windows.Forms.CheckBox();
            this.chkRows = new System.Windows.Forms.CheckBox();
            this.chkNonRoutToFinal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnFalg = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnFastReprt = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1, 0);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 63;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            defaultStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = defaultStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(1, 3);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(823, 354);
            this.dataGridView1.TabIndex = 60;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.lblTitle.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(1, 39);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(829, 19);
            this.lblTitle.TabIndex = 59;
            this.lblTitle.Text = "جدول الحسابـــــــات";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(457, 1);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 35);
            this.button1.TabIndex = 56;
            this.button1.TabStop = false;
            this.button1.Tag = "";
            this.toolTip1.SetToolTip(this.button1, "اغلاق");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // button8
            // 
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
            this.button8.Location = new System.Drawing.Point(77, 0);
            this.button8.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(39, 35);
            this.button8.TabIndex = 64;
            this.button8.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.button8, "كشف حساب");
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(115, 0);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 65;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "مطالعة بطاقة الحساب المشار اليها");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(191, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 67;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEdit1
            // 
            this.btnEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit1.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit1.Image")));
            this.btnEdit1.Location = new System.Drawing.Point(229, 0);
            this.btnEdit1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(39, 35);
            this.btnEdit1.TabIndex = 69;
            this.btnEdit1.TabStop = false;
            this.btnEdit1.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit1, "تعديل");
            this.btnEdit1.UseVisualStyleBackColor = true;
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(267, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 68;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.BackgroundImage")));
            this.btnDuplicate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicate.Location = new System.Drawing.Point(342, 0);
            this.btnDuplicate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(39, 35);
            this.btnDuplicate.TabIndex = 70;
            this.btnDuplicate.TabStop = false;
            this.btnDuplicate.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicate, "تكرار الحقل السابق");
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Visible = false;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnDuplicateAll
            // 
            this.btnDuplicateAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAll.BackgroundImage")));
            this.btnDuplicateAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAll.Location = new System.Drawing.Point(380, 1);
            this.btnDuplicateAll.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicateAll.Name = "btnDuplicateAll";
            this.btnDuplicateAll.Size = new System.Drawing.Size(39, 35);
            this.btnDuplicateAll.TabIndex = 71;
            this.btnDuplicateAll.TabStop = false;
            this.btnDuplicateAll.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll, "تكرار الحقل المشار اليه الى اخر الجدول");
            this.btnDuplicateAll.UseVisualStyleBackColor = true;
            this.btnDuplicateAll.Visible = false;
            this.btnDuplicateAll.Click += new System.EventHandler(this.btnDuplicateAll_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(153, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 76;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnShowAttach
            // 
            this.btnShowAttach.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowAttach.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowAttach.BackgroundImage")));
            this.btnShowAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowAttach.Location = new System.Drawing.Point(39, 0);
            this.btnShowAttach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnShowAttach.Name = "btnShowAttach";
            this.btnShowAttach.Size = new System.Drawing.Size(39, 35);
            this.btnShowAttach.TabIndex = 109;
            this.toolTip1.SetToolTip(this.btnShowAttach, "عرض المرفق");
            this.btnShowAttach.UseVisualStyleBackColor = false;
            this.btnShowAttach.Click += new System.EventHandler(this.btnShowAttach_Click);
            // 
            // btnToggelCheck
            // 
            this.btnToggelCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToggelCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnToggelCheck.Image")));
            this.btnToggelCheck.Location = new System.Drawing.Point(79, 62);
            this.btnToggelCheck.Name = "btnToggelCheck";
            this.btnToggelCheck.Size = new System.Drawing.Size(39, 35);
            this.btnToggelCheck.TabIndex = 112;
            this.toolTip1.SetToolTip(this.btnToggelCheck, "عكس التحديد");
            this.btnToggelCheck.UseVisualStyleBackColor = true;
            this.btnToggelCheck.Click += new System.EventHandler(this.btnToggelCheck_Click);
            // 
            // btnUnChekedAll
            // 
            this.btnUnChekedAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnChekedAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnChekedAll.Image")));
            this.btnUnChekedAll.Location = new System.Drawing.Point(41, 62);
            this.btnUnChekedAll.Name = "btnUnChekedAll";
            this.btnUnChekedAll.Size = new System.Drawing.Size(39, 35);
            this.btnUnChekedAll.TabIndex = 111;
            this.toolTip1.SetToolTip(this.btnUnChekedAll, "الغاء تحديد الكل");
            this.btnUnChekedAll.UseVisualStyleBackColor = true;
            this.btnUnChekedAll.Click += new System.EventHandler(this.btnUnChekedAll_Click);
            // 
            // btnChekAll
            // 
            this.btnChekAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChekAll.Image = ((System.Drawing.Image)(resources.GetObject("btnChekAll.Image")));
            this.btnChekAll.Location = new System.Drawing.Point(3, 62);
            this.btnChekAll.Name = "btnChekAll";
            this.btnChekAll.Size = new System.Drawing.Size(39, 35);
            this.btnChekAll.TabIndex = 110;
            this.toolTip1.SetToolTip(this.btnChekAll, "تحديد الكل");
            this.btnChekAll.UseVisualStyleBackColor = true;
            this.btnChekAll.Click += new System.EventHandler(this.btnChekAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDelete.Location = new System.Drawing.Point(117, 62);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 113;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف البطاقات المحددة");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrinChk
            // 
            this.btnPrinChk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrinChk.Image = ((System.Drawing.Image)(resources.GetObject("btnPrinChk.Image")));
            this.btnPrinChk.Location = new System.Drawing.Point(419, 1);
            this.btnPrinChk.Name = "btnPrinChk";
            this.btnPrinChk.Size = new System.Drawing.Size(39, 35);
            this.btnPrinChk.TabIndex = 193;
            this.btnPrinChk.TabStop = false;
            this.btnPrinChk.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrinChk, "طباعة كتاب تأييد مطابقة");
            this.btnPrinChk.UseVisualStyleBackColor = true;
            this.btnPrinChk.Click += new System.EventHandler(this.btnPrinChk_Click);
            // 
            // btnEmportFromExel
            // 
            this.btnEmportFromExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmportFromExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmportFromExel.Image = ((System.Drawing.Image)(resources.GetObject("btnEmportFromExel.Image")));
            this.btnEmportFromExel.Location = new System.Drawing.Point(304, 0);
            this.btnEmportFromExel.Name = "btnEmportFromExel";
            this.btnEmportFromExel.Size = new System.Drawing.Size(39, 35);
            this.btnEmportFromExel.TabIndex = 194;
            this.btnEmportFromExel.TabStop = false;
            this.btnEmportFromExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnEmportFromExel, "استيراد من ملف اكسل");
            this.btnEmportFromExel.UseVisualStyleBackColor = true;
            this.btnEmportFromExel.Visible = false;
            this.btnEmportFromExel.Click += new System.EventHandler(this.btnEmportFromExel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 100);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 390);
            this.tabControl1.TabIndex = 77;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Size = new System.Drawing.Size(825, 360);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الجدول";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.btnFastReprt);
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.chkonlyCredit);
            this.tabPage6.Controls.Add(this.panel6);
            this.tabPage6.Controls.Add(this.chkonlyDebit);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.panel5);
            this.tabPage6.Controls.Add(this.label3);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.cmbAccClosing);
            this.tabPage6.Controls.Add(this.label1);
            this.tabPage6.Controls.Add(this.label27);
            this.tabPage6.Controls.Add(this.chkTaxNo);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.panel2);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.panel3);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Size = new System.Drawing.Size(825, 360);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "خيارات";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(7, 263);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(217, 20);
            this.label8.TabIndex = 212;
            this.label8.Text = "تقرير طباعة كتاب التأييد";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkonlyCredit
            // 
            this.chkonlyCredit.AutoSize = true;
            this.chkonlyCredit.Location = new System.Drawing.Point(96, 146);
            this.chkonlyCredit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkonlyCredit.Name = "chkonlyCredit";
            this.chkonlyCredit.Size = new System.Drawing.Size(123, 21);
            this.chkonlyCredit.TabIndex = 143;
            this.chkonlyCredit.Text = "فقط الأرصدة الدائنة";
            this.chkonlyCredit.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.btnSelectReport);
            this.panel6.Location = new System.Drawing.Point(7, 283);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(216, 36);
            this.panel6.TabIndex = 213;
            // 
            // btnSelectReport
            // 
            this.btnSelectReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectReport.Location = new System.Drawing.Point(20, 3);
            this.btnSelectReport.Name = "btnSelectReport";
            this.btnSelectReport.Size = new System.Drawing.Size(166, 27);
            this.btnSelectReport.TabIndex = 214;
            this.btnSelectReport.UseVisualStyleBackColor = true;
            this.btnSelectReport.Click += new System.EventHandler(this.btnSelectReport_Click);
            // 
            // chkonlyDebit
            // 
            this.chkonlyDebit.AutoSize = true;
            this.chkonlyDebit.Location = new System.Drawing.Point(94, 122);
            this.chkonlyDebit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkonlyDebit.Name = "chkonlyDebit";
            this.chkonlyDebit.Size = new System.Drawing.Size(125, 21);
            this.chkonlyDebit.TabIndex = 142;
            this.chkonlyDebit.Text = "فقط الأرصدة المدينة";
            this.chkonlyDebit.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(232, 7);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(191, 23);
            this.label4.TabIndex = 140;
            this.label4.Text = "خيارات الشيكات";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.chkShekaya);
            this.panel5.Controls.Add(this.chkDaman);
            this.panel5.Controls.Add(this.chkReturn);
            this.panel5.Controls.Add(this.chkReject);
            this.panel5.Location = new System.Drawing.Point(232, 30);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(190, 139);
            this.panel5.TabIndex = 141;
            // 
            // chkShekaya
            // 
            this.chkShekaya.AutoSize = true;
            this.chkShekaya.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkShekaya.Location = new System.Drawing.Point(16, 92);
            this.chkShekaya.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkShekaya.Name = "chkShekaya";
            this.chkShekaya.Size = new System.Drawing.Size(158, 21);
            this.chkShekaya.TabIndex = 137;
            this.chkShekaya.Text = "اظهار الشيكات المشكو بها";
            this.chkShekaya.UseVisualStyleBackColor = true;
            // 
            // chkDaman
            // 
            this.chkDaman.AutoSize = true;
            this.chkDaman.Location = new System.Drawing.Point(34, 13);
            this.chkDaman.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkDaman.Name = "chkDaman";
            this.chkDaman.Size = new System.Drawing.Size(140, 21);
            this.chkDaman.TabIndex = 41;
            this.chkDaman.Text = "استبعاد شيكات الضمان";
            this.chkDaman.UseVisualStyleBackColor = true;
            // 
            // chkReturn
            // 
            this.chkReturn.AutoSize = true;
            this.chkReturn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkReturn.Location = new System.Drawing.Point(27, 66);
            this.chkReturn.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkReturn.Name = "chkReturn";
            this.chkReturn.Size = new System.Drawing.Size(147, 21);
            this.chkReturn.TabIndex = 136;
            this.chkReturn.Text = "اظهار الشيكات المرتجعة";
            this.chkReturn.UseVisualStyleBackColor = true;
            // 
            // chkReject
            // 
            this.chkReject.AutoSize = true;
            this.chkReject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkReject.Location = new System.Drawing.Point(20, 40);
            this.chkReject.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkReject.Name = "chkReject";
            this.chkReject.Size = new System.Drawing.Size(154, 21);
            this.chkReject.TabIndex = 135;
            this.chkReject.Text = "اظهار الشيكات المرفوضة";
            this.chkReject.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(229, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(219, 21);
            this.label3.TabIndex = 131;
            this.label3.Text = "ملاحظات محددة";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.txtRemarks2);
            this.panel4.Controls.Add(this.btnSearch3);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtRemarks);
            this.panel4.Controls.Add(this.btnSearch2);
            this.panel4.Location = new System.Drawing.Point(230, 200);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(217, 110);
            this.panel4.TabIndex = 132;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(148, 54);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 17);
            this.label6.TabIndex = 134;
            this.label6.Text = "ملاحظات2";
            // 
            // txtRemarks2
            // 
            this.txtRemarks2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks2.Location = new System.Drawing.Point(30, 72);
            this.txtRemarks2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(180, 25);
            this.txtRemarks2.TabIndex = 132;
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch3.Location = new System.Drawing.Point(1, 72);
            this.btnSearch3.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(27, 23);
            this.btnSearch3.TabIndex = 133;
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = false;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(157, 2);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 17);
            this.label5.TabIndex = 131;
            this.label5.Text = "ملاحظات";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.Location = new System.Drawing.Point(30, 20);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(180, 25);
            this.txtRemarks.TabIndex = 129;
            // 
            // btnSearch2
            // 
            this.btnSearch2.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch2.BackgroundImage")));
            this.btnSearch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch2.Location = new System.Drawing.Point(1, 20);
            this.btnSearch2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(27, 23);
            this.btnSearch2.TabIndex = 130;
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = false;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(93, 205);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 17);
            this.label7.TabIndex = 125;
            this.label7.Text = "الحساب الختامي";
            // 
            // cmbAccClosing
            // 
            this.cmbAccClosing.BackColor = System.Drawing.Color.White;
            this.cmbAccClosing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccClosing.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbAccClosing.FormattingEnabled = true;
            this.cmbAccClosing.Location = new System.Drawing.Point(28, 227);
            this.cmbAccClosing.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cmbAccClosing.Name = "cmbAccClosing";
            this.cmbAccClosing.Size = new System.Drawing.Size(159, 25);
            this.cmbAccClosing.TabIndex = 126;
            this.cmbAccClosing.Enter += new System.EventHandler(this.cmbAccClosing_Enter);
            this.cmbAccClosing.Leave += new System.EventHandler(this.cmbAccClosing_Leave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(451, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 21);
            this.label1.TabIndex = 46;
            this.label1.Text = "خيارات الاظهار";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(3, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(219, 21);
            this.label27.TabIndex = 44;
            this.label27.Text = "خيارات";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkTaxNo
            // 
            this.chkTaxNo.AutoSize = true;
            this.chkTaxNo.Location = new System.Drawing.Point(5, 30);
            this.chkTaxNo.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkTaxNo.Name = "chkTaxNo";
            this.chkTaxNo.Size = new System.Drawing.Size(213, 21);
            this.chkTaxNo.TabIndex = 43;
            this.chkTaxNo.Text = "البطاقات لا تحوي على الرقم الضريبي";
            this.chkTaxNo.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkReamrks2);
            this.panel1.Controls.Add(this.chkDue);
            this.panel1.Controls.Add(this.chkEnName);
            this.panel1.Controls.Add(this.chkCreditLimt);
            this.panel1.Controls.Add(this.chkFinal);
            this.panel1.Controls.Add(this.chkReamrks);
            this.panel1.Controls.Add(this.chkDebitLimt);
            this.panel1.Controls.Add(this.chkName);
            this.panel1.Controls.Add(this.chkCat);
            this.panel1.Controls.Add(this.chkType);
            this.panel1.Controls.Add(this.chkSel);
            this.panel1.Controls.Add(this.chkNat);
            this.panel1.Controls.Add(this.chkRoot);
            this.panel1.Controls.Add(this.chkAftrechqBalance);
            this.panel1.Controls.Add(this.chkTel);
            this.panel1.Controls.Add(this.chkAddress);
            this.panel1.Controls.Add(this.chkchqBalance);
            this.panel1.Controls.Add(this.chkTax);
            this.panel1.Controls.Add(this.chkBalance);
            this.panel1.Location = new System.Drawing.Point(452, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 272);
            this.panel1.TabIndex = 123;
            // 
            // chkReamrks2
            // 
            this.chkReamrks2.AutoSize = true;
            this.chkReamrks2.Location = new System.Drawing.Point(231, 232);
            this.chkReamrks2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkReamrks2.Name = "chkReamrks2";
            this.chkReamrks2.Size = new System.Drawing.Size(79, 21);
            this.chkReamrks2.TabIndex = 146;
            this.chkReamrks2.Text = "ملاحظات2";
            this.chkReamrks2.UseVisualStyleBackColor = true;
            // 
            // chkDue
            // 
            this.chkDue.AutoSize = true;
            this.chkDue.Location = new System.Drawing.Point(213, 205);
            this.chkDue.Name = "chkDue";
            this.chkDue.Size = new System.Drawing.Size(98, 21);
            this.chkDue.TabIndex = 145;
            this.chkDue.Text = "ايام الاستحقاق";
            this.chkDue.UseVisualStyleBackColor = true;
            // 
            // chkEnName
            // 
            this.chkEnName.AutoSize = true;
            this.chkEnName.Location = new System.Drawing.Point(195, 179);
            this.chkEnName.Name = "chkEnName";
            this.chkEnName.Size = new System.Drawing.Size(117, 21);
            this.chkEnName.TabIndex = 144;
            this.chkEnName.Text = "اسم البطاقة اجنبي";
            this.chkEnName.UseVisualStyleBackColor = true;
            // 
            // chkCreditLimt
            // 
            this.chkCreditLimt.AutoSize = true;
            this.chkCreditLimt.Location = new System.Drawing.Point(44, 178);
            this.chkCreditLimt.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkCreditLimt.Name = "chkCreditLimt";
            this.chkCreditLimt.Size = new System.Drawing.Size(94, 21);
            this.chkCreditLimt.TabIndex = 124;
            this.chkCreditLimt.Text = "مخصص دائن";
            this.chkCreditLimt.UseVisualStyleBackColor = true;
            // 
            // chkFinal
            // 
            this.chkFinal.AutoSize = true;
            this.chkFinal.Location = new System.Drawing.Point(203, 80);
            this.chkFinal.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkFinal.Name = "chkFinal";
            this.chkFinal.Size = new System.Drawing.Size(109, 21);
            this.chkFinal.TabIndex = 122;
            this.chkFinal.Text = "الحساب الختامي";
            this.chkFinal.UseVisualStyleBackColor = true;
            // 
            // chkReamrks
            // 
            this.chkReamrks.AutoSize = true;
            this.chkReamrks.Location = new System.Drawing.Point(241, 155);
            this.chkReamrks.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkReamrks.Name = "chkReamrks";
            this.chkReamrks.Size = new System.Drawing.Size(71, 21);
            this.chkReamrks.TabIndex = 115;
            this.chkReamrks.Text = "ملاحظات";
            this.chkReamrks.UseVisualStyleBackColor = true;
            // 
            // chkDebitLimt
            // 
            this.chkDebitLimt.AutoSize = true;
            this.chkDebitLimt.Location = new System.Drawing.Point(42, 153);
            this.chkDebitLimt.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkDebitLimt.Name = "chkDebitLimt";
            this.chkDebitLimt.Size = new System.Drawing.Size(96, 21);
            this.chkDebitLimt.TabIndex = 123;
            this.chkDebitLimt.Text = "مخصص مدين";
            this.chkDebitLimt.UseVisualStyleBackColor = true;
            // 
            // chkName
            // 
            this.chkName.AutoSize = true;
            this.chkName.Location = new System.Drawing.Point(224, 5);
            this.chkName.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(88, 21);
            this.chkName.TabIndex = 110;
            this.chkName.Text = "اسم الحساب";
            this.chkName.UseVisualStyleBackColor = true;
            // 
            // chkCat
            // 
            this.chkCat.AutoSize = true;
            this.chkCat.Location = new System.Drawing.Point(227, 105);
            this.chkCat.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkCat.Name = "chkCat";
            this.chkCat.Size = new System.Drawing.Size(85, 21);
            this.chkCat.TabIndex = 113;
            this.chkCat.Text = "فئة الحساب";
            this.chkCat.UseVisualStyleBackColor = true;
            // 
            // chkType
            // 
            this.chkType.AutoSize = true;
            this.chkType.Location = new System.Drawing.Point(219, 30);
            this.chkType.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkType.Name = "chkType";
            this.chkType.Size = new System.Drawing.Size(93, 21);
            this.chkType.TabIndex = 111;
            this.chkType.Text = "نوع  الحساب";
            this.chkType.UseVisualStyleBackColor = true;
            // 
            // chkSel
            // 
            this.chkSel.AutoSize = true;
            this.chkSel.Location = new System.Drawing.Point(43, 203);
            this.chkSel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkSel.Name = "chkSel";
            this.chkSel.Size = new System.Drawing.Size(95, 21);
            this.chkSel.TabIndex = 122;
            this.chkSel.Text = "عامود التحديد";
            this.chkSel.UseVisualStyleBackColor = true;
            // 
            // chkNat
            // 
            this.chkNat.AutoSize = true;
            this.chkNat.Location = new System.Drawing.Point(215, 130);
            this.chkNat.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkNat.Name = "chkNat";
            this.chkNat.Size = new System.Drawing.Size(97, 21);
            this.chkNat.TabIndex = 114;
            this.chkNat.Text = "طبيعة الحساب";
            this.chkNat.UseVisualStyleBackColor = true;
            // 
            // chkRoot
            // 
            this.chkRoot.AutoSize = true;
            this.chkRoot.Location = new System.Drawing.Point(202, 55);
            this.chkRoot.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkRoot.Name = "chkRoot";
            this.chkRoot.Size = new System.Drawing.Size(110, 21);
            this.chkRoot.TabIndex = 112;
            this.chkRoot.Text = "الحساب الرئيسي";
            this.chkRoot.UseVisualStyleBackColor = true;
            // 
            // chkAftrechqBalance
            // 
            this.chkAftrechqBalance.AutoSize = true;
            this.chkAftrechqBalance.Location = new System.Drawing.Point(22, 128);
            this.chkAftrechqBalance.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkAftrechqBalance.Name = "chkAftrechqBalance";
            this.chkAftrechqBalance.Size = new System.Drawing.Size(116, 21);
            this.chkAftrechqBalance.TabIndex = 121;
            this.chkAftrechqBalance.Text = "رصيد بعد الشيكات";
            this.chkAftrechqBalance.UseVisualStyleBackColor = true;
            // 
            // chkTel
            // 
            this.chkTel.AutoSize = true;
            this.chkTel.Location = new System.Drawing.Point(57, 3);
            this.chkTel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkTel.Name = "chkTel";
            this.chkTel.Size = new System.Drawing.Size(81, 21);
            this.chkTel.TabIndex = 116;
            this.chkTel.Text = "رقم الهاتف";
            this.chkTel.UseVisualStyleBackColor = true;
            // 
            // chkAddress
            // 
            this.chkAddress.AutoSize = true;
            this.chkAddress.Location = new System.Drawing.Point(75, 28);
            this.chkAddress.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkAddress.Name = "chkAddress";
            this.chkAddress.Size = new System.Drawing.Size(63, 21);
            this.chkAddress.TabIndex = 117;
            this.chkAddress.Text = "العنوان";
            this.chkAddress.UseVisualStyleBackColor = true;
            // 
            // chkchqBalance
            // 
            this.chkchqBalance.AutoSize = true;
            this.chkchqBalance.Location = new System.Drawing.Point(40, 103);
            this.chkchqBalance.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkchqBalance.Name = "chkchqBalance";
            this.chkchqBalance.Size = new System.Drawing.Size(98, 21);
            this.chkchqBalance.TabIndex = 120;
            this.chkchqBalance.Text = "رصيد الشيكات";
            this.chkchqBalance.UseVisualStyleBackColor = true;
            // 
            // chkTax
            // 
            this.chkTax.AutoSize = true;
            this.chkTax.Location = new System.Drawing.Point(40, 53);
            this.chkTax.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkTax.Name = "chkTax";
            this.chkTax.Size = new System.Drawing.Size(98, 21);
            this.chkTax.TabIndex = 118;
            this.chkTax.Text = "الرقم الضريبي";
            this.chkTax.UseVisualStyleBackColor = true;
            // 
            // chkBalance
            // 
            this.chkBalance.AutoSize = true;
            this.chkBalance.Location = new System.Drawing.Point(76, 78);
            this.chkBalance.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkBalance.Name = "chkBalance";
            this.chkBalance.Size = new System.Drawing.Size(62, 21);
            this.chkBalance.TabIndex = 119;
            this.chkBalance.Text = "الرصيد";
            this.chkBalance.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.UnchkRows);
            this.panel2.Controls.Add(this.chkRows);
            this.panel2.Controls.Add(this.chkNonRoutToFinal);
            this.panel2.Location = new System.Drawing.Point(4, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(217, 143);
            this.panel2.TabIndex = 124;
            // 
            // UnchkRows
            // 
            this.UnchkRows.AutoSize = true;
            this.UnchkRows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UnchkRows.Location = new System.Drawing.Point(58, 73);
            this.UnchkRows.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.UnchkRows.Name = "UnchkRows";
            this.UnchkRows.Size = new System.Drawing.Size(155, 21);
            this.UnchkRows.TabIndex = 134;
            this.UnchkRows.Text = "فقط الأسطر الغير المؤشرة";
            this.UnchkRows.UseVisualStyleBackColor = true;
            // 
            // chkRows
            // 
            this.chkRows.AutoSize = true;
            this.chkRows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRows.Location = new System.Drawing.Point(85, 48);
            this.chkRows.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkRows.Name = "chkRows";
            this.chkRows.Size = new System.Drawing.Size(128, 21);
            this.chkRows.TabIndex = 133;
            this.chkRows.Text = "فقط الأسطر المؤشرة";
            this.chkRows.UseVisualStyleBackColor = true;
            // 
            // chkNonRoutToFinal
            // 
            this.chkNonRoutToFinal.AutoSize = true;
            this.chkNonRoutToFinal.Location = new System.Drawing.Point(2, 26);
            this.chkNonRoutToFinal.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkNonRoutToFinal.Name = "chkNonRoutToFinal";
            this.chkNonRoutToFinal.Size = new System.Drawing.Size(211, 21);
            this.chkNonRoutToFinal.TabIndex = 129;
            this.chkNonRoutToFinal.Text = "البطاقات الغير موجهه الى ح الختامي";
            this.chkNonRoutToFinal.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(5, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 21);
            this.label2.TabIndex = 127;
            this.label2.Text = "حساب ختامي محدد";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(6, 199);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(217, 60);
            this.panel3.TabIndex = 128;
            // 
            // tabControl2
            // 
            this.tabControl2.AutoScroll = true;
            this.tabControl2.AutoSize = true;
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.tabControl2.Size = new System.Drawing.Size(280, 490);
            this.tabControl2.TabIndex = 107;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(177, 207, 245);
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnExpandAll,
            this.btnColleps});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 490);
            this.toolStrip2.TabIndex = 106;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwtch.Image = ((System.Drawing.Image)(resources.GetObject("btnSwtch.Image")));
            this.btnSwtch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSwtch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Size = new System.Drawing.Size(34, 36);
            this.btnSwtch.Text = "<<";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.ToolTipText = "اخفاء خبارات البحث";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandAll.Image")));
            this.btnExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(34, 36);
            this.btnExpandAll.Text = "toolStripButton1";
            this.btnExpandAll.ToolTipText = "توسيع كافة خيارات البحث";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnColleps
            // 
            this.btnColleps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColleps.Image = ((System.Drawing.Image)(resources.GetObject("btnColleps.Image")));
            this.btnColleps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColleps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColleps.Name = "btnColleps";
            this.btnColleps.Size = new System.Drawing.Size(34, 36);
            this.btnColleps.Text = "toolStripButton1";
            this.btnColleps.ToolTipText = "تجميع خيارات البحث";
            this.btnColleps.Click += new System.EventHandler(this.btnColleps_Click);
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(497, 1);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 108;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnExportToExel);
            this.panel7.Controls.Add(this.btnDelete);
            this.panel7.Controls.Add(this.btnEmportFromExel);
            this.panel7.Controls.Add(this.btnToggelCheck);
            this.panel7.Controls.Add(this.button1);
            this.panel7.Controls.Add(this.btnUnChekedAll);
            this.panel7.Controls.Add(this.btnPrinChk);
            this.panel7.Controls.Add(this.btnChekAll);
            this.panel7.Controls.Add(this.button8);
            this.panel7.Controls.Add(this.btnEdit);
            this.panel7.Controls.Add(this.btnPrint);
            this.panel7.Controls.Add(this.btnSave);
            this.panel7.Controls.Add(this.lblTitle);
            this.panel7.Controls.Add(this.btnEdit1);
            this.panel7.Controls.Add(this.btnShowAttach);
            this.panel7.Controls.Add(this.btnDuplicate);
            this.panel7.Controls.Add(this.btnFalg);
            this.panel7.Controls.Add(this.btnDuplicateAll);
            this.panel7.Controls.Add(this.button4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(833, 100);
            this.panel7.TabIndex = 195;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(37, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel7);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 196;
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFastReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFastReprt.Image = ((System.Drawing.Image)(resources.GetObject("btnFastReprt.Image")));
            this.btnFastReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastReprt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFastReprt.Location = new System.Drawing.Point(25, 319);
            this.btnFastReprt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Size = new System.Drawing.Size(169, 35);
            this.btnFastReprt.TabIndex = 214;
            this.btnFastReprt.TabStop = false;
            this.btnFastReprt.Text = "تقارير الفاست ريبورت";
            this.btnFastReprt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFastReprt, "تقارير الفاست ريبورت");
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // frmAccountsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmAccountsList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "جدول الحسابات ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountsList_FormClosing);
            this.Shown += new System.EventHandler(this.frmAccountsList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccountsList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
