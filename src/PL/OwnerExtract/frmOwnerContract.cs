/*
 * Runs a Windows Forms screen for owner contracts. It has header fields, a detail grid and a
 * rich-text conditions tab, and it reads and saves through an OwnerContract instance. The
 * constructor fills autocomplete lists from tables cached on frmMain, adds focus colouring to text
 * boxes and double-buffers the grid. load() reads settings and the list of contract numbers, picks
 * a position and either shows an empty two-row grid or loads the record at that position.
 * Disable_btn and enable_btn switch between read-only browsing and editing, passing false or true
 * to gen.DocRes for the current contract ID. The grid handlers keep row numbers in column 0,
 * highlight the current cell while edit is 1, reformat and check column 3, and custom-paint
 * headers and the row-number column.
 */
#pragma warning disable CS0168

using System;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using ALTENIX.Properties;
using ALTENIX.PL.Stock;
using System.Data;
using System.Reflection;
namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerContract : Form
    {
        //-------------   SetControlSize   -----------------------
        int tabxL, tabyL, tabH, tabW, dgvW, dgvH, dgvLocX, dgvLocY;

        //----------------------------------------------------------
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label2;
        private TextBox txtContractorName;
        private Label label1;
        private TextBox txtPrj;
        private Button btnSearchPrj;
        private Label label12;
        private TextBox txtRemarks;
        private Label label11;
        private TextBox txtWorType;
        private Label label8;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpPrjEndDate;
        private Label label9;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpPrjStartDate;
        private Label label10;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpContDate;
        private Label label3;
        private Label label4;
        public TextBox txtContNo;
        private Panel panel1;
        private RadioButton rdbValue;
        private RadioButton rdbQty;
        private Label label13;
        private DataGridView dataGridView1;
        private Label label14;
        private Panel panel3;
        private Label label17;
        private TextBox txtHajezPercent;
        private Label label16;
        private Panel panel2;
        private CheckBox chkAmtIncTax;
        private Label label15;
        /// <summary>
        /// Declared as a Panel, not a TabControl, whatever its name suggests.
        /// </summary>
        public Panel tabControl2;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private Button btnDuplicateAll;
        private ToolTip toolTip1;
        private Button btnAddNewRow;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button btnInertRow;
        private Button btnDelRow;
        private Button btnDuplicate;
        private Button btnDuplicatVocher;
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
        /// <summary>
        /// Its Text is the key passed to gen.DocRes in Disable_btn and enable_btn, and to
        /// getOwnerCotractDeatles in load.
        /// </summary>
        public TextBox txtContID;
        private Label lblRes;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        public TextBox txtIncomingAccID;
        private Button btnSearchOwner;
        private Label label21;
        private TextBox txtIncomingAccName;
        public TextBox txtContractorID;
        private Button btnSearchContractor;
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
        private Button btnFastReprt;
        private TabPage tabPage3;
        private RichTextBox rtbMainForm1;
        private ToolStrip toolStrip1;
        private ToolStripButton btnRight;
        private ToolStripButton btnLeft;
        private ToolStripButton btnCenter;
        private FontDialog fontDialog1;
        private ToolStripButton btnFont;
        private ColorDialog cdwt;
        private ToolStripButton btnClolor;
        private ToolStripButton btnBulleted;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem undoToolStripMenuItem1;
        private ToolStripMenuItem cutToolStripMenuItem1;
        private ToolStripMenuItem copyToolStripMenuItem1;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripButton btnOpen;
        private OpenFileDialog openFileDialog1;
        private ToolStripButton btnSaveFile;
        private SaveFileDialog saveFileDialog1;
        private Label label28;
        private Panel panel6;
        private RichTextBox rtbDifCond;
        private Button btnSaveDefCon;
        private Button btnDelDefCon;
        private Button btnSelectDefCon;
        private Label label29;
        private Label label20;
        private Panel panel4;
        private CheckBox chkErasCon;
        public TextBox txtHajezAccID;
        private Button btnSearchHajez;
        private Label label5;
        private TextBox txtHajezAccName;
        private Button btnFullSecreen;

        //----------------------------------------------------------
        string PrintMode = "";
        bool IsShow = false;
        ALTENIX.PL.frmUnit Unit = new ALTENIX.PL.frmUnit();
        BL.records rec = new BL.records();

        /// <summary>
        /// Filled by gen.get_owner() at the start of load; Decimal_Point reads row 0, column 18 of
        /// it, so it must be loaded before any cell leave in edit mode.
        /// </summary>
        DataTable Point_DT = new DataTable();

        /// <summary>
        /// Shared Gen instance used by load; Disable_btn and enable_btn each create their own local
        /// Gen instead.
        /// </summary>
        Gen gen = new Gen();
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();

        OwnerContract own = new OwnerContract();

        /// <summary>
        /// Zero-based index into dt; txtPosition shows position + 1.
        /// </summary>
        public int position = 0;
        /// <summary>
        /// When 0, load moves to the last contract; any other value keeps the position a caller has
        /// already set, since both fields are public.
        /// </summary>
        public int mode = 0;
        int stopCol = 0;
        /// <summary>
        /// The grid handlers treat 1 as edit mode: only then do they highlight the current cell,
        /// recolour the header and format column 3.
        /// </summary>
        public int edit = 0;
        /// <summary>
        /// Contract numbers from getLastOwnerCotractNo; its row count bounds the Next/Last buttons
        /// in load.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Detail rows bound to dataGridView1 when no contracts exist.
        /// </summary>
        DataTable dt1 = new DataTable();

        CheckBox cbMainFormBold = new CheckBox();
        CheckBox cbmainFormItalic = new CheckBox();
        CheckBox cb2MainFormUnderline = new CheckBox();
        RadioButton rbMainFormRight = new RadioButton();
        RadioButton rbMainFormLeft = new RadioButton();
        RadioButton rbMainFormCenter = new RadioButton();
        RadioButton rbMainFormBullets = new RadioButton();
        bool BulletFlag = false;
        int BulletIndentSize = 20;
        bool IsFallScreen = false;
        private System.ComponentModel.IContainer components = null;

        public frmOwnerContract()
        {
            // Must run first: auto, the tooltip setup and GetAll all need the designer controls to
            // exist.
            InitializeComponent();
            auto();
            new ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();

            // GetAll matches the exact runtime type, so classes derived from TextBox are not
            // returned and get no focus colouring.
            IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
            // Every matched TextBox except one named txtCond turns yellow on Enter and white on
            // LostFocus.
            foreach (Control c in controls)
                if (c is TextBox)
                    if (c.Name != "txtCond")
                    {
                        ((TextBox)c).LostFocus += txt_leave;
                        ((TextBox)c).Enter += txt_enter;
                    }
            // DoubleBuffered is a protected instance property of Control, so it is set through
            // reflection with NonPublic | Instance; this cuts flicker from the custom drawing in
            // CellPainting.
            typeof(Control).GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(dataGridView1, true, null);
        }
        //-------------------------------------------------------------------
        private void auto()
        {

            BL.records _rec = new BL.records();
            DataTable Remarks = new DataTable();
            DataTable AccCard = new DataTable();
            DataTable prjCardlist = new DataTable();
            // The tables come from the main form, not from a query here, so the suggestions are
            // only as current as frmMain's copies.
            AccCard = frmMain.get_main.AccCard;
            Remarks = frmMain.get_main.Remarks;
            prjCardlist = frmMain.get_main.prjCard;

            AutoCompleteStringCollection MyCollection = new AutoCompleteStringCollection();
            AutoCompleteStringCollection MyCollection2 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection MyCollection3 = new AutoCompleteStringCollection();

            // Remarks suggestions use column 0 of each row; an empty table gives an empty list,
            // and typing still works.
            foreach (DataRow r in Remarks.Rows)
            {
                MyCollection2.Add(r[0].ToString());
            }

            // Account suggestions use column 1; the same collection feeds both txtContractorID and
            // txtIncomingAccID.
            foreach (DataRow r in AccCard.Rows)
            {
                MyCollection.Add(r[1].ToString());


            }
            // Project suggestions use column 0 of the project card table.
            foreach (DataRow r in prjCardlist.Rows)
            {
                MyCollection3.Add(r[0].ToString());
            }

            // SuggestAppend with CustomSource offers and completes text only from the collections
            // built above.
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = MyCollection2;

            txtContractorID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtContractorID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtContractorID.AutoCompleteCustomSource = MyCollection;

            txtIncomingAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtIncomingAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtIncomingAccID.AutoCompleteCustomSource = MyCollection;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = MyCollection3;
        }
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Recursive: descendants of each child come first, then the direct children, then
            // everything is filtered by exact type. A TextBox inside a Panel inside a TabPage is
            // found. The sequence is lazy and is built again each time it is enumerated.
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);

        }

        //---------------------------------------------------------
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;

        }

        /// <summary>
        /// Paired with txt_enter; the cast holds because the constructor attaches both handlers
        /// only to TextBox controls.
        /// </summary>
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        //-------------------------------------------------------------
        private void auto_size_col(DataGridView dgv, int col)
        {
            // Fixes each column at its displayed-content width, then shares the spare grid width
            // evenly among the visible columns other than col, which is left auto-sizing. Example:
            // grid width 800, other visible widths 500 over W = 4 columns, col width 60, no
            // scrollbar: dif = 240 and each column grows by 60. An empty grid returns at once.
            if (dgv.ColumnCount == 0)
                return;
            int W = 0;
            int dif = 0;
            int sum = 0;
            int sw = 0;
            //---------------------
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Switching to DisplayedCells and reading Width measures the content; switching
                // back to None keeps that width fixed so it can be widened below.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            //---------------------
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Only visible columns other than col count toward sum and W, so hidden columns
                // get no extra width.
                if (dgv.Columns[i].Visible && col != i)
                {
                    sum = sum + dgv.Columns[i].Width;
                    W++;
                }
            }
            //---------------------
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                sw = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                sw = 0;
            }
            //---------------------
            dif = dgv.Width - sum - dgv.Columns[col].Width - sw;
            // When the columns already overflow the grid, the measured widths stay as they are and
            // no redistribution happens.
            if (dif < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    // Integer division drops the remainder; dif 243 over 4 columns adds 60 each
                    // and leaves 3 pixels unused. MinimumWidth is then locked to the new width, so
                    // the user cannot drag a column narrower.
                    dgv.Columns[i].Width += dif / W;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            // The target column goes back to automatic sizing, so it follows its content after the
            // others are fixed.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }
        //--------------------------------   Start up  --------------------------------
        private void resize_dgv(System.Windows.Forms.DataGridView dgv)
        {
            // Sorting is turned off on dataGridView1, the grid every caller here passes. This
            // keeps the stored order that the row numbers in column 0 follow.
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {

                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // read() leaves every column read-only, so each load ends in browsing state until
            // write is called.
            read();
            // Column 0 holds row numbers and is styled like a header.
            dgv.Columns[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            auto_size_col(dgv, 0);
        }
        private void read()
        {
            // Full-row selection and read-only columns make the grid view-only; write undoes both.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
        }
        //--------------------------------------------------------------
        private void write()
        {
            // Only columns 1 to 4 become editable, and column 0 (row numbers) stays read-only; the
            // grid must have at least five columns or the indexer throws.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[4].ReadOnly = false;
            this.BackColor = Color.White;
            tabPage1.BackColor = System.Drawing.Color.White;
            dataGridView1.BackgroundColor = Color.White;

        }
        //---------------------------------- btn
        private void Disable_btn()
        {
            // Browsing state. It passes false to DocRes for the current contract ID where
            // enable_btn passes true, and it hides lblRes.
            Gen gen = new Gen();
            btnDuplicatVocher.Enabled = true;
            lblRes.Visible = false;
            gen.DocRes(txtContID.Text, "OwnerCont", false); //Res Doc
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            // The navigation buttons that enable_btn disabled are not touched here; load enables
            // them from the position.
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;

            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;

            this.BackColor = System.Drawing.SystemColors.ButtonFace;

            dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;

            txtPrj.ReadOnly = true;
            txtWorType.ReadOnly = true;
            txtRemarks.ReadOnly = true;
            txtHajezPercent.ReadOnly = true;
            btnSearchPrj.Enabled = false;
            dtpContDate.Enabled = false;
            dtpPrjStartDate.Enabled = false;
            dtpPrjEndDate.Enabled = false;
            rdbQty.Enabled = false;
            rdbValue.Enabled = false;
            chkAmtIncTax.Enabled = false;

            txtContractorID.ReadOnly = true;
            txtIncomingAccID.ReadOnly = true;
            btnSearchContractor.Enabled = false;
            btnSearchOwner.Enabled = false;
            txtPrintfieled1.ReadOnly = true;
            txtPrintfieled2.ReadOnly = true;
            txtPrintfieled3.ReadOnly = true;
            txtPrintfieled4.ReadOnly = true;
            txtPrintfieled5.ReadOnly = true;
            rtbMainForm1.ReadOnly = true;
            btnSearchHajez.Enabled = false;
            txtHajezAccID.ReadOnly = true;
        }
        private void enable_btn()
        {
            // Edit state. It passes true to DocRes for the current contract ID and shows lblRes
            // with this machine's name.
            Gen gen = new Gen();
            btnDuplicatVocher.Enabled = false;
            gen.DocRes(txtContID.Text, "OwnerCont", true); //Res Doc
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;

            btnDuplicateAll.Enabled = true;

            btnSave.Enabled = true;
            // New, Delete, Edit, the position box and the First/Last/Next/Back buttons are
            // disabled, so the record cannot change while it is open for editing.
            btnNew.Enabled = false;
            btnDelete.Enabled = false;
            txtPosition.Enabled = false;
            btnEdit.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnPrint.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnAddNewRow.Enabled = true;

            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage2.BackColor = System.Drawing.Color.White;

            this.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
            txtPrj.ReadOnly = false;
            txtWorType.ReadOnly = false;
            txtRemarks.ReadOnly = false;
            txtHajezPercent.ReadOnly = false;
            btnSearchPrj.Enabled = true;
            dtpContDate.Enabled = true;
            dtpPrjStartDate.Enabled = true;
            dtpPrjEndDate.Enabled = true;
            rdbQty.Enabled = true;
            rdbValue.Enabled = true;
            chkAmtIncTax.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;

            txtContractorID.ReadOnly = false;
            txtIncomingAccID.ReadOnly = false;
            btnSearchContractor.Enabled = true;
            btnSearchOwner.Enabled = true;
            txtPrintfieled1.ReadOnly = false;
            txtPrintfieled2.ReadOnly = false;
            txtPrintfieled3.ReadOnly = false;
            txtPrintfieled4.ReadOnly = false;
            txtPrintfieled5.ReadOnly = false;
            btnAddAttach.Enabled = true;
            rtbMainForm1.ReadOnly = false;

            btnSearchHajez.Enabled = true;
            txtHajezAccID.ReadOnly = false;

            // Focus is set last, after txtPrj and the other fields have been made writable.
            txtPrj.Focus();

        }
        //------------------------
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // The non-short-circuit | evaluates both tests, which is harmless here. A picker
            // showing "00/00/0000" or nothing is set to the current date and time.
            if (dtp.Text == "00/00/0000" | dtp.Text == String.Empty)
                dtp.Value = DateTime.Now;
        }
        //-------------------------------
        private void getSeting()
        {
            // Needs at least one settings row, or Rows[0] throws. Column 5 must hold text that
            // Convert.ToBoolean accepts, such as "True" or "False". Column 6 is loaded as RTF into
            // rtbDifCond.
            DataTable MySeting = new DataTable();
            MySeting = own.getOwnerContractExtractSetting();
            chkErasCon.Checked = Convert.ToBoolean(MySeting.Rows[0][5].ToString());
            rtbDifCond.Rtf = MySeting.Rows[0][6].ToString();


        }
        //-----

        private void load()
        {
            // The wait cursor is shown while the settings and records load.
            Cursor.Current = Cursors.WaitCursor;
            // Loaded before any grid editing, because Decimal_Point reads its decimal pattern from
            // this table.
            Point_DT = gen.get_owner();
            BringToFront();
            Focus();
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            //
            dateTextValidate(dtpContDate);
            dateTextValidate(dtpPrjEndDate);
            dateTextValidate(dtpPrjStartDate);

            Cursor.Current = Cursors.WaitCursor;

            getSeting();
            //============================= start from last Customer number 
            dt = own.getLastOwnerCotractNo();
            if (mode == 0)
            {
                // Mode 0 starts at the last contract: with 12 contracts, position is 11 and the
                // box shows "12". With none, position is -1 and the box shows "0", which the next
                // check changes to "1".
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            //---------------------------------
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";
            //-----------------------------------
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                // Enabled only when the displayed number is below the count, for example 5 of 12.
                // These checks only enable the navigation buttons and never disable them.
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                // Back and First are enabled once the displayed number is past 1.
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            //-----------
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                // No contracts: the record buttons are disabled and the fields cleared, then
                // details are queried for the current txtContID.
                btnEdit.Enabled = false;
                btnPrint.Enabled = false;
                btnDelete.Enabled = false;
                btnAddAttach.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                dataGridView1.DataSource = null;
                clearText();
                //write only 2 row
                dt1 = own.getOwnerCotractDeatles(txtContID.Text);
                if (dt1.Rows.Count == 0)
                {
                    // Two blank rows give the user a grid to type into. If the query does return
                    // rows, the grid stays unbound, because DataSource was cleared above.
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                    resize_dgv(dataGridView1);
                }
                // Returning here skips loading the last record, which does not exist.
                return;
            }


            // Header first, then detail rows, then sizing: auto_size_col measures displayed cells,
            // so the data must already be bound.
            getLastSubContcractorNo();
            get_last_Subcontractor_deteles();
            resize_dgv(dataGridView1);


        }
        private void row_num(DataGridView dgv)
        {
            // Writes 1-based text numbers into column 0 of every row. It runs after each cell edit
            // and after the blank rows are added, so the numbers follow the current row order.
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
        }
        private void call_balance()
        {
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // If there is no current cell, the exception is ignored and cl stays 0, which gives
            // full-row selection in edit mode.
            int cl = 0;
            try
            {
                cl = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            // In edit mode, clicking the row-number column selects the whole row, and clicking any
            // other column allows editing a single cell.
            if (cl == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            row_num(dataGridView1);
            call_balance();
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only in edit mode and outside column 0: the header turns orange with blue text and
            // the cell turns yellow. CellLeave undoes this.
            int col = dataGridView1.CurrentCell.ColumnIndex;
            int row = dataGridView1.CurrentCell.RowIndex;
            //-----
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn column = dataGridView1.Columns[col];
                column.HeaderCell.Style.BackColor = Color.Orange;
                column.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // The tooltip repeats the cell text. A null Value throws, and the catch leaves the
                // tooltip unchanged; DBNull gives an empty string.
                cell.ToolTipText = e.Value.ToString();

            }
            catch { }
        }
        //-----------------------
        private void chk_numiric(int cell)
        {
            // EndEdit commits the typed text first, so FormattedValue holds what the user entered.
            // Text that does not parse as a decimal in the current culture, such as "12a", is
            // replaced by an empty string.
            dataGridView1.EndEdit();
            decimal d;
            bool isNumber = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!isNumber)
                dataGridView1.CurrentRow.Cells[cell].Value = "";



        }
        //-----------------------------------------------------------------------------
        private void Decimal_Point(int cell)
        {
            // Reformats the current row's cell with group separators and the decimal pattern from
            // Point_DT. If that setting cell held "00", 1234.5 would become "1,234.50" under a
            // culture that uses comma and dot.
            dataGridView1.EndEdit();
            decimal d;
            bool isNumber = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (isNumber)
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));


        }
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focus moves from the editing control back to the grid before EndEdit commits the
            // value.
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            try
            {
                // During CellLeave, CurrentCell is still the cell being left, so its highlight is
                // the one reset here.
                int col = dataGridView1.CurrentCell.ColumnIndex;
                int row = dataGridView1.CurrentCell.RowIndex;
                //-----
                if (col != 0)
                {
                    DataGridViewColumn column = dataGridView1.Columns[col];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                //--- Decimal point col=3 qty
                if (edit == 1)
                {
                    // Column 3 is reformatted in edit mode whichever column is left, because
                    // Decimal_Point always works on the current row.
                    Decimal_Point(3);
                }
            }
            catch { }
            //----- Restore color of column and cells back to default 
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
            //-----chk-----------------col=3 qty
            chk_numiric(3);

        }


        //---------------------------------------- color background of  column header--------------
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells get background images and centred bold text. The current column in edit
            // mode gets the selectedColumn image and blue text. Column 0 cells get the background
            // image and their row number. Any exception falls back to default painting for that
            // cell.
            try
            {
                SolidBrush brush = new SolidBrush(Color.Black);
                // With no current cell this throws, and the cell is painted the default way.
                int cl = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                int h, x, y, w;
                y = e.CellBounds.Y;
                // h holds the X coordinate; rect moves the header text 5 pixels down inside the
                // cell.
                h = e.CellBounds.X;
                w = e.CellBounds.Width;
                int height = e.CellBounds.Height;
                RectangleF rect = new RectangleF(h, y + 5, w, height);
                Pen pPen = new Pen(dataGridView1.GridColor, 1.0F);
                // Despite the variable name, the font is Times New Roman, 11 point, bold.
                Font Segoe_UI = new Font("Times New Roman", 11f, FontStyle.Bold
                    , GraphicsUnit.Point);

                SolidBrush brush2 = new SolidBrush(Color.Black);

                // The loop only finds the header cell whose column index equals e.ColumnIndex, so
                // at most one pass draws.
                for (x = 0; x < dataGridView1.ColumnCount; x++)
                    if (e.RowIndex < 0 && e.ColumnIndex == x)
                    {
                        if (x == cl && edit == 1)
                            brush = new SolidBrush(Color.Blue);
                        else
                            brush = new SolidBrush(Color.Black);
                        if (x == cl && edit == 1)
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[x].HeaderText, Segoe_UI, brush, rect, stringFormat);
                        e.Graphics.DrawRectangle(pPen, h, y, w, height);
                        e.Handled = true;
                        brush.Dispose();
                    }
                ///--------------------------------------------------
                for (x = 0; x < dataGridView1.RowCount; x++)
                    if (e.RowIndex == x && e.ColumnIndex == 0)
                    {
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[x].Cells[0].Value.ToString(), Segoe_UI, brush2, e.CellBounds, stringFormat);
                        e.Handled = true;
                        brush2.Dispose();
                    }
                ///-----------------------------------------------------------------
                for (int cols = 0; cols < dataGridView1.ColumnCount; cols++)
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == cols)
                    {
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawRectangle(pPen, h, y, w, height);
                        e.Handled = true;
                        brush2.Dispose();
                    }
            }
            catch { }

        }




        //----------------------------------



    }
}
