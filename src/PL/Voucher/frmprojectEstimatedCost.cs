/*
 * A Windows Forms screen for browsing, creating, editing, saving and deleting estimated-cost
 * cards. Each card has a header (number, project, remarks) and a grid of line items, and the
 * amount column (index 3) is totalled in a custom-painted last row. The card list is loaded into
 * dt and indexed by position. The current card's items are loaded into dt1, bound to
 * dataGridView1, and always end with one blank row that serves as the totals row. The edit field
 * switches between browse mode (0, via Disable_btn and read) and edit mode (1, via enable_btn and
 * write), and most grid and key handlers check it. Saving goes through a BackgroundWorker that
 * marshals straight back to the UI thread to run save while a modal loading dialog is open.
 */
namespace ALTENIX.PL.Voucher
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ALTENIX.BL;
    using ALTENIX.Properties;
    using ALTENIX.PL.Account;



    /// <summary>
    /// State lives in fields rather than parameters: helpers read txtNo, position, dt, dt1,
    /// Point_DT and edit directly, so the order in which handlers set these fields decides what
    /// gets loaded or saved.
    /// </summary>
    public class frmprojectEstimatedCost : Form
    {

        /// <summary>
        /// Checked only in btnSave_Click, which returns without saving while it is true.
        /// </summary>
        private bool error = false;

        /// <summary>
        /// Used by the Return-key project lookup in frmClaims_KeyDown.
        /// </summary>
        Project prj = new Project();
        Gen set1 = new Gen();
        
        /// <summary>
        /// Stop column chosen with Ctrl+S in the grid. When nonzero, Return advances only up to
        /// this column before wrapping to the next row, and the columns after it are tinted orange.
        /// Zero means no stop, so every column is used.
        /// </summary>
        private int stopCol = 0;
      
        /// <summary>
        /// Used by txtprj_Leave to check that the typed project exists.
        /// </summary>
        private records rec = new records();
     
        /// <summary>
        /// 1 while a card is being created or edited, 0 while browsing. Grid handlers, painting and
        /// the close prompt all branch on it.
        /// </summary>
        public int edit = 0;

        private Button btnEdit;
        private ToolTip toolTip1;
        private Button btnSave;
        public Button txtPosition;
        private Button btnDelete;
        private Button btnLastest;
        private Label label14;
        private Label label7;
        private DataGridView dataGridView1;
        public Button btnReload;
        public Button btnBack;
        public Button btnNext;
        private Button btnNew;
        private Button btnExit;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button btnfirstest;
        private Button btnSearch;
        private TextBox txtprj;
        private Label label2;
        private Label label3;
        public TextBox txtRemarks;
        private Label label5;
        public TextBox txtNo;
        private Button btnPrint;
        private Button btnEmportFromExel;
        private Button btnExportToExel;
        private Button btnSerachPrj;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private IContainer components = null;
        Gen gen = new Gen();
        /// <summary>
        /// Card header list. Row [position] supplies the number, project and remarks in columns 0
        /// to 2, and its row count bounds every navigation check.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Line items of the current card and the grid's data source. Its last row is a blank row
        /// that CellPainting draws as totals and that loops skip with Count - 1.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Owner settings. The text in column 18 of its first row is pasted after "0." in format
        /// strings, so it sets the decimal part of amounts. For example, "00" makes the pattern
        /// {0:#,0.00}, turning 1234.5 into "1,234.50".
        /// </summary>
        DataTable Point_DT = new DataTable();

        /// <summary>
        /// Zero-based index of the shown card in dt. txtPosition displays position + 1, and several
        /// handlers rebuild position from that text.
        /// </summary>
        public int position = 0;
        /// <summary>
        /// When 0, load jumps to the last card. Any other value keeps whatever position the caller
        /// set before the form was shown.
        /// </summary>
        public int mode = 0;

        private projectEstimatedCost acc = new projectEstimatedCost();

        //--------------------------------------
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        /// <summary>
        /// Restores the white background set by txt_enter. The constructor hooks it to LostFocus
        /// rather than Leave.
        /// </summary>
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
        /// Recursively collects descendants at every depth, deepest levels first and direct
        /// children last, and keeps only controls whose runtime type is exactly type, so subclasses
        /// of type are not returned.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            // For example, the form holds tabControl1, which holds tabPage1, which holds txtprj,
            // txtNo and txtRemarks. The recursion reaches tabPage1's children, so all three
            // TextBoxes are returned although none is a direct child of the form.
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        //--------------------------------------
        //--------------------------------------

        frmLoading1 loading = new frmLoading1();

        /// <summary>
        /// Builds the controls, applies tooltips through ToolTripText, fills the autocomplete lists
        /// and wires the focus highlighting. No card data is read here; that happens in load when
        /// the form is shown.
        /// </summary>
        public frmprojectEstimatedCost()
        {
            InitializeComponent();
            ToolTripText tip = new ToolTripText();
            tip.frm = this;
            tip.tip = toolTip1;
            tip.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected property, so it is set through reflection. This
            // reduces flicker while the grid repaints through the custom CellPainting handler.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dataGridView1, true, null);

           
            // GetAll recurses, so the TextBoxes inside tabPage1 get the yellow focus highlighting
            // as well.
            var grouptextboxes = GetAll(this, typeof(TextBox));
            // Then loop through grouptextboxes and add your handlers:
            foreach (Control c in grouptextboxes)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)c).Enter += new EventHandler(txt_enter);
                }
            }
           
         }
        //--------------------------------
        void auto()
        {
            records rec = new records();
            DataTable dt = new DataTable();
            DataTable dt22 = new DataTable();
            // Suggestions come from tables held by frmMain.get_main. Only column 0 of each row is
            // added, project names to txtprj and remarks to txtRemarks.
            dt22 = frmMain.get_main.prjCard;
            dt = frmMain.get_main.Remarks;
            AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
            AutoCompleteStringCollection stringCollection1 = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows) { stringCollection1.Add(row[0].ToString()); }
            foreach (DataRow row in dt22.Rows) { stringCollection.Add(row[0].ToString()); }
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = stringCollection1;

            txtprj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtprj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtprj.AutoCompleteCustomSource = stringCollection;
        }
        //--------------------------------
        void read()
        {
            // Browse layout: whole-row selection and every column read-only.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }
        //--------------------------------
        void write()
        {
            // Edit layout: only column 3, the amount, becomes editable, and all other columns keep
            // the read-only flag set by read. This assumes the grid has at least four columns,
            // otherwise the index throws.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[3].ReadOnly = false;
        }
        //--------------------------------
        void auto_size_col(DataGridView dgv, int col)
        {
            // Gives col a content-sized width and spreads the remaining grid width evenly over the
            // other visible columns.
            if (dgv.ColumnCount == 0) return;
            int w = 0;
            int aw = 0;
            int sw = 0;
            int sh = 0;

            // First pass: measure each column by briefly switching it to DisplayedCells, then
            // freeze that width with AutoSizeMode None so later changes are manual.
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                dgv.Columns[j].MinimumWidth = 2;
                dgv.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w1 = dgv.Columns[j].Width;
                dgv.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[j].Width = w1;
            }
            // aw sums the widths of visible columns other than col, and w counts them.
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                if (dgv.Columns[j].Visible && col != j)
                {
                    aw = aw + dgv.Columns[j].Width;
                    w++;
                }
            }
            // Room for the vertical scroll bar is reserved only when the visible rows are taller
            // than the grid.
            if (dgv.Height >= (dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible)))
            {
                sh = 0;
            }
            else
            {
                sh = SystemInformation.VerticalScrollBarWidth;
            }
            // sw is the leftover width. Example: a grid 1000 wide, col at 40 and three other
            // visible columns summing 600 with no scroll bar gives sw = 1000 - 600 - 40 - 0 = 360,
            // so each of the three gains 120.
            sw = dgv.Width - aw - dgv.Columns[col].Width - sh;

            // When the content is already wider than the grid, the measured widths are kept as
            // they are.
            if (sw < 0) return;
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                if (dgv.Columns[j].Visible && col != j)
                {
                    // Integer division drops the remainder, so up to w - 1 pixels stay unfilled.
                    // Each new width also becomes the column's minimum, so the column cannot
                    // shrink below it later.
                    dgv.Columns[j].Width += sw / w;
                    dgv.Columns[j].MinimumWidth = dgv.Columns[j].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        //--------------------------------
        void resize_dgv(DataGridView dgv)
        {
            // Sorting is turned off so rows keep their order and the totals row stays last. This
            // method calls read, so callers that need edit mode must call write afterwards, as
            // btnEdit_Click and btnNew_Click do.
            foreach (DataGridViewColumn cl in dataGridView1.Columns)
            {
                cl.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            dataGridView1.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        //--------------------------------
        void row_num(DataGridView dgv)
        {
            // Writes 1-based numbers into column 0 of every row, the totals row included;
            // CellPainting later draws these values.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }
        //-----------------------------------------
        public void get_last_pruch_deteles()
        {
            // Clearing rows or columns throws while the grid is data-bound, so the exception is
            // swallowed. Rebinding below replaces both anyway.
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }

            // Reads the items of the card whose number is in txtNo, so txtNo must already be set,
            // which get_last_pruch_no does.
            dt1 = acc.getLast_projectEstimatedCostDetales(txtNo.Text);

            // An empty card gets two blank entry rows. With the totals row added next, the grid
            // shows three rows.
            if (dt1.Rows.Count == 0)//if the card is empty creat blank Rows for new recorde or edit
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            // This trailing blank row becomes the totals row drawn by CellPainting.
            dt1.Rows.Add(); // creat blank row for last balans

            dataGridView1.DataSource = dt1;
            // call_balance reads the grid cells rather than dt1, so it has to run after binding.
            call_balance();
         
            auto_size_col(dataGridView1, 0);
            resize_dgv(dataGridView1);
        }
        //----------------------------------------------
        public void get_last_pruch_no()
        {
            // Copies the number, project and remarks from dt row [position]. It does nothing when
            // dt is empty; a position outside dt's range throws to the caller.
            if (dt.Rows.Count > 0)
            {
                txtNo.Text = dt.Rows[position][0].ToString();
                txtprj.Text = dt.Rows[position][1].ToString();
                txtRemarks.Text = dt.Rows[position][2].ToString();

            }
        }
        //----------------------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the shared project search dialog; select == 1 means a project was picked.
                frmPrjGenSearch.get_GenSearch.ShowDialog();
                if (frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    txtprj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                    txtprj.Focus();

                    // A project may be attached to one card only. The check receives the current
                    // number, and when it returns a row, column 0 of that row is the card already
                    // holding the project. The box is cleared and the handler stops.
                    if (acc.chkPrjinprojectEstimatedCost(txtprj.Text, txtNo.Text).Rows.Count > 0)
                    {

                        frmOK.get_Ok.lblText.Text = "المشروع " +txtprj.Text+" محدد مسبقاً في البطاقة رقم " + acc.chkPrjinprojectEstimatedCost(txtprj.Text, txtNo.Text).Rows[0][0].ToString(); 
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        txtprj.Clear();
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    bool failed = false;
                    // The current grid is written back first: deleteprojectEstimatedCostDetales is
                    // called for the number, then insertprojectEstimatedCostDetales for each row
                    // with a non-empty item in column 1. The totals row is excluded.
                    acc.deleteprojectEstimatedCostDetales(txtNo.Text);
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        try
                        {
                            if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                                acc.insertprojectEstimatedCostDetales(txtNo.Text, dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                        }
                        catch { failed = true; }
                    }
                    // Insert failures are collected during the loop and reported once through the
                    // catch below. insertCosttoprojectEstimatedCostDetales is then not called.
                    if (failed) throw new Exception("فشل حفظ بعض بنود البطاقة، يرجى المحاولة من جديد");
                    // After insertCosttoprojectEstimatedCostDetales, the grid is reloaded. write
                    // is needed because get_last_pruch_deteles ends in read through resize_dgv.
                    acc.insertCosttoprojectEstimatedCostDetales(txtNo.Text);
                    get_last_pruch_deteles();

                    write();

                }

            }
            catch (Exception ex)
            {
                frmOK.get_Ok.lblText.Text = ex.Message;
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        //-------------------------------------------
        private void frmClaims_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is turned on in load, so these keys reach the form before the focused
            // control.
            if (e.KeyData == Keys.Return)
            {
                // Return in the project box: a search with exactly one match takes that project
                // directly; otherwise the search dialog opens prefilled with the typed text.
                if (txtprj.Focused)
                {
                    // The search runs once to count and again to read the name. Empty text never
                    // takes the direct path.
                    if (prj.get_all_prj_gen_search(txtprj.Text).Rows.Count == 1 && txtprj.Text!=string.Empty)
                    {
                        txtprj.Text = prj.get_all_prj_gen_search(txtprj.Text).Rows[0][0].ToString();

                        if (acc.chkPrjinprojectEstimatedCost(txtprj.Text, txtNo.Text).Rows.Count > 0)
                        {

                            frmOK.get_Ok.lblText.Text = "المشروع " + txtprj.Text + " محدد مسبقاً في البطاقة رقم " + acc.chkPrjinprojectEstimatedCost(txtprj.Text, txtNo.Text).Rows[0][0].ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            txtprj.Clear();
                            return;
                        }

                        // This path calls insertCosttoprojectEstimatedCostDetales without first
                        // writing the grid rows back, unlike btnSearch_Click.
                        Cursor.Current = Cursors.WaitCursor;
                        acc.insertCosttoprojectEstimatedCostDetales(txtNo.Text);
                        get_last_pruch_deteles();

                        write();
                    }
                    else
                    {
                        frmPrjGenSearch.get_GenSearch.txtSearch.Text = txtprj.Text;
                        frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            txtprj.Text = frmPrjGenSearch.get_GenSearch.prjName;

                            if (acc.chkPrjinprojectEstimatedCost(txtprj.Text, txtNo.Text).Rows.Count > 0)
                            {

                                frmOK.get_Ok.lblText.Text = "المشروع " + txtprj.Text + " محدد مسبقاً في البطاقة رقم " + acc.chkPrjinprojectEstimatedCost(txtprj.Text, txtNo.Text).Rows[0][0].ToString();
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtprj.Clear();
                                return;
                            }

                            Cursor.Current = Cursors.WaitCursor;
                            acc.insertCosttoprojectEstimatedCostDetales(txtNo.Text);
                            get_last_pruch_deteles();

                            write();
                        }
                    }

                }

                // Outside the grid, Return acts like Tab and the key is suppressed. Inside the
                // grid it is only suppressed, so dataGridView1_PreviewKeyDown controls movement.
                if (e.KeyData == Keys.Return && !dataGridView1.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && dataGridView1.Focused)
                    e.SuppressKeyPress = true;

            }

            // PerformClick does nothing on a disabled button, so these shortcuts follow the same
            // mode rules as the toolbar.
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
            // && binds tighter than ||, so this reads as (Left and browsing) or (Right and
            // browsing). In browse mode the arrow keys are marked handled after navigating.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;

        }
        /// <summary>
        /// Formatted total of column 3, kept as text so CellPainting can draw it without
        /// recomputing.
        /// </summary>
        string amt1 = "";
        //--------------------------------
        void call_balance()
        {
            // Sums column 3 over every row except the last, skipping cells that do not parse.
            // Example: "1,200.50", "" and "300" give 1500.5, which becomes "1,500.50" when
            // Point_DT column 18 holds "00".
            double x;
            double balans = 0;

            try
            {
                // الحسابات
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (Double.TryParse(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), out x))
                        balans = balans +
                          Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());

                      
                }



                // Any failure, such as Point_DT having no rows before load, is swallowed and amt1
                // keeps its previous text.
                amt1 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(balans)));

            }
            catch { }

        }
        //--------------------------------
        void load()
        {            
            Cursor.Current = Cursors.WaitCursor;
            // Point_DT must be filled before amounts are formatted, because call_balance and
            // Decimal_Point both read it.
            Point_DT = gen.get_owner();
            this.BringToFront(); this.Focus();
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            // dt is refreshed here and is the list that every navigation handler indexes.
            dt = acc.get_last_projectEstimatedCostNo();
            if (mode == 0) { position = dt.Rows.Count - 1; txtPosition.Text = (position + 1).ToString(); }
            // With no cards, position is -1 and the label would read 0, so it shows 1 instead.
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            // These tests only enable buttons, never disable them. That is why btnReload_Click
            // disables all four navigation buttons before calling load.
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count) { btnNext.Enabled = true; btnLastest.Enabled = true; }
            if (Convert.ToInt32(txtPosition.Text) > (1)) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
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
                // With no cards, the method returns before the header fields and grid are touched.
                return;
            }
            get_last_pruch_no();
            get_last_pruch_deteles();

            resize_dgv(dataGridView1);

       
        }

        //--------------------------------

        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                // With position 0, the displayed number is 1 and 1 <= 2 always holds, so next and
                // last are enabled.
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2)) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
            }
            catch { }
        }
        //-------------------------------------------
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The navigation handlers swallow exceptions, such as a position past the end of dt,
            // and leave the screen as it was.
            try
            {
                position--;
                // txtPosition still shows the old number here. Moving from index 2 to 1, it reads
                // 3, and 3 <= 1 + 2 holds, so next and last are enabled.
                if (Convert.ToInt32(txtPosition.Text) <= (position + 2)) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }


                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        //-------------------------------------------
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                // The displayed number is advanced from its own text rather than from position, so
                // the two stay in step only if they agreed before.
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= (dt.Rows.Count - 1)) { btnNext.Enabled = false; btnLastest.Enabled = false; }

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        //-------------------------------------------
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last index of dt; with no cards this is -1 and the header read
                // below is skipped.
                position = dt.Rows.Count - 1;

                txtPosition.Text = (position + 1).ToString();
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= (dt.Rows.Count - 1)) { btnNext.Enabled = false; btnLastest.Enabled = false; }

                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count) { btnNext.Enabled = false; btnLastest.Enabled = false; }
            }
            catch { }
        }
        //--------------------------------
        void enable_btn()
        {
            // Edit layout: header fields, save, project search and import are on; navigation, new,
            // edit, delete, print, export and card search are off. White backgrounds mark edit
            // mode.
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            txtprj.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnSearch.Enabled = true;
            btnDelete.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            btnSerachPrj.Enabled = false;

            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
        }
        //--------------------------------
        void Disable_btn()
        {
            // Browse layout. Navigation buttons are left alone here, and callers set them from
            // position afterwards.
            btnSearch.Enabled = false;
            btnReload.Enabled = true;
            txtprj.Enabled = false;
            txtRemarks.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnPrint.Enabled = true;
            btnEmportFromExel.Enabled = false;
            btnExportToExel.Enabled = true;
            btnSerachPrj.Enabled = true;

            //----------------------

            tabPage1.BackColor = SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;

        }
        //--------------------------------
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // A true result from gen.UserCmdMsg ends the handler before the read-only check.
            if (gen.UserCmdMsg("10",3))
                return;
            // Column 4 of the current user's row is parsed as a boolean; true means read-only and
            // editing is refused with a message. A missing row or non-boolean text throws.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                txtprj.Focus();
                // A grid with no rows gets ten blank rows so there is something to type into.
                if (dataGridView1.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++) dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;

                  
                }
                dt = acc.get_last_projectEstimatedCostNo();
                // resize_dgv makes every column read-only, so write has to come after it to reopen
                // column 3.
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                edit = 1;
                enable_btn();
                write();

            }
        }
        //--------------------------------
        private void btnExit_Click(object sender, EventArgs e)
        {
            // In edit mode, Exit asks for confirmation. On yes it returns to browse mode and keeps
            // the form open; the grid is not reloaded here.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_projectEstimatedCostNo();
                    read();
                    Disable_btn();

                    // The button states are rebuilt from the displayed number. Example with 5
                    // cards at display 4: 4 >= 4 disables next and last, then 4 <= 4 enables them
                    // again, so the second test wins.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1)) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1)) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    edit = 0;
                }

            }
            else
                Close();
        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            // All four navigation buttons are switched off so load can enable only the ones that
            // apply. In edit mode load is skipped, and only the settings and column widths are
            // refreshed.
            Point_DT = gen.get_owner();
            btnNext.Enabled = false; btnBack.Enabled = false; btnLastest.Enabled = false; btnfirstest.Enabled = false;
            if (edit == 0) load();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        //--------------------------------
        private void frmClaims_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }
        //--------------------------------
        private void frmClaims_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close while editing asks the same question; anything other than yes cancels the
            // close.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
                
            }

        }
        //--------------------------------
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }

           
             // In edit mode, a click on the number column selects whole rows, and any other column
             // returns to cell selection so the amount can be edited.
             if (c == 0 && edit == 1)
            { dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect; }
            else
                 if (edit == 1)
                {
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
           
        }
        //-----------------------------------------
        //-----------------------------------------
        void chk_numiric(int cell)
        {
            // EndEdit commits the typed value first so FormattedValue reflects it. Text that does
            // not parse as a decimal in the current row's cell is blanked, and an empty cell stays
            // empty.
            dataGridView1.EndEdit();
            decimal r;
            bool test = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out r);
            if (!test) dataGridView1.CurrentRow.Cells[cell].Value = "";

        }

        //------------------------------------
        void Decimal_Point(int cell, int col)
        {
            // Reformats a parseable value in the current row's cell using the pattern from
            // Point_DT column col. Example: "1234.5" with "00" becomes "1,234.50", stored as text.
            dataGridView1.EndEdit();
            Decimal r;
            bool test = Decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out r);
            if (test) dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));

        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 1)
            {
                // Always reformats column 3 of the current row, whichever column just finished
                // editing.
                Decimal_Point(3, 18);
            }
        }
        //--------------------------------
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // In edit mode, any cell outside column 0 gets an orange header and a yellow cell;
            // CellLeave resets them.
            int c = dataGridView1.CurrentCell.ColumnIndex;

                if (c != 0 && edit == 1)
                {
                    DataGridViewColumn column = dataGridView1.Columns[c];
                    column.HeaderCell.Style.BackColor = Color.Orange;
                    column.HeaderCell.Style.ForeColor = System.Drawing.Color.Blue;
                    dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                    dataGridView1.CurrentCell.Style.ForeColor = System.Drawing.Color.Blue;

                }
           
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Each cell's tooltip mirrors its value. A null value throws and is skipped by the
                // catch.
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }

        }


        //--------------------------------

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focusing the grid pulls focus out of the editing control so EndEdit can commit.
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();


            try
            {
                int c = dataGridView1.CurrentCell.ColumnIndex;
                int r = dataGridView1.CurrentCell.RowIndex;
                if (c != 0)
                {
                    DataGridViewColumn column = dataGridView1.Columns[c];
                    column.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    column.HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = System.Drawing.Color.Black;
                }

                // Amount formatting runs only in edit mode, but the numeric check and total below
                // run on every cell leave.
                if (edit == 1)
                {
                    Decimal_Point(3, 18);

                }


            }
            catch { }
            // Every cell's own Style is cleared so no highlight survives. This walks all cells on
            // each leave, so the cost grows with rows times columns.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    if (dataGridView1.Rows[i].Cells[j].HasStyle)
                    {
                        dataGridView1.Rows[i].Cells[j].Style = null;
                    }
                }
            }




            // The current row's amount is blanked if it is not numeric, then the total is
            // recomputed so the footer follows each edit.
            chk_numiric(3);
            call_balance();
            
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            // A right-click on a non-empty grid opens the column-sum menu at the mouse position.
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right
   )
            {
                contextMenuStrip2.Show(System.Windows.Forms.Cursor.Position);
            }

        }


        //--------------------------------
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            { 
            // Custom drawing for headers, column 0 and the last row. Each loop matches only the
            // cell currently being painted, and e.Handled stops the default drawing. If
            // CurrentCell is null, the read below throws before e.Handled is set, so the grid
            // paints that cell normally.
            SolidBrush brush = new SolidBrush(Color.Black);
            int x = dataGridView1.CurrentCell.ColumnIndex;
            StringFormat strFmt = new StringFormat();
            strFmt.Alignment = StringAlignment.Center;
            int X;
            int Y = e.CellBounds.Y;
            X = e.CellBounds.X;
            int Width = e.CellBounds.Width;
            int Height = e.CellBounds.Height;
            // Header and totals text is drawn 5 pixels below the cell top.
            RectangleF r = new RectangleF(X, Y + 5, Width, Height);
            System.Drawing.Pen p = new System.Drawing.Pen(dataGridView1.GridColor, 1); //color DataGridView cell boader
            // 1). column Header Painting
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    // In edit mode, the header of the current cell's column is drawn with blue
                    // text on the selectedColumn image.
                    if (i == x && edit == 1) brush = new SolidBrush(Color.Blue); else brush = new SolidBrush(Color.Black);
                    if (i == x && edit == 1) { e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds); }
                    else { e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds); }

                    e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font, brush, r, strFmt);

                    e.Graphics.DrawRectangle(p, X, Y, Width, Height);
                    e.Handled = true; brush.Dispose();

                }

            }
            // 2). column Identifier painting

            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // Column 0 cells get the header background and show the row number written by
                // row_num. A null value throws and is caught.
                if (e.RowIndex == i && e.ColumnIndex == 0)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush brush2 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), font, brush2, e.CellBounds, strFmt);

                    e.Handled = true; brush2.Dispose();
                }
            }
            //3 Painting last Row (totals)

            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                // The totals row is drawn last, so its column 0 is painted over with background
                // and border. Column 3 shows amt1, column 1 a fixed label, and the other cells
                // stay blank.
                if (e.RowIndex == (dataGridView1.Rows.Count - 1) && e.ColumnIndex == i)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush brush2 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (i == 3) e.Graphics.DrawString(amt1, font, brush2, r, strFmt);
                    else if (i == 1) e.Graphics.DrawString("مجـــاميــع", font, brush2, r, strFmt);
                    e.Graphics.DrawRectangle(p, X, Y, Width, Height);
                    e.Handled = true; brush2.Dispose();
                }
            }
            }
            catch { }
        }
        //---------------------------------------------
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // Opens frmColumnsSearch on the double-clicked column. isNum is set for column 4,
                // enable_replace for read-only columns. Any open form named frmColumnsSearch is
                // closed first so only one is shown.
                int c = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (c == 4) frm.isNum = true;
                if (dataGridView1.Columns[c].ReadOnly) frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[c].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                System.Windows.Forms.Form openForm = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (openForm != null) openForm.Close();
                frm.Show(this);
            }
        }


        //--------------------------------
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                // The editing TextBox is reused between cells, so the handler is removed before it
                // is added to avoid stacking copies. Keys typed while editing then reach
                // dataGridView1_PreviewKeyDown.
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
        }
        //--------------------------------
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0) { return; }
            int r = -1;
            int SearchRow = -1;
            int SearchCol = -1;
            // Without a current cell, the indices fall back to 0.
            try
            {
                r = dataGridView1.CurrentCell.RowIndex;
                SearchRow = dataGridView1.CurrentCell.RowIndex;
                SearchCol = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                r = 0;
                SearchRow = 0;
                SearchCol = 0;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F12) { dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index)); }
            if (e.KeyCode == Keys.Return) dataGridView1.EndEdit();
            // Ctrl+S makes the current column the stop column and tints the columns after it
            // orange; the catch resets stopCol if that fails.
            if (e.KeyData == (Keys.Control | Keys.S) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++) dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }

            }
            // Return on any row except the totals row moves the cursor to the next input position.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int colCount = 0;
                // Example with 5 columns and stopCol 3: colCount is 4, so Return moves from column
                // 2 to 3, and from column 3 it wraps to column 1 of the next row.
                if (stopCol == 0) colCount = dataGridView1.ColumnCount; else colCount = stopCol + 1;
                int c = dataGridView1.CurrentCell.ColumnIndex;
                int r2 = dataGridView1.CurrentCell.RowIndex;
                int r1 = dataGridView1.CurrentCell.RowIndex;


                if (c < colCount - 1)
                {
                    // Each pass that finds column c + 1 hidden advances c, so a run of hidden
                    // columns is skipped before the final step.
                    for (int i = c; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[c + 1].Visible) { c = c + 1; }

                    c = c + 1;
                }
                else
                {
                    // Wrapping goes to column 1 because column 0 holds row numbers.
                    c = 1;
                    r2 = r2 + 1;
                }
                // Moving onto the totals row first appends a blank row to dt1 and rebinds. The new
                // row becomes the totals row, and the one reached becomes an input row.
                if (r2 == dataGridView1.RowCount - 1) { dt1.Rows.Add(); dataGridView1.DataSource = dt1; row_num(dataGridView1); }
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[c, r2];
                }
                catch
                {

                    // If the move fails and the cursor was just above the totals row, another row
                    // is added, then the cursor goes to column 1 of the row after r2.
                    if (r1 == dataGridView1.RowCount - 2) { dt1.Rows.Add(); dataGridView1.DataSource = dt1; row_num(dataGridView1); }
                    dataGridView1.CurrentCell = dataGridView1[1, r2 + 1];
                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) { dataGridView1.EndEdit(); }

            //-----------------
        }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            int SearchRow = dataGridView1.CurrentCell.RowIndex;
        }
        //--------------------------------
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Re-applies the stop-column tint after each binding; nothing happens while no stop
            // column is set.
            if (stopCol == 0) return;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++) dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }
        //--------------------------------
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Grid rows can never be deleted with the keyboard.
            e.Cancel = true;
        }

        //--------------------------------
        private void btnNew_Click(object sender, EventArgs e)
        {

            // The same read-only check as editing, without the UserCmdMsg call.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                edit = 1;
                // The new number is the first cell of projectEstimatedCostNo's result, and
                // projectEstimatedCost_no is then called with it before the grid is rebuilt.
                txtNo.Text = acc.projectEstimatedCostNo().Rows[0][0].ToString();
                txtprj.Focus();
                acc.projectEstimatedCost_no(txtNo.Text);
                txtRemarks.Clear();
                txtprj.Clear();

                try
                {
                    dataGridView1.Rows.Clear();
                    dataGridView1.Columns.Clear();
                }
                catch { }
                dataGridView1.DataSource = null;
                dt = acc.get_last_projectEstimatedCostNo();
                dt1 = acc.getLast_projectEstimatedCostDetales(txtNo.Text);
                // Ten blank rows are added. No separate totals row is added, so the last of the
                // ten is painted as totals.
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                dataGridView1.DataSource = dt1;

                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                write();
                try
                {
                    // The label shows dt's count after the refresh; position is not changed here,
                    // and save later rebuilds it from this label.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch { txtPosition.Text = "1"; }
                call_balance();
                enable_btn();
            }
        }
        //--------------------------------
        private void frmClaims_Shown(object sender, EventArgs e)
        {
            // Data is loaded after the form is first shown, not in the constructor.
            load();
            auto_size_col(dataGridView1, 0);
        }
        //--------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A card cannot be saved without a project.
            if (txtprj.Text == string.Empty)
            { frmOK.get_Ok.lblText.Text = "المشروع غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); }
            else{
                if (error) return;
                //------------------------------
                //------------------------------
                call_balance();
                call_save();
            }

            }
        //------------------------------
        public void call_save()
        {
          

            // DoWork immediately Invokes save on the UI thread, so the work itself runs there.
            // Meanwhile loading.ShowDialog below blocks this method, and its modal loop processes
            // the Invoke. On success save closes the dialog itself; on failure the completed
            // handler closes it and shows the error.
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs ev)
            {
                if (ev.Error == null) return;
                loading.Close();
                frmOK.get_Ok.lblText.Text = ev.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            };
            worker.RunWorkerAsync();

            // ShowDialog returns once loading is closed by save or by the completed handler.
            loading.ShowDialog();
            loading.Update();
            
        }
        //-------------------------------
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {



            // An exception thrown in save is rethrown by Invoke on the worker thread and reaches
            // RunWorkerCompleted as ev.Error.
            this.Invoke((MethodInvoker)delegate
            {
                loading.Update();
                save();
                
            });
        }
  
        //-------------------------------
        void save()
        {
              // Progress runs over every row except the totals row.
              loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            loading.progressBar1.Value = 0;
            loading.lblProcess.Text = "جار الحفظ";
            loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString(); loading.Update();
            //-----------
            acc.UpdateprojectEstimatedCostNo(txtNo.Text, txtprj.Text, txtRemarks.Text);
            bool failed = false;
            acc.deleteprojectEstimatedCostDetales(txtNo.Text);
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                try
                {
                    // Rows with an empty item cell in column 1 are dropped. The amount is sent as
                    // its displayed text, group separators included, and a failed insert stops
                    // the save after the loop, leaving the card open for editing.
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.insertprojectEstimatedCostDetales(txtNo.Text, dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                }
                catch { failed = true; }
                //-----------
                loading.progressBar1.Value = i + 1;
                loading.lblCounter.Text = (i + 1).ToString(); loading.Update();
            }
            // Throwing here skips the return to browse mode below, so the card stays open for
            // editing.
            if (failed) throw new Exception("فشل حفظ بعض بنود البطاقة، يرجى المحاولة من جديد");

            // dt is reloaded and the card at txtPosition - 1 is shown again from stored data.
            dt = acc.get_last_projectEstimatedCostNo();
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
         
               if(acc.getLast_projectEstimatedCostDetales(txtNo.Text).Rows.Count >0)
               { btnEdit.Enabled = true;
            btnDelete.Enabled = true;
               }
            edit = 0;
            read();
            Disable_btn();
            // Same button rebuild as after a confirmed Exit: the later of the two txtPosition
            // tests decides next and last.
            if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
            if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1)) { btnNext.Enabled = false; btnLastest.Enabled = false; }
            if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1)) { btnNext.Enabled = true; btnLastest.Enabled = true; }
            if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }

 
            // Closing loading ends the ShowDialog in call_save.
            loading.Close();


        }
        //--------------------------------
        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة الحالية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // After DeleteprojectEstimatedCostNo, the position steps back one, and
                    // gen.update_all_balance runs before dt is reloaded.
                    acc.DeleteprojectEstimatedCostNo(txtNo.Text);
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    gen.update_all_balance();
                    dt = acc.get_last_projectEstimatedCostNo();
                    // Deleting the first card while others remain keeps position 0, showing the
                    // card that moved into first place.
                    if (position < 0 && dt.Rows.Count > 0)
                    {
                        position = 0;
                        txtPosition.Text = "1";
                    }
                    // Deleting the only card leaves the display at 1 and turns off edit, delete
                    // and print.
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;

                    }
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1)) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1)) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    try
                    {
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }

                }

            }
        }
        //--------------------------------
        private void txtprj_Leave(object sender, EventArgs e)
        {
            // Leaving the project box clears it when rec.get_prj_in_voucher returns no rows for
            // the text.
            if (rec.get_prj_in_voucher(txtprj.Text).Rows.Count == 0)
            {
                txtprj.Clear();
            }
        }
        //--------------------------------
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // select == 0 means the dialog was cancelled.
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // The number is clamped to 1 through dt's row count. Example: with 8 cards and 12
                // typed, 1257 shows 8, disables next and last, and position becomes 7. Non-numeric
                // input throws at the first conversion, and the label keeps the typed text.
                if (Convert.ToInt32(txtPosition.Text) <= (1))
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false; txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count) { btnNext.Enabled = true; btnLastest.Enabled = true; }

                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count) { txtPosition.Text = dt.Rows.Count.ToString(); btnNext.Enabled = false; btnLastest.Enabled = false; }

                if (Convert.ToInt32(txtPosition.Text) > (1)) { btnBack.Enabled = true; btnfirstest.Enabled = true; }

                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        //--------------------------------


        #region Designer



        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container, which owns the tooltip and context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The wiring at the end connects Shown, KeyDown,
        /// FormClosing, Enter and the grid events to the handlers in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmprojectEstimatedCost));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtPosition = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtprj = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnSerachPrj = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(995, 1);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 427;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "تعديل");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(957, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 426;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtPosition
            // 
            this.txtPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPosition.Location = new System.Drawing.Point(1223, 1);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(69, 35);
            this.txtPosition.TabIndex = 434;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(919, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 435;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLastest
            // 
            this.btnLastest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLastest.Enabled = false;
            this.btnLastest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastest.Image = ((System.Drawing.Image)(resources.GetObject("btnLastest.Image")));
            this.btnLastest.Location = new System.Drawing.Point(1147, 1);
            this.btnLastest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.Size = new System.Drawing.Size(39, 35);
            this.btnLastest.TabIndex = 433;
            this.toolTip1.SetToolTip(this.btnLastest, "السجل الأخير");
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Location = new System.Drawing.Point(96, 434);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(1142, 20);
            this.label14.TabIndex = 161;
            this.label14.Text = "<F12>بحث <F6>جديد  <F7>تعديل  <F8>حفظ  <F10>طباعة  <ESC>خروج";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1350, 20);
            this.label7.TabIndex = 146;
            this.label7.Text = "التكلفة التقديرية للمشاريع";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(6, 134);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1347, 298);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(843, 1);
            this.btnReload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(39, 35);
            this.btnReload.TabIndex = 429;
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, "اعادة تحميل");
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBack.Enabled = false;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(1291, 1);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(39, 35);
            this.btnBack.TabIndex = 431;
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, "السابق");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.Enabled = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(1185, 1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 35);
            this.btnNext.TabIndex = 430;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "التالي");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(1033, 1);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(39, 35);
            this.btnNew.TabIndex = 428;
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, "اضافة");
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(767, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 424;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(1, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1367, 489);
            this.tabControl1.TabIndex = 423;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.txtprj);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtNo);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1359, 459);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "البطاقة";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Enabled = false;
            this.btnSearch.Location = new System.Drawing.Point(437, 15);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 23);
            this.btnSearch.TabIndex = 260;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtprj
            // 
            this.txtprj.BackColor = System.Drawing.Color.White;
            this.txtprj.Enabled = false;
            this.txtprj.Location = new System.Drawing.Point(8, 15);
            this.txtprj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtprj.Name = "txtprj";
            this.txtprj.Size = new System.Drawing.Size(427, 25);
            this.txtprj.TabIndex = 0;
            this.txtprj.Leave += new System.EventHandler(this.txtprj_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(470, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 17);
            this.label2.TabIndex = 258;
            this.label2.Text = "المشروع";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(143, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 17);
            this.label5.TabIndex = 256;
            this.label5.Text = "الرقم";
            // 
            // txtNo
            // 
            this.txtNo.BackColor = System.Drawing.Color.White;
            this.txtNo.Location = new System.Drawing.Point(8, 52);
            this.txtNo.Name = "txtNo";
            this.txtNo.ReadOnly = true;
            this.txtNo.Size = new System.Drawing.Size(132, 25);
            this.txtNo.TabIndex = 255;
            this.txtNo.TabStop = false;
            this.txtNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(595, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 252;
            this.label3.Text = "ملاحظات";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(6, 83);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(586, 25);
            this.txtRemarks.TabIndex = 1;
            this.txtRemarks.TabStop = false;
            // 
            // btnfirstest
            // 
            this.btnfirstest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfirstest.Enabled = false;
            this.btnfirstest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstest.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstest.Image")));
            this.btnfirstest.Location = new System.Drawing.Point(1329, 1);
            this.btnfirstest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.Size = new System.Drawing.Size(39, 35);
            this.btnfirstest.TabIndex = 432;
            this.toolTip1.SetToolTip(this.btnfirstest, "السجل الأول");
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(881, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 425;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            // 
            // btnEmportFromExel
            // 
            this.btnEmportFromExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmportFromExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmportFromExel.Enabled = false;
            this.btnEmportFromExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmportFromExel.Image = ((System.Drawing.Image)(resources.GetObject("btnEmportFromExel.Image")));
            this.btnEmportFromExel.Location = new System.Drawing.Point(1071, 1);
            this.btnEmportFromExel.Name = "btnEmportFromExel";
            this.btnEmportFromExel.Size = new System.Drawing.Size(39, 35);
            this.btnEmportFromExel.TabIndex = 437;
            this.btnEmportFromExel.TabStop = false;
            this.btnEmportFromExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnEmportFromExel, "استيراد من ملف اكسل");
            this.btnEmportFromExel.UseVisualStyleBackColor = true;
            this.btnEmportFromExel.Click += new System.EventHandler(this.btnEmportFromExel_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1109, 1);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 436;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnSerachPrj
            // 
            this.btnSerachPrj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSerachPrj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSerachPrj.Image = ((System.Drawing.Image)(resources.GetObject("btnSerachPrj.Image")));
            this.btnSerachPrj.Location = new System.Drawing.Point(805, 1);
            this.btnSerachPrj.Name = "btnSerachPrj";
            this.btnSerachPrj.Size = new System.Drawing.Size(39, 35);
            this.btnSerachPrj.TabIndex = 438;
            this.btnSerachPrj.TabStop = false;
            this.btnSerachPrj.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnSerachPrj, "البحث عن البطاقات");
            this.btnSerachPrj.UseVisualStyleBackColor = true;
            this.btnSerachPrj.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(306, 26);
            // 
            // btnSumCol
            // 
            this.btnSumCol.Image = ((System.Drawing.Image)(resources.GetObject("btnSumCol.Image")));
            this.btnSumCol.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Size = new System.Drawing.Size(305, 22);
            this.btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
            this.btnSumCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // frmprojectEstimatedCost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 533);
            this.Controls.Add(this.btnSerachPrj);
            this.Controls.Add(this.btnEmportFromExel);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnfirstest);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmprojectEstimatedCost";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "التكلفة التقديرية للمشاريع";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClaims_FormClosing);
            this.Shown += new System.EventHandler(this.frmClaims_Shown);
            this.Enter += new System.EventHandler(this.frmClaims_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClaims_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

      }
        //-------------------------------
        #endregion
        //-------------------------------
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            // Passes the grid and the form title to the export dialog, shown modally.
            frm.dgv = dataGridView1; frm.titl = this.Text; frm.ShowDialog();
        }
        //-------------------------------
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            DataTable dtz = new DataTable();
            // dtz gets default column names and a value copy of each dt1 row through ItemArray, so
            // the dialog works on its own table.
            dtz.Columns.Clear(); for (int i = 0; i < dt1.Columns.Count; i++) dtz.Columns.Add();
            foreach (DataRow row in dt1.Rows)
            { dtz.Rows.Add(row.ItemArray); }

            try
            {
                frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = dtz;
                frm.colCount = dt1.Columns.Count;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // frm.col receives each grid header text by column index.
                    frm.col[i] = dataGridView1.Columns[i].HeaderText;
                }
                //-------------------------------------------------

                for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
                {
                    frm.dataGridView1.Rows.RemoveAt(i);
                }
                // num[0] receives 3, the index of this grid's amount column.
                frm.num[0] = 3;
                frm.Cost = 1;

                
                frm.ShowDialog();
                if (frm.select == 1)
                {


                    // On confirm, dt1 is replaced by the dialog's table, a totals row is appended,
                    // and the grid is rebound.
                    dt1 = frm.dt;


                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    // Rows whose every cell is null or empty are removed. i is stepped back after
                    // each removal so the row that moves up is checked too. The last row is
                    // excluded, so the totals row stays.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++) // مسح صفوف فارغة من ملف اكسل الجامع للمشاريع
                    {
                        bool isRowEmpty = true;
                        for (int index = 0; index < dataGridView1.Columns.Count; index++)
                        {
                            var value = dataGridView1.Rows[i].Cells[index].Value;
                            if (value != null && value.ToString().Length > 0)
                            {
                                isRowEmpty = false;
                                break;
                            }
                        }
                        if (isRowEmpty)
                        {
                            dataGridView1.Rows.RemoveAt(i--);

                        }
                    }
                    call_balance();
                    auto_size_col(dataGridView1, 0);
                    row_num(dataGridView1);
                    // Amounts are reformatted with the standard "n" format, which uses the
                    // culture's default decimals rather than Point_DT's pattern (1500 becomes
                    // "1,500.00" in en-US). The total above was computed before this step.
                    for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                            dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(dataGridView1.Rows[i].Cells[3].Value.ToString())));
                    }

                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string prj = "";
            DocumentBrows PRJ = new DocumentBrows();
            DataTable dtz = new DataTable();
            try
            {
                frmPrjGenSearch.get_GenSearch.ShowDialog();
                if (frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    prj = frmPrjGenSearch.get_GenSearch.prjName;
                    // The first cell of the search result is taken as the card's 1-based position,
                    // then clamped to dt's range exactly as in txtPosition_Click. Failures are
                    // swallowed.
                    dtz = PRJ.search_projectEstimatedCostNo(prj);
                    if (dtz.Rows.Count > 0)
                    {
                        txtPosition.Text = dtz.Rows[0][0].ToString();
                        position = Convert.ToInt32(dtz.Rows[0][0].ToString()) - 1;
                        if (Convert.ToInt32(txtPosition.Text) <= (1))
                        {
                            btnBack.Enabled = false; btnfirstest.Enabled = false; txtPosition.Text = "1";
                        }

                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count) { btnNext.Enabled = true; btnLastest.Enabled = true; }

                        if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count) { txtPosition.Text = dt.Rows.Count.ToString(); btnNext.Enabled = false; btnLastest.Enabled = false; }

                        if (Convert.ToInt32(txtPosition.Text) > (1)) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                        position = Convert.ToInt32(txtPosition.Text) - 1;
                        
                            get_last_pruch_no();
                            get_last_pruch_deteles();
                       
                    }
                    else
                    {  frmOK.get_Ok.lblText.Text ="لم اجد بطاقة تكلفة لـ " + prj;
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();}
                }
            }
            catch { }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
             // Hands the whole grid to col_sum on a new Gen instance.
             gen.col_sum(dataGridView1);
        }
    }

}
