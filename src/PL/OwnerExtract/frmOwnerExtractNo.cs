/*
 * Drives a Windows Forms screen that shows and edits owner extracts one record at a time, with a
 * detail grid bound to a DataTable. The constructor sets up shared autocomplete lists, tooltips,
 * yellow focus highlighting for every text box and a double-buffered grid. load() reads the
 * extract settings and the list of extracts into dt, picks the current position, enables the
 * navigation buttons, and then fills the header and the grid. enable_btn and Disable_btn switch
 * the screen between edit and view mode, reserving or releasing the document through gen.DocRes
 * and refreshing balances each time. resize_dgv locks the grid through read(), and auto_size_col
 * fits the columns; write() unlocks only the cells a user may edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Stock;
using ALTENIX.Properties;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo : Form
    {
        private readonly Coast cst = new Coast();
        private readonly records rec = new records();
        private readonly Gen gen = new Gen();
        /// <summary>
        /// Filled from gen.get_owner() each time load() runs.
        /// </summary>
        private DataTable Point_DT = new DataTable();
        private decimal TaxCost = 0;
        private DataTable LastNewBalance = new DataTable();
        /// <summary>
        /// Holds the list returned by getLastOwnerExtractNo; its row count sets the default
        /// position and decides which navigation buttons load() enables.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Detail rows bound to dataGridView1; when a record has none, load() adds two blank rows
        /// so the grid still shows its columns.
        /// </summary>
        private DataTable dt1 = new DataTable();
        private string ContractorID = "";
        private decimal DescTax = 0;
        private string HajezID = "";

        private string HajezPercent = "";
        private string IncomingAcc = "";
        private readonly frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        private string JournalVocherOP = "";
        private readonly OwnerExtractCls Extract = new OwnerExtractCls();
        private string op = "";
        /// <summary>
        /// Zero-based index into dt; txtPosition shows position + 1.
        /// </summary>
        public int position;
        private string PrintMode = "", QRResult = "", amt11 = "", amt3 = "", amt4 = "", amt5 = string.Empty;
        private string amt7 = "", amt9 = "", amt10 = string.Empty;
        private string contID = "";
        public int edit = 0;
        private bool IsFallScreen;
        private bool IsFree = false;
        private bool IsShow = false;
        /// <summary>
        /// When 0, load() moves to the last extract; any other value keeps the txtPosition text
        /// already set by the caller.
        /// </summary>
        public int mode;

        private int stopCol;
        private frmUnit Unit = new frmUnit();
        private Tax tax = new Tax();
        /// <summary>
        /// Chooses which set of captions auto_size_col writes to grid columns 3 to 5.
        /// </summary>
        private bool rdbQty = false;
        private bool chkAmtIncTax = false;

        private int tabxL;
        private int tabyL;
        private int tabH;
        private int tabW;
        private int dgvW;
        private int dgvH;
        private int dgvLocX;
        private int dgvLocY;

        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label2;
        private TextBox txtContractorName;
        private Label label1;
        private TextBox txtPrj;
        private Label label12;
        private TextBox txtRemarks;
        private Label label7;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpStartDate;
        private Label label6;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpEndDate;
        private Label label5;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private Label label3;
        private Label label4;
        public TextBox txtNo;
        private DataGridView dataGridView1;
        private Label label14;
        public Panel tabControl2;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private ToolTip toolTip1;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button btnDelRow;
        private Button btnPrintPreviw;
        private Button btnDelete;
        private Button btnLastest;
        private Button btnfirstest;
        private Button btnAddAttach;
        private Button button1;
        public Button btnReload;
        public Button btnBack;
        public Button btnNext;
        private Button btnNew;
        private Button btnEdit;
        private Button btnSave;
        private Button btnPrint;
        private Button btnExit;
        public Button txtPosition;
        public TextBox txtID;
        private Label lblRes;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private Label label22;
        private Panel panel5;
        private Label label27;
        private TextBox txtPrintfieled5;
        private Label label26;
        private TextBox txtPrintfieled4;
        private Label label25;
        private TextBox txtPrintfieled3;
        private Label label24;
        private TextBox txtPrintfieled2;
        private Label label23;
        private TextBox txtPrintfieled1;
        private Label label10;
        private TextBox txtDetales;
        private Label label9;
        public TextBox txtDoc;
        private Label label8;
        public TextBox txtExtraxtNo;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label label11;
        private TextBox txtCostID;
        private TextBox txtCostName;
        private Button btnSearchCostCenter;
        public Label lblPost;
        private Label lblNet;
        private Label label16;
        private Label lblTotal;
        private Label label15;
        private Label lblTaxTotal;
        private Label label19;
        private Label lblHajezTotal;
        private Label label17;
        private Label label18;
        private Label label13;
        private TextBox txtTax;
        private Button btnTax;
        public TextBox txtTaxName;
        public TextBox txtTaxID;
        private Panel panel1;
        private ToolStripButton btnVewJournal;
        private Label label61;
        private Button btnOrgin;
        private TextBox txtOrgin;
        private Label label20;
        private Label label62;
        private Button btnTaxType;
        private TextBox txtTaxType;
        private Label label21;
        public TextBox txtContNo;
        private ToolStripButton btnViewCont;
        private Button btnFastReprt;
        private CheckBox chkTax1;
        private Label label30;
        public TextBox txtDescDetales;
        private Label label29;
        public TextBox txtDescAmt;
        public TextBox txtPayDown;
        private Label label32;
        private Panel panel2;
        private Label lblNewBalance;
        private Label label28;
        private Label lblLastBalance;
        private Label label31;
        private Button btnInsertTax;
        private Label lblContractorNet;
        private Label label34;
        private Label label33;
        private Panel panel3;
        private CheckBox chkEnglish;
        private ContextMenuStrip contextMenuAddNew;
        private ToolStripMenuItem MenuItemFromContract;
        private ToolStripMenuItem MenuItemFromFree;
        private Panel panel4;
        private RadioButton rdbTaxOnCash;
        private Label label35;
        private RadioButton rdbTaxOnIncoming;
        private Panel panel6;
        private Label label36;
        public TextBox txtCostTaxAccName;
        private Button bySearchCostAcc;
        public TextBox txtCostTaxAccID;
        private Label label39;
        private TextBox txtCostTaxDetales;
        private Label label38;
        private TextBox txtCostTaxID;
        private TextBox txtCostTaxName;
        private Button button3;
        private CheckBox chkErasPostInfo;
        private Label label37;
        private Label label40;
        public TextBox txtHajezPersent;
        private Button btnFullSecreen;
        private CheckBox chkChecked;
        private Label lblChecked;

        /// <summary>
        /// InitializeComponent has to run first, because auto(), the tooltip helper and GetAll all
        /// read controls that it creates. Each TextBox found anywhere in the control tree gets the
        /// enter and leave handlers, so the field that has focus turns yellow and goes back to
        /// white when it loses focus.
        /// </summary>
        public frmOwnerExtractNo()
        {
            InitializeComponent();

            
            auto();
            new ToolTripText {frm = this, tip = toolTip1}.Apply_toolTip();
            var textBoxes = GetAll(this, typeof(TextBox));

            foreach (var textBox in
                textBoxes.Where(tb => tb is TextBox))
            {
                ((TextBox) textBox).LostFocus += txt_leave;
                ((TextBox) textBox).Enter += txt_enter;
            }
            // DoubleBuffered is a protected member of Control, so it can only be set on the grid
            // from outside through reflection with NonPublic | Instance. Turning it on reduces
            // flicker while the grid repaints.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                           .SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// Builds one AutoCompleteStringCollection from the first column of each row in
        /// frmMain.get_main.Remarks. The same collection is shared by the remarks, details and
        /// discount-details boxes, so all three suggest the same entries in SuggestAppend mode.
        /// </summary>
        private void auto()
        {
            DataTable dt = new DataTable();
            dt = frmMain.get_main.Remarks;
            System.Windows.Forms.AutoCompleteStringCollection MyCollection = new System.Windows.Forms.AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
            {
             
				MyCollection.Add(row[0].ToString());
            }
            txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = MyCollection;

            txtDetales.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtDetales.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtDetales.AutoCompleteCustomSource = MyCollection;

			txtDescDetales.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			txtDescDetales.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			txtDescDetales.AutoCompleteCustomSource = MyCollection;
        }

        /// <summary>
        /// Recurses through the whole control tree, returning matches from nested containers before
        /// the direct children. The filter compares exact runtime types, so a control of a class
        /// derived from the requested type is not returned. For example, a TextBox inside a Panel
        /// on a TabPage is found through two levels of recursion.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                .Concat(controls)
                .Where(c => c.GetType() == type);
        }

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox) sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox) sender).BackColor = Color.White;
        }

        /// <summary>
        /// Fits the grid to its width in three passes. First, each column is measured with
        /// DisplayedCells and then frozen at that width with AutoSizeMode.None. Next, the widths of
        /// the visible columns other than col are summed and counted. Finally, whatever width is
        /// left over is shared evenly among those columns. The integer division drops any
        /// remainder. Example: grid 800 wide, five other columns totalling 500, col 40 wide, no
        /// scrollbar, gives 260 left over, so each column grows by 52.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
            var vis_cols_wid_sum = 0;
            int resize_width;
            var sum_cols_wid = 0;
            var scroll_bar_wid = 0;
            for (var i = 0; i < dgv.Columns.Count; i++)
            {
                // A MinimumWidth of 2 lets the DisplayedCells measurement shrink a column that an
                // earlier pass had widened and pinned.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                var wd = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = wd;
            }


            for (var i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible && col != i)
                {
                    vis_cols_wid_sum += dgv.Columns[i].Width;
                    sum_cols_wid++;
                }

            // If the visible rows are taller than the grid, a vertical scrollbar will appear, so
            // its system width is kept out of the space to share.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scroll_bar_wid = SystemInformation.VerticalScrollBarWidth;
            }

            resize_width = dgv.Width - vis_cols_wid_sum - dgv.Columns[col].Width - scroll_bar_wid;
            // When the columns already overflow, the method returns with the measured widths. The
            // header captions below are then not rewritten on this call.
            if (resize_width < 0) return;

            for (var i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += resize_width/sum_cols_wid;
                    // Pinning MinimumWidth to the new width stops these columns from shrinking
                    // back below the share they were just given.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            // Only column col keeps automatic sizing after the others are fixed.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // The captions always go to dataGridView1 columns 3, 4 and 5, whatever grid is passed
            // as dgv. They switch between quantity-style and percentage-style headings.
            if (rdbQty)
            {
                dataGridView1.Columns[3].HeaderText = "كمية سابقة";
                dataGridView1.Columns[4].HeaderText = "كمية خلال المدة";
                dataGridView1.Columns[5].HeaderText = "الاجمالي";
            }
            else
            {
                dataGridView1.Columns[3].HeaderText = "النسبة سابقة";
                dataGridView1.Columns[4].HeaderText = "النسبة الحالية";
                dataGridView1.Columns[5].HeaderText = "صافي النسبة";
            }
        }

        /// <summary>
        /// Turns off sorting on every column, so the displayed order stays the order that row_num
        /// numbers and that the move up and move down buttons work on. Hides column 12, locks the
        /// grid through read(), styles column 0 as the centred row-number column, and then sizes
        /// the columns around it.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dataGridView1.Columns)
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

            dataGridView1.Columns[12].Visible = false;
            read();
            dgv.Columns[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            auto_size_col(dgv, 0);
        }

        /// <summary>
        /// Locks every column and selects whole rows, so in view mode a click picks a record line
        /// instead of starting a cell edit. It also paints the tab, the form and the grid
        /// background grey.
        /// </summary>
        private void read()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (var i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].ReadOnly = true;
            tabPage1.BackColor = SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }

        /// <summary>
        /// Unlocks only column 4 for a normal extract. When IsFree is set, columns 1, 2, 3 and 6
        /// are unlocked as well. It relies on read() having locked everything else first.
        /// RowHeaderSelect lets single cells be selected for editing.
        /// </summary>
        private void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            dataGridView1.Columns[4].ReadOnly = false;

            if (IsFree)
            {
                dataGridView1.Columns[1].ReadOnly = false;
                dataGridView1.Columns[2].ReadOnly = false;
                dataGridView1.Columns[3].ReadOnly = false;
                dataGridView1.Columns[4].ReadOnly = false;
                dataGridView1.Columns[6].ReadOnly = false;
            }
            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Returns the screen to view mode. It refreshes all balances, then calls DocRes with false
        /// for the current txtID and hides the reservation label. Record fields become read-only
        /// and editing tools are disabled. The first, last, next and back buttons are not touched
        /// here; load() enables them from the position.
        /// </summary>
        private void Disable_btn()
        {
            var gen = new Gen();
            gen.update_all_balance();
            lblRes.Visible = false;
            gen.DocRes(txtID.Text, "OwnerExtractNo", false);
            btnReload.Enabled = true;
            btnSave.Enabled = false;
            btnNew.Enabled = !false;
            btnDelete.Enabled = !false;
            txtPosition.Enabled = !false;
            btnEdit.Enabled = !false;
            btnDelRow.Enabled = false;
            btnPrint.Enabled = !false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            txtRemarks.ReadOnly = !false;


            dtpDate.Enabled = false;
            dtpEndDate.Enabled = false;
            dtpStartDate.Enabled = false;

            txtPrintfieled1.ReadOnly = true;

            txtPrintfieled2.ReadOnly = true;
            txtPrintfieled3.ReadOnly = true;
            txtPrintfieled4.ReadOnly = true;
            txtPrintfieled5.ReadOnly = true;
			txtHajezPersent.ReadOnly = true;
            txtDetales.ReadOnly = true;
            txtRemarks.ReadOnly = true;
            btnSearchCostCenter.Enabled = false;
            txtCostID.ReadOnly = true;
            chkTax1.Enabled = false;
            txtDescAmt.ReadOnly = true;
            txtDescDetales.ReadOnly = true;

            txtPayDown.ReadOnly = true;

            btnInsertTax.Enabled = false;

            bySearchCostAcc.Enabled = false;
            button3.Enabled = false;
            txtCostTaxAccID.ReadOnly = true;
            txtCostTaxID.ReadOnly = true;
            txtCostTaxDetales.ReadOnly = true;
        }

        /// <summary>
        /// Puts the screen in edit mode. It refreshes all balances, then reserves the current
        /// document through DocRes with true and shows the machine name in lblRes. New, delete,
        /// edit, print and every navigation button are disabled, so the user cannot leave the
        /// record while it is reserved. The balance labels are cleared, and focus goes to the
        /// project box.
        /// </summary>
        private void enable_btn()
        {
            var gen = new Gen();
            gen.update_all_balance();
            gen.DocRes(txtID.Text, "OwnerExtractNo", true);
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            btnSave.Enabled = true;
            btnNew.Enabled = false;
            btnDelete.Enabled = false;
            txtPosition.Enabled = false;
            btnEdit.Enabled = false;
            btnDelRow.Enabled = true;
            btnPrint.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            tabPage1.BackColor = Color.White;
            tabPage2.BackColor = Color.White;
            BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
            txtRemarks.ReadOnly = false;

            dtpDate.Enabled = true;
            dtpEndDate.Enabled = true;
            dtpStartDate.Enabled = true;

            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;

            txtPrintfieled1.ReadOnly = false;

            txtPrintfieled2.ReadOnly = false;
            txtPrintfieled3.ReadOnly = false;
            txtPrintfieled4.ReadOnly = false;
            txtPrintfieled5.ReadOnly = false;
			txtHajezPersent.ReadOnly = false;
            txtDetales.ReadOnly = false;
            txtRemarks.ReadOnly = false;
            btnSearchCostCenter.Enabled = true;
            txtCostID.ReadOnly = false;
            btnAddAttach.Enabled = true;
            chkTax1.Enabled = true;
            txtDescAmt.ReadOnly = false;
            txtDescDetales.ReadOnly = false;

            txtPayDown.ReadOnly = false;
            lblNewBalance.Text = "";
            lblLastBalance.Text = "";
            btnInsertTax.Enabled = true;

            bySearchCostAcc.Enabled = true;
            button3.Enabled = true;
            txtCostTaxAccID.ReadOnly = false;
            txtCostTaxID.ReadOnly = false;
            txtCostTaxDetales.ReadOnly = false;
            txtPrj.Focus();
        }


        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // Treats an all-zero date text or an empty text as unset and replaces it with the
            // current date and time.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// Copies the first settings row into the form: columns 0 to 4 go to the tax and origin
        /// boxes, column 7 to the English check box, column 8 to the two tax-basis radio buttons,
        /// and column 9 to the erase-post-info check box. Column 8 always sets one radio button and
        /// clears the other. The table must have at least one row. Each flag must be text that
        /// Convert.ToBoolean accepts, such as "True" or "False", or a FormatException is thrown.
        /// </summary>
        private void getSeting()
        {
            DataTable dt = new DataTable();
            var cls = new OwnerContract();
            dt = cls.getOwnerContractExtractSetting();
            txtTaxID.Text = dt.Rows[0][0].ToString();
            txtTaxName.Text = dt.Rows[0][1].ToString();
            txtTax.Text = dt.Rows[0][2].ToString();
            txtOrgin.Text = dt.Rows[0][3].ToString();
            txtTaxType.Text = dt.Rows[0][4].ToString();
            chkEnglish.Checked = Convert.ToBoolean(dt.Rows[0][7].ToString());
            rdbTaxOnIncoming.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
            rdbTaxOnCash.Checked = !Convert.ToBoolean(dt.Rows[0][8].ToString());
            chkErasPostInfo.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
        }

        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the current user's admin row decides whether the checked flag may be
            // changed. This code only ever disables the check box here.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
            Point_DT = gen.get_owner();
            BringToFront();
            Focus();
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;

            dateTextValidate(dtpDate);
            dateTextValidate(dtpStartDate);
            dateTextValidate(dtpEndDate);


            Cursor.Current = Cursors.WaitCursor;
            getSeting();

            dt = Extract.getLastOwnerExtractNo();

            if (mode == 0)
            {
                // Example: with 7 extracts, position becomes 6 and txtPosition shows 7. With no
                // extracts, position is -1, the text becomes "0", and the next line corrects it to
                // "1".
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            if (txtPosition.Text == "0") txtPosition.Text = "1";

            // Next and Last are enabled only when the shown position is below the row count, so at
            // 7 of 7 they keep their previous state. Back and First need a position above 1.
            // load() only enables these buttons and never disables them.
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

            #region detailes

            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnPrint.Enabled = false;
                btnDelete.Enabled = false;
                btnAddAttach.Enabled = false;
                dataGridView1.DataSource = null;
                clearText();
                dt1 = Extract.getOwnerExtractDetales(txtID.Text);
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                    resize_dgv(dataGridView1);
                }

                return;
            }


            // Loads the record at the current position first and then its detail rows, so the grid
            // is sized only after dt1 has been bound.
            getLastSubContcractorNo();

            get_last_Subcontractor_deteles();


            resize_dgv(dataGridView1);

            #endregion
        }

        /// <summary>
        /// Writes each row's 1-based index as text into cell 0. This column is the one resize_dgv
        /// styles and auto_size_col sizes. If the grid shows a new-row placeholder, that row is
        /// numbered too.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
                row.Cells[0].Value = (row.Index + 1).ToString();
        }
    }
}
