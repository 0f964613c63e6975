/*
 * Runs the claims screen: a header record (claim number, dates, main account, remarks, special
 * number, document) over a grid of invoice lines, each with a coverage that is either a percentage
 * of the line amount or a fixed sum. load() picks a book, checks its password, fills dt with the
 * book's claims and shows the one at position: the header comes from dt and the grid is bound to
 * dt1; the navigation buttons only move position and repeat that fill. The edit field switches
 * between browsing and editing. btnNew or btnEdit set it to 1 and open the controls, and save(),
 * run through call_save, rewrites the header and lines, rebuilds the accounting entries and sets
 * it back to 0. The grid's last row is never a data line: loops stop before it, and the painting
 * handler draws the amount and coverage totals held in amt1 and amt2 into it. Options on the
 * second tab belong to the book; read_Option loads them and setOption writes them back on reload
 * and on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ALTENIX.PL.ClaimsFolder
{
    public partial class frmClaims : Form
    {
        /// <summary>
        /// Size and location of dataGridView1, saved by btnFullSecreen_Click before the grid is
        /// docked to fill the form and put back when full-screen mode is left.
        /// </summary>
        private int dgvW;
        private int dgvH;
        int dgvLocX;
        int dgvLocY;
        private ToolTip toolTip1;
        public Button btnBack;
        public Button btnNext;
        private Button btnEdit;
        private TabPage tabPage3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        public TextBox txtRemarks;
        private Button btnDelRow;
        private Button btnSave;
        private Button btnfirstest;
        /// <summary>
        /// Declared as a Button although named like a text box. Its Text shows the 1-based number
        /// of the displayed claim (position + 1), and the navigation, save and delete code read it
        /// back with Convert.ToInt32.
        /// </summary>
        public Button txtPosition;
        private Button btnDelete;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip1;
        private Button btnLastest;
        public Button btnReload;
        private Button btnAddInvGrp;
        private Label label14;
        private Label label7;
        private Button btnAddNewRow;
        private Button btnMoveDown;
        private DataGridView dataGridView1;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate1;
        private Label label1;
        private Button btnSearch;
        private TextBox txtAccName;
        private TextBox txtAccID;
        private Label label2;
        private Label label4;
        private Label label5;
        public TextBox txtClimID;
        private Label label3;
        private Button btnNew;
        private Button btnPrint;
        private Button btnExit;
        private Label label6;
        private Label label17;
        private Label label16;
        private Button btnMoveUp;
        private Label label9;
        private Label label8;
        public TextBox txtSno;
        public TextBox txtDoc;
        private RadioButton rdbPercent;
        private RadioButton rdbFixed;
        private Panel panel1;
        private TextBox txtValue;
        private Label label10;
        private Panel panel3;
        private TextBox txtDeteles;
        private Panel panel2;
        private Label label13;
        private Label label11;
        private TextBox txtDay;
        private Label label12;
        private Button btnSearch1;
        private TextBox txtBankName;
        private TextBox txtBankID;
        private Panel panel4;
        private CheckBox chkGenChk;
        private Label label15;
        public TextBox txtBook;
        /// <summary>
        /// Hidden. Holds the number of the selected book, which every claim query, option read and
        /// write, and password check is keyed on.
        /// </summary>
        public TextBox txtBookNo;
        public Button btnBook;

        /// <summary>
        /// Set by chk_table_duplicate and read straight after it by btnSave_Click to stop the save.
        /// </summary>
        private Boolean error = false;
        /// <summary>
        /// Three separate Gen instances are used: book for the book lookup, set1 for owner settings
        /// and operation numbers, and gen for everything else.
        /// </summary>
        ALTENIX.BL.Gen book = new ALTENIX.BL.Gen();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        /// <summary>
        /// Cycled by the double-click handler on column 4. Index 1 holds the same text rdbPercent
        /// writes and index 0 the text rdbFixed writes, and call_balance compares column 4 against
        /// these texts.
        /// </summary>
        String[] CavergeType = { "مبلغ ثابت", "نسبة مئوية" };
        /// <summary>
        /// Index into CavergeType shared by all rows, so a toggle continues from the last toggle
        /// made anywhere in the grid, not from the value already in the clicked row.
        /// </summary>
        int type = 0;
        /// <summary>
        /// Column set with Ctrl+S in the grid. 0 means no stop, so Enter walks across all columns;
        /// otherwise Enter wraps to the next row after this column.
        /// </summary>
        int stopCol = 0;
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        /// <summary>
        /// 0 while browsing and 1 while a claim is being added or edited. Most grid handlers, the
        /// arrow keys, the exit button and closing the form behave differently depending on it.
        /// </summary>
        public Int32 edit = 0;
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

        /// <summary>
        /// Header rows of every claim in the current book, reloaded from clm.get_last_Claim_no.
        /// position indexes it, and get_last_pruch_no reads columns 0 to 7 of the selected row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail lines of the displayed claim and the grid's DataSource. Rows are added to it
        /// rather than to the grid, and it always ends with one extra row that serves as the totals
        /// row.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// First row of gen.get_owner(). Columns 18 and 19 supply the text placed after the decimal
        /// point in the number format patterns, so it must be loaded (by load or reload) before
        /// call_balance or Decimal_Point run.
        /// </summary>
        DataTable Point_DT = new DataTable();

        /// <summary>
        /// 0-based index of the displayed claim in dt; txtPosition shows this value plus one.
        /// </summary>
        public Int32 position = 0;
        /// <summary>
        /// Public. When it is not 0, load() keeps txtBookNo and the position already set instead of
        /// taking the default book and jumping to the last claim.
        /// </summary>
        public Int32 mode = 0;
        /// <summary>
        /// Progress dialog shown modally by call_save and closed by save() when it ends.
        /// </summary>
        frmLoading1 loading = new frmLoading1();
        /// <summary>
        /// Formatted totals of the amount column (3) and the coverage column (7), computed by
        /// call_balance and painted into the totals row. btnSave_Click also parses amt2 to refuse a
        /// claim whose total is zero or negative.
        /// </summary>
        string amt1 = "";
        string amt2 = "";
        ALTENIX.BL.Claims clm = new ALTENIX.BL.Claims();
        /// <summary>
        /// True while btnFullSecreen_Click has the grid docked over the whole form.
        /// </summary>
        private bool IsFallScreen = false;

        /// <summary>
        /// Attached to every TextBox by the constructor. The focused box turns yellow, and
        /// txt_leave turns it white again on LostFocus.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Walks the control tree recursively. The descendants of each child come first, then the
        /// direct children, and only controls whose exact runtime type equals type are kept, so
        /// subclasses of that type are left out.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Reloads the grid with the lines of the claim whose number is in txtClimID. Rows and
        /// columns are cleared first because the grid generates its columns from each newly bound
        /// DataTable; the try swallows any error from clearing a grid that is still bound.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {
            }
            dt1 = clm.get_last_Claim_deteles(txtClimID.Text);

            // A claim with no lines still gets two blank rows to type into. The row_num call here
            // runs on the cleared grid, before dt1 is bound.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            // Always appended, so the last row is an empty row. CellPainting draws it as the
            // totals row, and the loops elsewhere skip it by stopping at Rows.Count - 1.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;

            // Totals must be recomputed after every rebind, because amt1 and amt2 are only read
            // when the totals row is painted.
            call_balance();
            auto_size_col(dataGridView1, 0);
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// Copies dt's row at position into the header controls column by column; an empty dt
        /// leaves them untouched. Afterwards, each date is set to now if its picker text is empty
        /// or all zeros.
        /// </summary>
        public void get_last_pruch_no()
        {
            if (dt.Rows.Count > 0)
            {
                txtClimID.Text = dt.Rows[position][0].ToString();//cod
                dtpDate.Text = dt.Rows[position][1].ToString();//date
                dtpDate1.Text = dt.Rows[position][2].ToString();//date1
                txtAccID.Text = dt.Rows[position][3].ToString();//billID
                txtAccName.Text = dt.Rows[position][4].ToString();//billName
                txtRemarks.Text = dt.Rows[position][5].ToString();//remarks
                txtSno.Text = dt.Rows[position][6].ToString();// الرقم الخاص
                txtDoc.Text = dt.Rows[position][7].ToString();//المستند
            }
            dateTextValidate(dtpDate);
            dateTextValidate(dtpDate1);
        }

        /// <summary>
        /// InitializeComponent must run first, because the tooltips, the autocomplete lists and the
        /// highlight handlers all work on controls it creates.
        /// </summary>
        public frmClaims()
        {
            InitializeComponent();
            //add ToolTripText
            ALTENIX.BL.ToolTripText tt = new ALTENIX.BL.ToolTripText();
            tt.frm = this;
            tt.tip = toolTip1;
            tt.Apply_toolTip();
            //initialize auto
            auto();
            // DoubleBuffered is protected on Control, so it is set through reflection. This
            // reduces flicker from the custom drawing in CellPainting.
            typeof(Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance).
            SetValue(dataGridView1, true, null);
            // GetAll matches on the exact type, so only plain TextBox controls on every tab and
            // panel get the yellow focus highlight.
            IEnumerable<Control> c = GetAll(this, typeof(TextBox));
            foreach (Control t in c)
            {
                if (t is TextBox)
                {
                    ((TextBox)t).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)t).Enter += new EventHandler(txt_enter);
                }
            }

        }

        /// <summary>
        /// Fills autocomplete lists from tables frmMain already holds. The remarks box suggests
        /// column 0 of Remarks, and the account box suggests column 1 of AccCard.
        /// </summary>
        private void auto()
        {
            ALTENIX.BL.records recauto = new ALTENIX.BL.records();
            DataTable dtbill = new DataTable();
            DataTable dts_cr = new DataTable();
            dtbill = frmMain.get_main.AccCard;
            dts_cr = frmMain.get_main.Remarks;


            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            AutoCompleteStringCollection ent = new AutoCompleteStringCollection();
            foreach (DataRow ARow in dts_cr.Rows)
            {
                ent.Add(ARow[0].ToString());
            }
            foreach (DataRow ARow in dtbill.Rows)
            {
                col.Add(ARow[1].ToString());
            }

            txtRemarks.AutoCompleteMode =
            AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource =
            AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = ent;

            txtAccID.AutoCompleteMode =
            AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource =
            AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = col;

        }

        /// <summary>
        /// Browse mode for the grid: whole rows are selected and every column is locked.
        /// </summary>
        private void read()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (Int32 i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }

        /// <summary>
        /// Edit mode for the grid. Only the two coverage value columns open for typing: 5 for a
        /// percentage and 6 for a fixed amount. Every other column stays read-only from read() and
        /// is changed by code. The indexed access requires the columns to exist already.
        /// </summary>
        private void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[6].ReadOnly = false;
        }

        /// <summary>
        /// Fits the columns to the grid width. Each column is measured once at DisplayedCells and
        /// then frozen at that width. The space left over after all visible columns and a possible
        /// vertical scrollbar is shared equally among the visible columns other than col, and col
        /// is left to auto-size. Example: in a 1000-pixel grid where the four other visible columns
        /// measure 600 together and col measures 40, with no scrollbar, 360 pixels remain, so each
        /// of the four grows by 90. If the columns already overflow, nothing is stretched.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // An unbound grid has no columns to size.
            if (dgv.ColumnCount == 0) return;
            int columncount = 0;
            int width = 0;
            int Totalwidth = 0;
            int vscrollWidth = 0;
            for (Int32 i = 0; i < dgv.Columns.Count; i++)
            {
                // Setting DisplayedCells makes the grid compute a width from the visible cells.
                // Reading that width, then setting None and assigning it back, keeps the width
                // fixed so later layout passes do not recompute it.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int a = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = a;
            }
            for (Int32 i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    Totalwidth += dgv.Columns[i].Width;
                    columncount++;
                }
            }
            // A scrollbar is expected only when the visible rows are taller than the grid; its
            // width is then taken out of the space to share.
            if (dgv.Height >= dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vscrollWidth = 0;
            }
            else
                vscrollWidth = SystemInformation.VerticalScrollBarWidth;

            width = dgv.Width - Totalwidth - dgv.Columns[col].Width - vscrollWidth;
            if (width < 0) return;
            for (Int32 i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer division drops the remainder, so up to columncount - 1 pixels stay
                    // unused. The new width also becomes the column's minimum.
                    dgv.Columns[i].Width += width / columncount;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Called after every rebind. Sorting is turned off because row order matters: rows are
        /// numbered, moved up and down, and the last row holds the totals. The grid also goes back
        /// to read-only browse mode here.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in this.dataGridView1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            dataGridView1.Columns[9].Visible = false;
            dataGridView1.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }

        /// <summary>
        /// Writes 1-based row numbers into column 0 of every row, the totals row included.
        /// CellPainting draws column 0 from these values, so this must run after rows are added,
        /// removed or moved.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Bulk-adds invoices chosen in FrmGetSalesInvClaims. The coverage type and value come from
        /// the options tab: with the percentage option the value goes into column 5, with the fixed
        /// option into column 6, and the other column is left empty.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            String rdbVal = "";
            String val = "";
            String Fval = "";

            if (rdbPercent.Checked)
            {
                rdbVal = "نسبة مئوية";
                val = txtValue.Text;
            }

            if (rdbFixed.Checked)
            {
                rdbVal = "مبلغ ثابت";
                Fval = txtValue.Text;
            }


            // Shown modally. select is 1 when the user confirmed a choice, and the chosen rows are
            // then in its dt1.
            FrmGetSalesInvClaims frm = new FrmGetSalesInvClaims();
            frm.ShowDialog();
            Int32 row2 = 0;
            if (frm.select == 1)
            {
                if (frm.dt1.Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    // Finds the first line with no invoice number in column 1, stopping before the
                    // totals row, so new invoices fill blank rows before the table grows.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                        {
                            row2 = i;
                            break;
                        }
                    }
                    // One row is added to dt1 for each picked invoice. However many blank rows
                    // exist, the filled rows therefore never reach the last row, which stays the
                    // totals row.
                    for (int i = 0; i < frm.dt1.Rows.Count; i++)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;

                        // Picker columns map to grid columns as 0→1, 1→2, 3→3, 2→8 and 4→9 (the
                        // hidden column). save() later writes columns 1 and 3 to 9 back.
                        dataGridView1.Rows[row2].Cells[1].Value = frm.dt1.Rows[i][0].ToString();//inv id
                        dataGridView1.Rows[row2].Cells[2].Value = frm.dt1.Rows[i][1].ToString();//Remark
                        dataGridView1.Rows[row2].Cells[3].Value = frm.dt1.Rows[i][3].ToString();//amt
                        dataGridView1.Rows[row2].Cells[8].Value = frm.dt1.Rows[i][2].ToString();//doc
                        dataGridView1.Rows[row2].Cells[9].Value = frm.dt1.Rows[i][4].ToString();//prdct id
                        dataGridView1.Rows[row2].Cells[4].Value = rdbVal;//rdbVale
                        dataGridView1.Rows[row2].Cells[5].Value = val;//%
                        dataGridView1.Rows[row2].Cells[6].Value = Fval;//f
                        row2++;
                    }
                    // Recomputes coverage for the new rows and the totals, refits the columns and
                    // renumbers the rows.
                    call_balance();
                    auto_size_col(dataGridView1, 0);
                    row_num(dataGridView1);
                    dataGridView1.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the shared account search dialog. A typed account number is first stored in the
        /// AccID setting; the chosen row's number and name are then copied back.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        /// <summary>
        /// load() switches KeyPreview on, so this handler sees keys before the focused control
        /// does. Enter resolves the account number and then moves to the next control; function
        /// keys trigger the matching toolbar buttons.
        /// </summary>
        private void frmClaims_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (txtAccID.Focused)
                    {
                        // An exact single match is taken directly, and the typed number is
                        // replaced by the stored one. Zero or several matches fall through to the
                        // search dialog, seeded with the typed text.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            
                            try
                            {
                                // Only an account whose column 2 holds the detail-account type
                                // text is accepted. Any other account is rejected with a message
                                // and both boxes are cleared. A lookup that throws, such as one
                                // returning no rows, also clears them.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text.ToString() + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Text = string.Empty;
                                    txtAccID.Text = string.Empty;
                                }
                                
                            }
                            catch
                            {
                                txtAccName.Text = string.Empty;
                                txtAccID.Text = string.Empty;
                            }


                        }
                        else
                        {
                            if (txtAccID.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Enter outside the grid acts like Tab. Inside the grid it is suppressed here, so
                // the grid's PreviewKeyDown logic decides where the cursor goes.
                if (e.KeyData == Keys.Return && !dataGridView1.Focused)
                {
                    Control nextControl = this.GetNextControl(this.ActiveControl, true);
                    if (nextControl != null)
                        nextControl.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && dataGridView1.Focused)
                    e.SuppressKeyPress = true;
            }
            //إضافة سطر جديد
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

            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // In edit mode the navigation buttons are disabled, so the arrow keys reach the
            // focused control normally. While browsing, the arrows are marked handled after
            // navigating, so they do not also move a caret or selection.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;
        }

        /// <summary>
        /// Recomputes column 7 for every line except the totals row, then the two totals. When
        /// column 3 holds a parsable amount, a percentage line gets column 5 / 100 × column 3, and
        /// a fixed line gets column 6 copied. Example: an amount of 2000 at 15 percent gives 300.
        /// </summary>
        void call_balance()
        {
            Double d;
            Double amt = 0;
            Double clmAmt = 0;
            for (int rols = 0; rols < dataGridView1.Rows.Count - 1; rols++)
            {
                if (Double.TryParse(dataGridView1.Rows[rols].Cells[3].FormattedValue.ToString(), out d))
                {
                    if (dataGridView1.Rows[rols].Cells[4].FormattedValue.ToString() == "نسبة مئوية" && dataGridView1.Rows[rols].Cells[5].FormattedValue.ToString() != string.Empty)
                    {
                        dataGridView1.Rows[rols].Cells[7].Value = ((Convert.ToDouble(dataGridView1.Rows[rols].Cells[5].FormattedValue.ToString())) / 100) * (Convert.ToDouble(dataGridView1.Rows[rols].Cells[3].FormattedValue.ToString()));
                    }
                    if (dataGridView1.Rows[rols].Cells[4].FormattedValue.ToString() == "مبلغ ثابت" && dataGridView1.Rows[rols].Cells[6].FormattedValue.ToString() != string.Empty)
                    {
                        dataGridView1.Rows[rols].Cells[7].Value = (dataGridView1.Rows[rols].Cells[6].FormattedValue.ToString());
                    }
                }

                // This runs even when column 3 is not a number, so clearing both value cells
                // always clears the coverage.
                if (dataGridView1.Rows[rols].Cells[5].FormattedValue.ToString() == string.Empty && dataGridView1.Rows[rols].Cells[6].FormattedValue.ToString() == string.Empty)
                    dataGridView1.Rows[rols].Cells[7].Value = "";

                // The pattern is "#,0." followed by the text in Point_DT column 18. If that cell
                // held 00, 1234.5 would show as 1,234.50. Point_DT must already be loaded, or
                // indexing row 0 throws.
                if (Double.TryParse(dataGridView1.Rows[rols].Cells[7].FormattedValue.ToString(), out d))
                    dataGridView1.Rows[rols].Cells[7].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(dataGridView1.Rows[rols].Cells[7].FormattedValue.ToString())));
            }
            try
            {
                // Only cells that parse as numbers are summed. The formatted results feed the
                // totals row drawn by CellPainting and the zero check in btnSave_Click. Any error
                // here leaves amt1 and amt2 at their previous values.
                for (int rols = 0; rols < dataGridView1.Rows.Count - 1; rols++)
                {
                    if (Double.TryParse(dataGridView1.Rows[rols].Cells[3].FormattedValue.ToString(), out d))
                        amt += Convert.ToDouble(dataGridView1.Rows[rols].Cells[3].FormattedValue.ToString());
                    if (Double.TryParse(dataGridView1.Rows[rols].Cells[7].FormattedValue.ToString(), out d))
                        clmAmt += Convert.ToDouble(dataGridView1.Rows[rols].Cells[7].FormattedValue.ToString());
                }
                amt1 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(amt)));
                amt2 = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(clmAmt)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the book's options into the options tab from the row returned for txtBookNo.
        /// Column 0 chooses percentage or fixed; the next columns give the value, the due days, the
        /// details text, the bank account number and name, and whether a due entry is generated.
        /// Any failure, such as no row for the book, leaves the controls as they were.
        /// </summary>
        private void read_Option()
        {
            try
            {
                if (Convert.ToBoolean(clm.GetClaimOption(txtBookNo.Text).Rows[0][0].ToString()))
                    rdbPercent.Checked = true;
                else rdbFixed.Checked = true;
                txtValue.Text = clm.GetClaimOption(txtBookNo.Text).Rows[0][1].ToString();
                txtDay.Text = clm.GetClaimOption(txtBookNo.Text).Rows[0][2].ToString();
                txtDeteles.Text = clm.GetClaimOption(txtBookNo.Text).Rows[0][3].ToString();
                txtBankID.Text = clm.GetClaimOption(txtBookNo.Text).Rows[0][4].ToString();
                txtBankName.Text = clm.GetClaimOption(txtBookNo.Text).Rows[0][5].ToString();
                chkGenChk.Checked = Convert.ToBoolean(clm.GetClaimOption(txtBookNo.Text).Rows[0][6].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepares the form for the current book and shows a claim. Point_DT is loaded first
        /// because every number format reads it.
        /// </summary>
        private void load()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Point_DT = gen.get_owner();

            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // The book picker is shown when the book lookup's column 1 is empty, or when owner
            // setting column 8 is True on a fresh open (mode 0) with no document loaded. Otherwise
            // the default book is used, and only its options are read.
            if (book.get_books("17").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
            {
                // get_ClaimsBook returns a shared instance whose select tells whether a row was
                // chosen. If reading the chosen row throws, the catch treats it as no book.
                frmClaimsBook frmClaims = frmClaimsBook.get_ClaimsBook;
                frmClaims.ShowDialog();
                if (frmClaims.select == 1)
                {
                    try
                    {
                        txtBook.Text = "دفتر :" + frmClaims.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBook.Text += " - " + frmClaims.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        txtBookNo.Text = frmClaims.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        btnNew.Enabled = true;
                        btnPrint.Enabled = true;
                        get_last_pruch_deteles();
                        resize_dgv(dataGridView1);
                        read_Option();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        return;
                    }
                }
                // Without a book, the form stays open with new, edit, delete and print disabled.
                if (frmClaims.select == 0)
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    return;
                }
            }
            else
            {
                if (mode == 0)
                {
                    txtBook.Text = "دفتر :" + book.get_books("17").Rows[0][0].ToString();
                    txtBook.Text += " - " + book.get_books("17").Rows[0][1].ToString();
                    txtBookNo.Text = book.get_books("17").Rows[0][0].ToString();
                }
                read_Option();
            }
            // If the book's password check fails, the form closes without loading any claim.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Calim"))
            {
                this.Close();
                return;
            }

            // In mode 0 the last claim is shown. position and txtPosition are kept in step, and
            // txtPosition is at least 1 even for an empty book.
            dt = clm.get_last_Claim_no(txtBookNo.Text);
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";

            // Next and Last are enabled when claims follow the shown one, Back and First when it
            // is not the first. All four start disabled, both in the designer and in
            // btnReload_Click.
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
            // An empty book stops here with the header and grid untouched.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                return;
            }

            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(dataGridView1);
        }

        /// <summary>
        /// Jumps to the first claim. With txtPosition at 1 and position + 2 at 2, the Next/Last
        /// test always holds, so both are enabled.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;//next
                    btnLastest.Enabled = true;//Last
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps back one claim and switches Back/First off on reaching position 0. Errors during
        /// the refresh are swallowed, leaving whatever was last shown.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position -= 1;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;//Next
                    btnLastest.Enabled = true;//Last
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false; 
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps forward one claim. txtPosition is advanced from its own text rather than
        /// recomputed from position, and Next/Last are switched off once position reaches the last
        /// row of dt.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position += 1;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;//Back
                    btnfirstest.Enabled = true;//First
                }
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;//Next
                    btnLastest.Enabled = false;//Last
                }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;//Next
                    btnLastest.Enabled = false;//Last
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the last row of dt, enabling Back/First when the book has more than one claim.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;//Back
                    btnfirstest.Enabled = true;//First
                }
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;//Next
                    btnLastest.Enabled = false;//Last
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;//Next
                    btnLastest.Enabled = false;//Last
                }
            }
            catch
            {
            }
        }

        // Additional Functions
        private void enable_btn()
        {
            // Switches the toolbar and header into edit mode. Inputs and row tools turn on; new,
            // edit, delete, print and all navigation turn off; and the white background marks
            // editing. The grid columns are opened separately by write().
            dtpDate.Enabled = true;
            dtpDate1.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            txtAccID.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnSearch.Enabled = true;
            txtSno.ReadOnly = false;
            btnDelete.Enabled = false;

            btnDelRow.Enabled = true;
            btnAddInvGrp.Enabled = true;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;

            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;

            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;

            dataGridView1.BackgroundColor = Color.White;
        }

        private void Disable_btn()
        {
            // Reverse of enable_btn, for browse mode. The navigation buttons are left to the
            // caller, which sets them from position and dt, and read() locks the grid separately.
            dtpDate.Enabled = false;
            dtpDate1.Enabled = false;
            btnSearch.Enabled = false;
            btnReload.Enabled = true;
            txtAccID.Enabled = false;
            txtRemarks.Enabled = false;
            btnAddInvGrp.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            txtSno.ReadOnly = true;
            btnDelRow.Enabled = false;

            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;

            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;



        }

        /// <summary>
        /// Opens the shown claim for editing after three checks. First, the command permission
        /// through gen.UserCmdMsg, which returns true to refuse. Second, column 4 of the user's
        /// record, which marks a read-only user. Third, whether the claim's cheque entry (the
        /// document number plus the cheque suffix) has column 2 set to the collected status.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("10", 3))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString())) // عرض بس
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (rec.getCheqToExcute(txtDoc.Text + "-شيك").Rows.Count > 0)
            {
                if (rec.getCheqToExcute(txtDoc.Text + "-شيك").Rows[0][2].ToString() == "حصّل")
                {
                    frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً" + "\n" + "Cheque Exeucted Currently";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            // A grid with no rows gets ten blank ones, so there is something to type into.
            if (dataGridView1.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
            }
            // dt is re-read before editing starts. The grid is reset and renumbered before write()
            // opens columns 5 and 6.
            dt = clm.get_last_Claim_no(txtBookNo.Text);
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            edit = 1;
            enable_btn();
            write();
        }

        /// <summary>
        /// Shared by Escape and the exit button. While editing, it only leaves edit mode after
        /// confirmation (select 1 means yes) and then recomputes the navigation buttons from
        /// txtPosition. While browsing, it closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = clm.get_last_Claim_no(txtBookNo.Text);
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;//Back
                        btnfirstest.Enabled = true;//First
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;//Next
                        btnLastest.Enabled = false;//Last
                    }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;//Next
                        btnLastest.Enabled = true;//Last
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    edit = 0;
                }
            }
            else
                this.Close();
        }

        /// <summary>
        /// Writes the options tab back to the current book, and is skipped when no book is chosen.
        /// Because it runs on reload and on every close, option changes persist without pressing
        /// save.
        /// </summary>
        private void setOption()
        {
            if (txtBookNo.Text != string.Empty)
                clm.UpdateClaimOption(rdbPercent.Checked, txtValue.Text, txtDay.Text, txtDeteles.Text, txtBankID.Text, chkGenChk.Checked, txtBookNo.Text);
        }

        /// <summary>
        /// Re-reads the owner settings, saves and re-reads the book options, and, when not editing,
        /// runs load() again, which re-enables only the navigation buttons that apply.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            setOption();
            read_Option();
            
            if (edit == 0)
                load();
            
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Refits the columns whenever the form is entered.
        /// </summary>
        private void frmClaims_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// setOption runs before the unsaved-changes question, so options are written even when the
        /// close is then cancelled. Answering no sets e.Cancel, and the form stays in edit mode.
        /// </summary>
        private void frmClaims_FormClosing(object sender, FormClosingEventArgs e)
        {
            setOption();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                    edit = 0;
                else e.Cancel = true;
            }
        }

        /// <summary>
        /// In edit mode, clicking the row-number column switches to whole-row selection so rows can
        /// be picked for deleting or moving. Clicking any other column returns to cell selection
        /// for typing. A null CurrentCell counts as column 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int currcell = 0;
            try
            {
                currcell = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            
            if (currcell == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Commits the edit, then blanks the given cell of the current row when its text does not
        /// parse as a decimal, so columns 5 and 6 never keep text that call_balance cannot use.
        /// </summary>
        void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            Decimal d;
            bool rez = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!rez)
                dataGridView1.CurrentRow.Cells[cell].Value = "";

        }

        /// <summary>
        /// Commits the edit, then reformats a parsable value with the pattern built from Point_DT
        /// column col, in the same way as call_balance.
        /// </summary>
        void Decimal_Point(int cell, int col)
        {
            dataGridView1.EndEdit();
            Decimal d;
            bool rez = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (rez)
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// When an edit ends, formats both value columns of the current row using Point_DT column
        /// 18.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        { //عند الانسحاب الخانة من الاظهار بشكل بالأرقام تنسيق
            if (edit == 1)
            {
                Decimal_Point(5, 18);
                Decimal_Point(6, 18);
            }
        }

        /// <summary>
        /// Highlights the entered cell and its header in edit mode, leaving column 0 (the row
        /// numbers) alone; CellLeave clears the highlight.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int a = dataGridView1.CurrentCell.ColumnIndex;
            if (a != 0 && edit == 1)
            {
                DataGridViewColumn c = this.dataGridView1.Columns[a];
                c.HeaderCell.Style.BackColor = Color.Orange;
                c.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }

        }

        /// <summary>
        /// Copies each cell's formatted value into its tooltip so clipped text can be read. A null
        /// value throws and is skipped.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on every cell change. It commits the edit, removes the highlight, and formats
        /// columns 5 and 6 with Point_DT column 19. It then clears every per-cell style so no stale
        /// highlight remains, blanks non-numeric values, and recomputes coverage and totals.
        /// Because it visits every cell, its cost grows with rows times columns.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            try
            {
                int a = dataGridView1.CurrentCell.ColumnIndex;
                int rowss = dataGridView1.CurrentCell.RowIndex;
                if (a != 0)
                {
                    DataGridViewColumn c = this.dataGridView1.Columns[a];
                    c.HeaderCell.Style.BackColor = System.Drawing.SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    c.HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                }
            }
            catch
            {
            }
            for (int r = 0; r < dataGridView1.RowCount; r++)
            {
                for (int c = 0; c < dataGridView1.ColumnCount; c++)
                {
                    if (dataGridView1.Rows[r].Cells[c].HasStyle)
                    {
                        dataGridView1.Rows[r].Cells[c].Style = null;

                    }
                }
            }
            chk_numiric(5);
            chk_numiric(6);
            call_balance();
        }

        /// <summary>
        /// The context menu (delete, move up, move down) opens only on a right-click in edit mode,
        /// on the row-number column, while whole-row selection is active.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int currcell = 0;
            try
            {
                currcell = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            if (e.Button == MouseButtons.Right && edit == 1 && currcell == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Draws three kinds of cells itself and leaves the rest to the grid. Column headers get a
        /// background image, in blue for the current column while editing. Column 0 of each row
        /// shows its row number. The whole last row is the totals row: amt1 under column 3, amt2
        /// under column 7 and a label under column 1. Any exception, such as a null CurrentCell or
        /// a null column 0 value, ends the handler, and the grid paints whatever was not yet marked
        /// handled.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush b1 = new SolidBrush(Color.Black);
                int currcell = dataGridView1.CurrentCell.ColumnIndex;
                // Instantiate a StringFormat object
                StringFormat stcenter = new StringFormat();
                stcenter.Alignment = StringAlignment.Center;

                int x, y, w, h;

                // Both switches give the same result for every border style, so x, y, w and h are
                // simply the cell bounds.
                switch (dataGridView1.RowHeadersBorderStyle)
                {
                    case DataGridViewHeaderBorderStyle.None:
                        x = e.CellBounds.X - 0; w = e.CellBounds.Width;
                        break;
                    default:
                        x = e.CellBounds.X; w = e.CellBounds.Width;
                        break;
                }
                switch (dataGridView1.ColumnHeadersBorderStyle)
                {
                    case DataGridViewHeaderBorderStyle.None:
                        y = e.CellBounds.Y - 0; h = e.CellBounds.Height;
                        break;
                    default:
                        y = e.CellBounds.Y; h = e.CellBounds.Height;
                        break;
                }

                // Text is drawn five pixels below the top of the cell, while the border rectangle
                // uses the unshifted bounds.
                RectangleF rec = new RectangleF(x, y + 5, w, h);
                Pen p = new Pen(dataGridView1.GridColor, 1);

                // The loops only look for the index that matches the cell being painted; an
                // e.RowIndex below 0 means a header cell.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font fc = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == currcell && edit == 1)
                            b1 = new SolidBrush(Color.Blue);
                        else
                            b1 = new SolidBrush(Color.Black);

                        if (i == currcell && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, fc, b1, rec, stcenter);
                        e.Graphics.DrawRectangle(p, x, y, w, h);

                        // Setting Handled stops the grid from painting over the custom drawing.
                        e.Handled = true;
                        b1.Dispose();
                    }
                }

                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font fc = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b3 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), fc, b3, e.CellBounds, stcenter);
                        e.Handled = true;
                        b3.Dispose();
                    }
                }

                // The totals row is checked last, so for its column 0 this drawing covers the row
                // number drawn just above.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font fc = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush b3 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 3)
                            e.Graphics.DrawString(amt1, fc, b3, rec, stcenter);
                        if (i == 7)
                            e.Graphics.DrawString(amt2, fc, b3, rec, stcenter);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", fc, b3, rec, stcenter);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        b3.Dispose();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens frmColumnsSearch for the double-clicked column and passes it the grid, the column
        /// and the current row. The search is numeric for the value columns 5 and 6, and
        /// enable_replace is set to 1 for read-only columns. Any open copy is closed first, and the
        /// new one is shown modeless with this form as owner.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int SelectedCol = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmColsSearch = new frmColumnsSearch();
                if (SelectedCol == 5 || SelectedCol == 6)
                    frmColsSearch.isNum = true;
                if (dataGridView1.Columns[SelectedCol].ReadOnly)
                    frmColsSearch.enable_replace = 1;
                frmColsSearch.lblColName.Text = dataGridView1.Columns[SelectedCol].Name;
                frmColsSearch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frmColsSearch.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frmColsSearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form openW;
                openW = Application.OpenForms["frmColumnsSearch"];
                if (openW != null) openW.Close();
                frmColsSearch.Show(this);
            }
        }

        /// <summary>
        /// The grid reuses its editing text box, so the handler is removed before being added again
        /// to avoid a double subscription. This lets the key logic below see keys typed inside a
        /// cell as well.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;

                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
        }

        /// <summary>
        /// Grid keyboard handling, active only in edit mode. F12 acts as a double-click (toggling
        /// the coverage type on column 4), and F4 deletes the selected rows. Ctrl+S marks the
        /// current column as the last one Enter should visit and shades every column after it
        /// orange.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return;
            Int32 row, row1, col;
            try
            {
                row = this.dataGridView1.CurrentCell.RowIndex;
                row1 = this.dataGridView1.CurrentCell.RowIndex;
                col = this.dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                row = 0;
                row1 = 0;
                col = 0;
            }
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(dataGridView1,
                    new DataGridViewCellEventArgs(
                        dataGridView1.CurrentCell.ColumnIndex,
                        dataGridView1.CurrentRow.Index));
            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.Enter)
                dataGridView1.EndEdit();
            // The catch resets stopCol if the shading fails; DataBindingComplete repeats the
            // shading after each rebind.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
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

            // Enter moves to the next visible column or, past the stop column, to column 1 of the
            // next row. Example: with stopCol 5, stpCol is 6, so Enter in column 5 wraps to column
            // 1 of the row below; with stopCol 0 it wraps only at the last column. This is not
            // applied on the totals row.
            if (e.KeyData == Keys.Enter && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int stpCol = 0;
                if (stopCol == 0)
                    stpCol = dataGridView1.ColumnCount;
                else
                    stpCol = stopCol + 1;

                int col2 = dataGridView1.CurrentCell.ColumnIndex;
                int row2 = dataGridView1.CurrentCell.RowIndex;
                int row3 = dataGridView1.CurrentCell.RowIndex;
                // Hidden columns after the current one are skipped before stepping one column on.
                if (col2 < stpCol - 1)
                {
                    for (int i = col2; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[col2 + 1].Visible)
                        {
                            col2++;
                        }
                    col2++;
                }
                else
                {
                    col2 = 1;
                    row2 += 1;
                }
                // Landing on the totals row adds a fresh row to dt1, so that row becomes a data
                // line and a new totals row follows it.
                if (row2 == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                // If the target cell cannot be made current, focus goes to column 1 of the row
                // after row2. A row is added first when the starting row was the last data line.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[col2, row2];
                }
                catch
                {
                    if (row3 == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, row2 + 1];
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// Double-clicking column 4 of a data line in edit mode switches its coverage type. The
        /// next entry of CavergeType is written, the value cell of the other type is cleared
        /// (column 6 for percentage, column 5 for fixed), and the totals are recomputed.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = dataGridView1.CurrentCell.RowIndex;

            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == 4 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
            {
                type++;
                if (type > 1) type = 0;
                dataGridView1.CurrentRow.Cells[4].Value = CavergeType[type].ToString();

                if (dataGridView1.CurrentRow.Cells[4].Value.ToString() == "نسبة مئوية")
                    dataGridView1.CurrentRow.Cells[6].Value = "";

                if (dataGridView1.CurrentRow.Cells[4].Value.ToString() == "مبلغ ثابت")
                    dataGridView1.CurrentRow.Cells[5].Value = "";

                call_balance();
            }
        }

        /// <summary>
        /// Runs after each rebind and reapplies the orange shading after stopCol; with stopCol 0
        /// nothing is reshaded.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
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

        /// <summary>
        /// Blocks deleting rows from the keyboard. Lines are removed only through btnDelRow_Click,
        /// which asks for confirmation and keeps the totals row.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Adds a line in edit mode. The new dt1 row becomes the totals row, so the former last
        /// row, now at Rows.Count - 2, is the free line and gets the cursor in column 1.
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
        /// Deletes the selected rows after confirmation, skipping the last row so the totals row
        /// always remains; a grid holding only that row is left alone. Row numbers are rewritten
        /// afterwards.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1)
                return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {
                return;
            }

            try
            {
                foreach (DataGridViewRow item in dataGridView1.SelectedRows)
                {
                    if (item.Index == dataGridView1.Rows.Count - 1)
                        continue;
                    dataGridView1.Rows.Remove(item);
                }
                row_num(dataGridView1);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Moving only happens in edit mode. row_num runs either way, and errors such as having no
        /// selected row are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the first selected row up by swapping every cell value with the row above, then
        /// moves the selection along so repeated clicks keep moving the same line. The first row
        /// stays put.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object oo = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = oo;
                }
                int x = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[x - 1].Selected = true;
            }
        }

        /// <summary>
        /// The same swap downwards. A row at Rows.Count - 2, the last data line, does not move,
        /// which keeps the totals row in place.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {

                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    object oo = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = oo;
                }
                int x = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[x + 1].Selected = true;
            }
        }

        /// <summary>
        /// Creates a claim and opens it for editing, after the same permission and read-only checks
        /// as editing but with its own command code.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("10", 2))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))  // عرض بس
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            dateTextValidate(dtpDate);
            dateTextValidate(dtpDate1);
            // When owner setting column 12 is true, both dates start at now; otherwise they keep
            // their current values.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
            {
                dtpDate.Value = DateTime.Now;
                dtpDate1.Value = DateTime.Now;
            }
            edit = 1;
            // The header is written to the store immediately. A new number is taken, the document
            // number is built from the claim and book numbers, the claim number is registered, and
            // the header is saved with empty remarks and special number.
            txtClimID.Text = clm.get_last_Claim_ID().Rows[0][0].ToString();
            txtDoc.Text = "المطالبة" + txtClimID.Text + "-" + txtBookNo.Text;
            clm.add_Claim_no(txtClimID.Text);
            txtRemarks.Text = "";
            txtSno.Text="";
            // The due date is the claim date plus the days from the options tab; with txtDay at
            // 45, dtpDate1 lands 45 days after dtpDate.
            dtpDate1.Value=dtpDate.Value.AddDays(Convert.ToDouble(txtDay.Text));
            clm.Update_ClaimNo(txtClimID.Text, dtpDate.Value, txtAccID.Text,
            txtRemarks.Text, dtpDate1.Value,txtSno.Text,txtDoc.Text,txtBookNo.Text);
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {
            }
            dataGridView1.DataSource = null;
            dt = clm.get_last_Claim_no(txtBookNo.Text);
            dt1 = clm.get_last_Claim_deteles(txtClimID.Text);
            // Ten blank rows are added to the new claim's lines; the last of them serves as the
            // totals row.
            for (int i = 0; i < 10; i++)
                dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            write();

            try
            {
                // The new claim is taken to be the last one in dt, so its 1-based position equals
                // the row count.
                txtPosition.Text = (dt.Rows.Count).ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }
            call_balance();
            enable_btn();
        }

        /// <summary>
        /// Runs when the form first appears. It fixes blank dates and loads the book and a claim.
        /// It then hides the options tab from users whose permission column 5 for this command is
        /// false, by moving the tab into a TabControl that is never shown.
        /// </summary>
        private void frmClaims_Shown(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);   
            dateTextValidate(dtpDate);
            dateTextValidate(dtpDate1);
            
            load();
            
            TabControl tb=new TabControl();
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("10").Rows[0][5].ToString()))
            {
                tabPage3.Parent = tb;
                tabControl1.Refresh();
            }
            
        }

        /// <summary>
        /// A picker showing 00/00/0000 or nothing holds no usable date, and either case is replaced
        /// by the current date and time.
        /// </summary>
        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// The context menu entries reuse the buttons' handlers through PerformClick, so they go
        /// through the same checks.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }

        /// <summary>
        /// Compares every pair of rows on the trimmed text of colIndex and shows a message for each
        /// duplicate found. One repeated value across two rows is therefore reported twice (as i,j
        /// and as j,i). Empty cells are ignored, and error ends up true when any duplicate exists.
        /// </summary>
        void chk_table_duplicate(int colIndex)
        {
            error = false;
            string cell, cell1;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                cell = dataGridView1.Rows[i].Cells[colIndex].FormattedValue.ToString().Trim().ToString().Trim();
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    cell1 = dataGridView1.Rows[j].Cells[colIndex].FormattedValue.ToString().Trim().ToString().Trim();
                    if (cell != string.Empty)
                    {
                        if (cell == cell1 && i != j)
                        {
                            frmOK.get_Ok.lblText.Text = "الفاتورة  "+cell+" مكرر في السطر " + (i + 1).ToString() + " والسطر-" + (j + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            error = true;
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Checks run in this order before saving: a main account is set; a bank account is set
        /// when due entries are generated; the special number is not used by another claim; column
        /// 8 has no repeated value; and the coverage total is above zero. Each failure shows a
        /// message and stops.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtAccID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "رمز الحساب غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (chkGenChk.Checked && txtBankID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب البنك المسحوب عليه غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // chkClmSno also receives the current claim number. Column 0 of the first row found
            // names the claim that already uses the special number.
            if (clm.chkClmSno(txtSno.Text,txtClimID.Text).Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص "+txtSno.Text+ " موجود بالفعل بالمطالبة رقم "+ clm.chkClmSno(txtSno.Text,txtClimID.Text).Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            chk_table_duplicate(8);
            if (error)
                return;
            // Totals are recomputed so amt2 reflects the grid exactly as it is now.
            call_balance();
            if (Convert.ToDouble(amt2) < 0)
            {
                frmOK.get_Ok.lblText.Text = "مبلغ المطالبة اصغر من صفر !";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (Convert.ToDouble(amt2) == 0)
            {
                frmOK.get_Ok.lblText.Text = "مبلغ المطالبة مساوي للصفر !";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            call_save();
        }

        /// <summary>
        /// Runs save() behind the progress dialog. The worker only hands save() back to the UI
        /// thread through Invoke, and loading's modal message loop processes that call. When save()
        /// finishes it closes loading, which returns ShowDialog.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker t = null;
            t = new BackgroundWorker();
            t.DoWork += new DoWorkEventHandler(worker_DoWork);
            t.RunWorkerAsync();
            loading.ShowDialog();
            loading.Update();
        }

        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            // save() reads and writes controls, so Invoke runs it on the UI thread while the
            // worker thread waits.
            this.Invoke((MethodInvoker)(() =>
            {

                loading.Update();
                save();
            }));

        }

        /// <summary>
        /// Rewrites the claim and its accounting entries. The id of any existing journal voucher
        /// for the document is read first, before the entries are deleted, and is passed to
        /// gen.CalCardValidate at the end.
        /// </summary>
        void save()
        {
            string entID = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                entID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // The progress bar counts data lines, excluding the totals row.
            loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            loading.progressBar1.Value = 0;
            loading.lblProcess.Text = "جار الحفظ";
            loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            loading.Update();

            // Lines are replaced, not updated. The header is saved, all lines are deleted, and
            // every line with an invoice number in column 1 is added again with columns 1 and 3 to
            // 9. A line that fails to insert is skipped without a message.
            clm.Update_ClaimNo(txtClimID.Text, dtpDate.Value, txtAccID.Text, txtRemarks.Text, dtpDate1.Value, txtSno.Text, txtDoc.Text, txtBookNo.Text);
            clm.DeleteClaimUpdate(txtClimID.Text);
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                try
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        clm.Add_claimDetales(
                            txtClimID.Text,
                            dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[8].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[9].FormattedValue.ToString()
                            );
                }
                catch
                {
                }
                loading.progressBar1.Value = i + 1;
                loading.lblCounter.Text = (i + 1).ToString();
                loading.Update();
            }
            // The claim list is re-read, and the display is refreshed from txtPosition before the
            // form returns to browse mode.
            dt = clm.get_last_Claim_no(txtBookNo.Text);
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            if (clm.get_last_Claim_deteles(txtClimID.Text).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();
            Disable_btn();
            if (position > 0)
            {
                btnBack.Enabled = true;//Back
                btnfirstest.Enabled = true;//First
            }
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;//Next
                btnLastest.Enabled = false;//Last
            }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;//Next
                btnLastest.Enabled = true;//Last
            }
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            // The claim's entry and its cheque entry are deleted and then rebuilt by
            // InsertClmEntry. The document's existing operation number is reused, or for a first
            // save the one from set1.get_last_op. One argument is the document number with the
            // claim date's year appended.
            clm.delete_ent_for_update(Convert.ToString(txtDoc.Text));//delete cur entry
            clm.delete_ent_for_update(Convert.ToString(txtDoc.Text + "-شيك"));//delete cheque entry
            string cc = "";
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                cc = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                cc = set1.get_last_op().Rows[0][0].ToString();
            clm.InsertClmEntry(txtClimID.Text, txtDoc.Text, cc, txtDeteles.Text, dtpDate.Value, dtpDate1.Value, txtBankID.Text, chkGenChk.Checked, txtDoc.Text + "-" + dtpDate.Value.Year.ToString(), txtSno.Text,txtBookNo.Text);

            // When gen.CalCardValidate returns true, the save ends without recalculating balances;
            // otherwise update_all_balance runs. Both paths close loading.
            if (gen.CalCardValidate(txtDoc.Text, entID))
            {
                loading.Close();
                return;
            }
            gen.update_all_balance();
            loading.Close();

        }

        /// <summary>
        /// Only a whole number is kept as the due-day count. Anything else, including 12.5, becomes
        /// 45.
        /// </summary>
        private void txtDay_Leave(object sender, EventArgs e)
        {
            int x = 0;
            bool v = int.TryParse(txtDay.Text, out x);
            if (!v)
                txtDay.Text = "45";
        }

        /// <summary>
        /// The same rule for the coverage value: anything that is not a whole number, such as 12.5,
        /// becomes 50.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            int x = 0;
            bool v = int.TryParse(txtValue.Text, out x);
            if (!v)
                txtValue.Text = "50";
        }

        /// <summary>
        /// Deletes the shown claim after the same checks as editing and a confirmation. Both
        /// document numbers (the claim's and its cheque's) are recorded with insertDeletedDoc
        /// before DeleteClaimNo, and balances are recalculated.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("10", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))  // عرض بس
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (rec.getCheqToExcute(txtDoc.Text + "-شيك").Rows.Count > 0)
            {
                if (rec.getCheqToExcute(txtDoc.Text + "-شيك").Rows[0][2].ToString() == "حصّل")
                {
                    frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً" + "\n" + "Cheque Exeucted Currently";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة الحالية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                gen.insertDeletedDoc(txtDoc.Text);
                gen.insertDeletedDoc(txtDoc.Text + "-شيك");
                clm.DeleteClaimNo(txtClimID.Text);
                // The display moves to the previous claim, except at the first claim, where the
                // next one slides into position 0. Example: with three claims, deleting at
                // position 2 shows position 1, and deleting at 0 stays at 0. Deleting the only
                // claim gives -1; txtPosition is then put back to 1 with edit, delete and print
                // turned off.
                if (position > 0 || dt.Rows.Count <= 1)
                    position -= 1;
                txtPosition.Text = (position + 1).ToString();
                gen.update_all_balance();
                dt = clm.get_last_Claim_no(txtBookNo.Text);
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                }
                if (position > 0)
                {
                    btnBack.Enabled = true;//Back
                    btnfirstest.Enabled = true;//First
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;//Next
                    btnLastest.Enabled = false;//Last
                }
                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = true;//Next
                    btnLastest.Enabled = true;//Last
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // When no claims are left, dt is empty and the header keeps its text; errors from
                // the refresh are ignored.
                try
                {
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch
                {
                }
            }
        }
       
        /// <summary>
        /// The bank account counterpart of btnSearch_Click, filling txtBankID and txtBankName from
        /// the same shared dialog.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtBankID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtBankID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtBankID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtBankName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtBankID.Focus();
            }
        }

        /// <summary>
        /// An account number that finds no match is cleared together with its name; any match count
        /// above zero keeps it.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Text = string.Empty;
                txtAccName.Text = string.Empty;
            }
        }

        /// <summary>
        /// The same rule for the bank account on the options tab.
        /// </summary>
        private void txtBankID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtBankID.Text).Rows.Count == 0)
            {
                txtBankID.Text = string.Empty;
                txtBankName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Switches to another book. The current book number is stored in the ClaimBook setting and
        /// saved before the picker opens. A chosen book must pass its password check; its claims,
        /// lines and options are then loaded.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmClaimsBook bk = new frmClaimsBook();
            ALTENIX.Properties.Settings.Default.ClaimBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            bk.ShowDialog();
            if (bk.select == 1)
            {
                try
                {
                    if (!gen.BookPasswordRequr(bk.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Calim"))
                    {
                        return;
                    }
                    txtBook.Text = "دفتر :" + bk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + bk.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = bk.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    dt = clm.get_last_Claim_no(txtBookNo.Text);
                    get_last_pruch_deteles();
                    read_Option();
                }
                catch
                {
                    // If reading the chosen row fails, a message is shown, the picker is reopened
                    // and the record buttons are disabled.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    bk.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                }
            }
            try
            {
                // After a successful choice, the display goes to the last claim of the new book,
                // and navigation is recomputed as in load().
                if (bk.select == 1)
                {
                    btnBack.Enabled = false;//Back
                    btnNext.Enabled = false;//Next
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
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
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
            }
            catch
            {
            }

            // An empty book clears the header and reduces the grid to two blank rows, the last
            // acting as the totals row.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                txtRemarks.Text = "";
                txtAccID.Text = "";
                txtAccName.Text = "";
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                dataGridView1.DataSource = dt1;
                txtClimID.Text = "";
            }
            
        }

        /// <summary>
        /// Opens the password dialog in set mode for the current book; without a book, nothing
        /// happens.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
           frmBookPassword frmBok = new frmBookPassword();

            if (txtBookNo.Text == string.Empty)
                return;
            frmBok.SetPassord = true;
            frmBok.BookNo = txtBookNo.Text;
            frmBok.Voucher = "Calim";
            frmBok.ShowDialog();
        }

        /// <summary>
        /// Toggles the grid between filling the form and its designed place. Going full screen
        /// saves the size and location first; leaving undocks the grid and restores them. The
        /// button's tooltip and icon change to match.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                dgvW = dataGridView1.Width;
                dgvH = dataGridView1.Height;
                dgvLocX = dataGridView1.Location.X;
                dgvLocY = dataGridView1.Location.Y;
                dataGridView1.Dock = DockStyle.Fill;
                dataGridView1.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                dataGridView1.Dock = DockStyle.None;
                IsFallScreen = false;
                dataGridView1.Size = new System.Drawing.Size(dgvW, dgvH);
                dataGridView1.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        
    }
}
