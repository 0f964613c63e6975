/*
 * Drives a Windows Forms screen that pages through records returned by ExtractCls, with header
 * fields in text boxes and detail lines in dataGridView1. load reads the record list and sets
 * position. It enables the navigation buttons from that position, then either clears the screen
 * and seeds an empty two-row grid or loads the current record and its details. enable_btn and
 * Disable_btn switch the form between editing and viewing: they call gen.DocRes with true or false
 * for the current txtID and recolour the form white or ButtonFace. write and read make the
 * matching change on the grid's columns. resize_dgv has to run after the grid has a DataSource,
 * because it indexes columns up to 8 and then stretches every other column around column 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using FastReport;
using FastReport.Preview;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtractNo : Form
    {
  
        private int tabxL;
        private int tabyL;
        private int tabH;
        private int tabW;
        private int dgvW;
        private int dgvH;
        private int dgvLocX;
        private int dgvLocY;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtContractorName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPrj;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label7;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpStartDate;
        private System.Windows.Forms.Label label6;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpEndDate;
        private System.Windows.Forms.Label label5;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button txtPosition;
        public System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtPrintfieled5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtPrintfieled4;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtPrintfieled3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtPrintfieled2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtPrintfieled1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDetales;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtExtraxtNo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnSearchCostCenter;
        public System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblTaxTotal;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblHajezTotal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Button btnTax;
        public System.Windows.Forms.TextBox txtTaxName;
        public System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button btnOrgin;
        private System.Windows.Forms.TextBox txtOrgin;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button btnTaxType;
        private System.Windows.Forms.TextBox txtTaxType;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txtContNo;
        private System.Windows.Forms.ToolStripButton btnViewCont;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.TextBox txtDescDetales;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.TextBox txtDescAmt;
        public System.Windows.Forms.TextBox txtPayDown;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblNewBalance;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblLastBalance;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnInsertTax;
        private System.Windows.Forms.Label lblContractorNet;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.ContextMenuStrip contextMenuAddNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFromContract;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFromFree;
        public System.Windows.Forms.TextBox txtHajezPersent;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;

        /// <summary>
        /// Form-level state: IsFree widens the set of grid columns that write() unlocks, adding
        /// columns 1, 2, 3 and 6 to column 4.
        /// </summary>
        private ALTENIX.PL.frmUnit Unit = new ALTENIX.PL.frmUnit();
        bool IsFree = false;
        string op = "";
        string JournalVocherOP = "";
        private DataTable LastNewBalance = new DataTable();
        decimal DescTax= 0M;
        String PrintMode = "";
        bool IsShow = false;
        #region MyRegion
        Tax tax = new Tax();

        #endregion

        public frmExtractNo()
        {
            // InitializeComponent has to run before auto(), because auto() assigns autocomplete
            // sources to text boxes that exist only once the designer code has built them.
            InitializeComponent();
            auto();

            
           // The tooltip helper gets both the form and toolTip1 before Apply_toolTip is called, so
           // both fields must be set first.
           ToolTripText tool= new ToolTripText();
           tool.frm = this;
           tool.tip = this.toolTip1;
           tool.Apply_toolTip();



           // GetAll walks the whole nested control tree, so text boxes inside tab pages and panels
           // are wired too. It matches the exact type, so any control derived from TextBox is not
           // included and keeps its normal colours.
           IEnumerable<Control> controls = this.GetAll(this, typeof(TextBox));
           foreach (Control control in controls)
           {
               if (control is TextBox)
               {
                   ((TextBox)control).LostFocus += new EventHandler(txt_leave);
                   ((TextBox)control).Enter += new EventHandler(txt_enter);
               }
           }


           // DoubleBuffered is a protected member of Control, so it can only be set on an existing
           // DataGridView through reflection with NonPublic and Instance flags. Turning it on
           // makes the grid draw off-screen first, which reduces flicker while it repaints.
           typeof(Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.Instance)
            .SetValue(dataGridView1, true, null);
        }



        /// <summary>
        /// Builds one suggestion list from the first column of every row in
        /// frmMain.get_main.Remarks and shares that same collection with txtRemarks, txtDetales and
        /// txtDescDetales. If the table has no rows, the boxes simply offer no suggestions.
        /// </summary>
        private void auto()
        {
            DataTable dt4 = new DataTable();

            dt4 = frmMain.get_main.Remarks;


            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow row in dt4.Rows)
            {
               
                col.Add(row[0].ToString());
            }

            // AutoCompleteSource must be CustomSource, or the boxes ignore the collection assigned
            // next.
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = col;

            txtDetales.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDetales.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDetales.AutoCompleteCustomSource = col;
            txtDescDetales.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDescDetales.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDescDetales.AutoCompleteCustomSource = col;

           
        }


        /// <summary>
        /// Recursive and depth-first: for each direct child it first collects matches from that
        /// child's descendants, then appends the direct children, and filters the whole sequence by
        /// exact runtime type. Containers such as panels are still descended into even though the
        /// filter drops them from the result. The sequence is lazy, so the tree is walked when it
        /// is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Enter and LostFocus handlers shared by every text box found in the constructor; they
        /// mark the focused box yellow and restore white when focus moves on.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Stretches every visible column except col so the grid fills its width, then relabels
        /// columns 3 to 5. Column widths are first frozen at their measured content width. The
        /// space left over after the other visible columns, column col and any vertical scroll bar
        /// is then split equally among those other columns.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;

            int TotalColunmWidth = 0;
            int RestOfSpace = 0;
            int RestOfCol = 0;
            int BorderWidth = 0;
            for (int col1 = 0; col1 < dgv.Columns.Count; col1++)
            {
                // Switching each column to DisplayedCells lets the grid measure its content width.
                // Reading that width and switching back to None fixes it as a plain width the
                // later loops can add to. MinimumWidth 2 lets a narrow column keep its measured
                // size.
                dgv.Columns[col1].MinimumWidth = 2;
                dgv.Columns[col1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int colw = dgv.Columns[col1].Width;
                dgv.Columns[col1].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[col1].Width = colw;
            }
            // Sums the widths of the columns that will be stretched and counts them; hidden
            // columns and column col are left out of both.
            for (int col1 = 0; col1 < dgv.Columns.Count; col1++)
            {
                if (dgv.Columns[col1].Visible && col != col1)
                {
                    TotalColunmWidth += dgv.Columns[col1].Width;

                    RestOfCol++;
                }
            }

            //if there is vertical scroll bar
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
                BorderWidth = SystemInformation.VerticalScrollBarWidth;
            else
                BorderWidth = 0;

            // Example: grid 1000 wide, four other visible columns totalling 600, column 0 at 50
            // and no scroll bar gives 350 to share. That is 87 each by integer division, with the
            // remaining 2 pixels unused.
            RestOfSpace = dgv.Width - TotalColunmWidth -
          dgv.Columns[col].Width - BorderWidth;

            // When the columns already overflow, nothing is stretched and the method returns here,
            // so the header texts below are set only when RestOfSpace is zero or more.
            if (RestOfSpace < 0) return;

            for (int col1 = 0; col1 < dgv.Columns.Count; col1++)
            {
                if (dgv.Columns[col1].Visible && col != col1)
                {
                    dgv.Columns[col1].Width += RestOfSpace / RestOfCol;
                    // Raising MinimumWidth to the new width stops the grid from later shrinking a
                    // stretched column below its share.
                    dgv.Columns[col1].MinimumWidth = dgv.Columns[col1].Width;
                }
            }
            // Column col goes back to sizing from its displayed cells, so it keeps following its
            // content while the others stay fixed.
            dgv.Columns[col].AutoSizeMode =
          DataGridViewAutoSizeColumnMode.DisplayedCells;
            // rdbQty picks which of the two header sets columns 3, 4 and 5 show. These lines
            // always address dataGridView1, whatever grid was passed in as dgv.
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
        /// Prepares the grid after a DataSource is bound. It needs at least nine columns, because
        /// column 8 is hidden and columns 0 to 5 are used by auto_size_col.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                // NotSortable stops header clicks from reordering rows, so the numbers row_num
                // writes into column 0 stay in sequence.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dataGridView1.Columns[8].Visible = false;
            
            // read() locks every column, so a freshly laid-out grid starts in view mode until
            // write() reopens columns.
            read();

            // Column 0 holds the row numbers from row_num, centred on the same ButtonFace colour
            // as the read-only form.
            dgv.Columns[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   
            auto_size_col(dgv, 0);
        }

        /// <summary>
        /// View-mode grid state: every column read-only, whole-row selection, and ButtonFace
        /// backgrounds to match Disable_btn.
        /// </summary>
        private void read()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
            tabPage1.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }

        /// <summary>
        /// Edit-mode grid state. Only the columns listed here are reopened; every other column
        /// keeps the ReadOnly flag set by read(). RowHeaderSelect lets single cells be selected so
        /// they can be edited.
        /// </summary>
        private void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            // Column 4 is editable in every edit session. When IsFree is set, columns 1, 2, 3 and
            // 6 are opened as well.
            dataGridView1.Columns[4].ReadOnly = false;
            if (IsFree)
            {
                    dataGridView1.Columns[1].ReadOnly = false;
                    dataGridView1.Columns[2].ReadOnly = false;
                dataGridView1.Columns[3].ReadOnly = false;
                dataGridView1.Columns[4].ReadOnly = false;
                dataGridView1.Columns[6].ReadOnly = false;
            }
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Puts the form in view mode. It calls gen.update_all_balance, then gen.DocRes with false
        /// for the current txtID, and hides lblRes. Save, row deletion and row moving are disabled,
        /// and all header inputs are locked.
        /// </summary>
        private void Disable_btn()
        {
            Gen gen = new Gen();
            gen.update_all_balance();
            lblRes.Visible = false;

            gen.DocRes(txtID.Text, "ExtractNo", false);

            // btnNext, btnBack, btnfirstest and btnLastest are not switched back on here. In the
            // shown code, load is what enables them from txtPosition.
            btnReload.Enabled = true;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnDelRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;

            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;

            txtRemarks.ReadOnly = true;
            dtpDate.Enabled = false;
            dtpEndDate.Enabled = false;
            dtpStartDate.Enabled =false;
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
        }

        /// <summary>
        /// Puts the form in edit mode. This is the counterpart of Disable_btn, and both call
        /// gen.update_all_balance before gen.DocRes. Here DocRes is passed true, and lblRes shows
        /// this machine's name next to its label text.
        /// </summary>
        private void enable_btn()
        {
            Gen gen = new Gen();
            gen.update_all_balance();

            gen.DocRes(txtID.Text, "ExtractNo", true);
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;

            // While editing, Save, row deletion and row moving are on. New, Delete, Edit, Print,
            // record paging and the position box are off, so the shown record cannot change under
            // the edit.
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
            this.BackColor = Color.White;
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

            // The previous and new balance labels are blanked while editing.
            lblNewBalance.Text = "";
            lblLastBalance.Text = "";

            btnInsertTax.Enabled = true;
            // Focus goes to the contractor name so typing can start straight away.
            txtContractorName.Focus();
        }

        /// <summary>
        /// A picker whose text is empty or the all-zero date placeholder is reset to the current
        /// date and time; any other value is left alone.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = System.DateTime.Now;
        }

        /// <summary>
        /// Fills the default header fields from row 0 of the settings table: columns 0 to 4 go into
        /// text boxes, and column 17 is parsed as a Boolean for chkEnglish. The table must have at
        /// least one row, and column 17 must hold text Convert.ToBoolean accepts such as "True" or
        /// "False", or the call throws.
        /// </summary>
        private void getSeting()
        {
            DataTable dt = new DataTable();
            SubContractor sc = new SubContractor();
            dt = sc.getSubContractExtractSetting();
            txtTaxID.Text = dt.Rows[0][0].ToString();
            txtTaxName.Text = dt.Rows[0][1].ToString();
            txtTax.Text = dt.Rows[0][2].ToString();
            txtOrgin.Text = dt.Rows[0][3].ToString();
            txtTaxType.Text = dt.Rows[0][4].ToString();
            chkEnglish.Checked = Convert.ToBoolean(dt.Rows[0][17].ToString());
        }
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        Coast cst = new Coast();
        records rec = new records();
        DataTable Point_DT = new DataTable();

        Gen gen = new Gen();
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        ExtractCls Extract = new ExtractCls();

        /// <summary>
        /// position is the zero-based index of the shown record in dt, and txtPosition shows
        /// position + 1. When mode is 0, load moves to the last record.
        /// </summary>
        public int position = 0;
        public int mode = 0;
        private int stopCol = 0;
        public int edit = 0;
        /// <summary>
        /// rdbQty decides which header set auto_size_col writes over columns 3 to 5.
        /// </summary>
        private bool rdbQty = false;
        private bool chkAmtIncTax = false;
        private string ContractorID = "";
        private string HajezID = "";
        private string contID = "";
        private string HajezPercent = "";
        private string amt3 = "";
        private string amt4 = "";
        private string amt5 = "";
        private string amt7 = "";
        private bool IsFallScreen = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens the screen. It checks the user's rights, maximises the form and fixes empty dates,
        /// then loads the default settings and the record list. Finally it either shows the current
        /// record with its details or, when there are no records, an empty two-row grid.
        /// </summary>
        private void load()
        {
           
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;  

            // Column 6 of the first row returned for the current user is read as a Boolean; when
            // it is false, chkChecked cannot be changed.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
            Point_DT = gen.get_owner();

            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form see key presses before the focused control does.
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            dateTextValidate(dtpDate);
            dateTextValidate(dtpStartDate);
            dateTextValidate(dtpEndDate);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            getSeting();

            
                    // With mode 0 the position jumps to the last row. For example, 5 rows give
                    // position 4 and txtPosition "5". With no rows, position becomes -1 and the
                    // text "0", which the next line turns into "1".
                    dt = Extract.getLastExtractNo();
                    if (mode == 0)
                    {
                        position = dt.Rows.Count - 1;
                        txtPosition.Text = (position + 1).ToString();
                    }
                    if (txtPosition.Text == "0") txtPosition.Text = "1";


                    // Next and Last are enabled only when the displayed number is below the row
                    // count, for example "3" of 5. Back and First are enabled only when it is
                    // above 1. These lines only ever enable buttons and never disable them.
                    if (System.Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (System.Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                // With no records, Edit, Print, Delete and attachments stay off. The screen is
                // cleared and the details for the current txtID are read.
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
                    dt1 = Extract.getExtractDetales(txtID.Text);
                    // If there are no detail rows, two blank rows are added so the grid has lines
                    // to number and lay out. The return below then skips loading any record.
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

                // With records present, the current record and its details are loaded before
                // resize_dgv lays out the bound columns.
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();

                resize_dgv(dataGridView1);
            
            
        }

        /// <summary>
        /// Writes a 1-based running number into column 0 of every grid row; for example, the two
        /// seeded blank rows become "1" and "2".
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }

       
    }
}
