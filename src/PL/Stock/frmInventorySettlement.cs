/*
 * Partial form that holds the inventory settlement voucher grid and its per-book options; the part
 * here covers setup, grid modes, column sizing, and loading or saving options. The constructor
 * builds the controls, attaches tooltips, fills autocomplete lists from tables cached on the main
 * form, double-buffers the grid and gives text boxes and combo boxes a yellow focus highlight.
 * read and write switch the grid between a fully read-only view and an editing state that opens a
 * fixed set of column indexes. read_col_option shows or hides optional columns from checkbox
 * state, and resize_dgv chains these before auto_size_col spreads spare width. read_option loads
 * one settings row for the book in txtBookNo, then calls get_tax_option to fill up to five tax
 * slots, and set_optons writes the options back; both key on txtBookNo.Text, so it must hold the
 * book number first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmInventorySettlement : Form
    {
        int tabxL = 0;
        int tabyL = 0;
        int tabH = 0;
        int tabW = 0;
        string DebitGoods = "";
        /// <summary>
        /// Per-slot tax settings for slots 1 to 5, filled by get_tax_option from columns 3 to 6 of
        /// the matching settings row only when that slot is enabled. A disabled slot or an empty
        /// setting leaves whatever was there before (null at first), so the matching taxNEnable
        /// flag should be checked before these are read.
        /// </summary>
        string PorFix1;
        string PorFix2;
        string PorFix3;
        string PorFix4;
        string PorFix5;
        string PercentValue1;
        string PercentValue2;
        string PercentValue3;
        string PercentValue4;
        string PercentValue5;
        string FixValue1;
        string FixValue2;
        string FixValue3;
        string FixValue4;
        string FixValue5;
        string TaxType1;
        string TaxType2;
        string TaxType3;
        string TaxType4;
        string TaxType5;
        string taxFactor1;
        int UnitIndex = 0;
        int UnitRdb = 0;
        EinvoiceCls Einvoice = new EinvoiceCls();
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        decimal Tax1Amt = 0;
        decimal Tax2Amt = 0;
        decimal Tax3Amt = 0;
        decimal Tax4Amt = 0;
        decimal Tax5Amt = 0;
        DataTable taxDT =new DataTable();
        DataTable CostBySerialDT = new DataTable();
        /// <summary>
        /// Enabled flags for the five tax slots; get_tax_option sets each from column 7 of its
        /// settings row, and clears all five when the book has no tax settings.
        /// </summary>
        bool tax1Enable = false;
        bool tax2Enable = false;
        bool tax3Enable = false;
        bool tax4Enable = false;
        bool tax5Enable = false;
        /// <summary>
        /// Tax ids come from column 1 of settings rows 0 to 4; get_tax_option assigns them for
        /// every slot whether or not the slot is enabled, and leaves them as they were when no
        /// settings exist.
        /// </summary>
        string taxID1 = "";
        string taxID2;
        string taxID3;
        string taxID4;
        string taxID5;
        /// <summary>
        /// Taken from column 8 of the first tax settings row only; it stays true when the book has
        /// no tax settings.
        /// </summary>
        bool TaxTotal = true;
        double TaxMetgaenPersent = 0;
        double TaxMetgaenPersentTotal = 0;
        string Item_orgin = "";
        int PrdID = 1;
        int Qty1 = 11;
        int Price1 = 8;
        int value = 13;
        int TaxFaxtor = 18;
        int TaxAmount1 = 19;
        decimal thQty = 0;
        decimal ActQty = 0;
        decimal thAmt = 0;
        decimal ActAmt = 0;
        bool printGroup = false;
        int stopCol = 0;
        int dgvW;
        int dgvH;
        int dgvLocX;
        int dgvLocY;
        DataTable Point_DT = new DataTable();
        bool printed = false;
        bool IsFallScreen = false;
        #region field
        VoucherSetting set = new VoucherSetting();
        InventorySettlement acc = new InventorySettlement();
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        frmLoading1 load = new frmLoading1();
        frmGoToRecord getRec = new frmGoToRecord();
        Gen set1 = new Gen();
        Stor str = new Stor();
        public int position = 0;
        public int mode = 0;
        int error = 0;
        Product prd = new Product();
        #endregion
        string PrintMode = "";
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        string amt5 = "";
        string amt6 = "";
        string amt7 = "";
        string amt8 = "";
        #region control field
        IContainer components = null;
        Button btnSearch1;
        Button btnDeleteAll;
        ToolTip toolTip1;
        Button btnPrintGroup;
        CheckBox chkRemarks;
        Button btnChkSort;
        Button btnUnPostAll;
        Button btnPost;
        Label label20;
        CheckBox chkTax;
        Label label38;
        Label label21;
        Label lblTaxAmount;
        Button btnTax;
        CheckBox chkTax1;
        CheckBox chkTax2;
        CheckBox chkTax3;
        CheckBox chkTax4;
        CheckBox chkTax5;
        Label lblTax1Name;
        Label lblTax2Name;
        Label lblTax3Name;
        Label lblTax4Name;
        Label lblTax5Name;
        Label lblTax1Value;
        Label lblTax2Value;
        Label lblTax3Value;
        Label lblTax4Value;
        Label lblTax5Value;
        Label label23;
        Label label25;
        Label label27;
        Button btnStor;
        CheckBox chkTaxFact;
        Label label19;
        Panel panel2;
        Button btnOrgin;
        Button btnGetPrd;
        TextBox txtDocName;
        Label label29;
        Panel panel6;
        CheckBox chkSN;
        Button btnSearch4;
        public TextBox txtAccID1;
        public TextBox txtAccName4;
        public TextBox txtAccID4;
        Label label9;
        Label label22;
        Label label26;
        ToolStripButton btnVewJournal;
        Panel panel7;
        RadioButton rdbLastPrice;
        RadioButton rdbAvg;
        Label label43;
        TabPage tabPage3;
        Panel panel9;
        Button btnRePricing;
        Button btnSearch5;
        public TextBox txtAccName5;
        public TextBox txtAccIDTalef;
        Label label24;
        Button btnSearch6;
        public TextBox txtAccName6;
        public TextBox txtAccID6;
        Label label28;
        Label label30;
        Label label10;
        Button btnSort;
        Panel panel1;
        Panel panel3;
        Button btnAddGroup;
        public TextBox txtAccName1;
        TabControl tabControl1;
        TabPage tabPage1;
        Panel panel8;
        Label label14;
        Button btnSearch;
        public TextBox txtBookName;
        public TextBox txtAccName;
        public TextBox txtLastIntID;
        public TextBox txtStartNo;
        public TextBox txtAccID;
        public TextBox txtBookNo;
        Label label15;
        Label lblGrandAmoun;
        Label txtposAmt;
        Label label13;
        Label txtNegAmt;
        Label label5;
        Button btnDuplicateAll;
        Button btnAddNewRow;
        Label label7;
        Label label8;
        public TextBox txtDoc;
        Label label4;
        public Label lblPost;
        public TextBox txtBook;
        Label label3;
        Label label2;
        Label label1;
        public TextBox txtRemarks;
        public TextBox txtEntNo;
        Button btnMoveDown;
        DataGridView DGV_voucher;
        Button btnMoveUp;
        Button btnInertRow;
        Button btnDelRow;
        Button btnDuplicate;
        Button btnPrintPreviw;
        Button btnNew;
        Button btnEdit;
        Button btnSave;
        Button btnDelete;
        Button btnExit;
        public Button btnNext;
        Button btnBookPass;
        Button btnDuplicatVocher;
        Button btnEmportFromExel;
        Button button1;
        public Button btnBook;
        public Button btnBack;
        Button btnExportToExel;
        public Button btnReload;
        Button btnLastest;
        Button btnfirstest;
        Button btnAddAttach;
        Button btnPrint;
        Button btnAccStatment;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem toolStripMenuItem1;
        ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        public Button txtPosition;
        SaveFileDialog sfd;
        ToolStripButton btnSwtch;
        ToolStrip toolStrip2;
        Button btnFreez;
        Label lblRes;
        Label lblQtyStock;
        Label label17;
        public TextBox txtVoucherInfo;
        Button btnSelectReport;
        Label label36;
        Label label11;
        CheckBox chkEnglish;
        Panel panel4;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        CheckBox chkExpiryDate;
        ContextMenuStrip contextMenuStrip2;
        ToolStripMenuItem btnSumCol;
        Button btnSearch3;
        public TextBox txtAccName3;
        public TextBox txtAccIDAjez;
        Label label12;
        Button btnSearch2;
        public TextBox txtAccName2;
        public TextBox txtAccIDGoods;
        Label label16;
        Label label18;
        Panel panel5;
        Label label6;
        Button btnFastReprt;
        ContextMenuStrip contextMenuImprtExel;
        ToolStripMenuItem MenuItemImportTable;
        ToolStripMenuItem MenuItemImportColumn;
        public Panel tabControl2;
        Label label68;
        TextBox txtCostCenterID;
        TextBox txtCostCenterName;
        Button btnSearchCost;
        Button btnCostSetting;
        Button btnSelectDate;
        Button btnFullSecreen;
        CheckBox chkChecked;
        Label lblChecked;
        #endregion

        public frmInventorySettlement()
        {
            // InitializeComponent has to run first, since the tooltip helper, auto() and the event
            // wiring below all use controls it creates.
            InitializeComponent();
            new ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // with the NonPublic and Instance binding flags. Turning it on makes the grid paint
            // through an off-screen buffer, which cuts flicker when many rows redraw.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DGV_voucher, true, null);
            // The loops below still test each control with an is-check before casting, so a
            // control of another type in either result is skipped rather than causing an invalid
            // cast.
            IEnumerable<Control> textBoxes = GetAll(this, typeof(TextBox));
            IEnumerable<Control> comboBoxes = GetAll(this, typeof(ComboBox));
            foreach (Control ctrl in textBoxes)
            {
                // Enter is paired with LostFocus here rather than Leave; both handlers only change
                // the back color.
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)ctrl).Enter += new EventHandler(txt_enter);
                }
            }
            foreach (Control ctrl in comboBoxes)
            {
                if (ctrl is ComboBox)
                {
                    ((ComboBox)ctrl).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)ctrl).Enter += new EventHandler(cmb_enter);
                }
            }
        }

        #region Function
        /// <summary>
        /// Highlights the focused text box in yellow. txt_leave always resets to White rather than
        /// to the designer color, so any other back color a text box had is lost after its first
        /// focus.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }
        void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// Builds suggestion lists from tables cached on the main form. Column 0 of the remarks
        /// table feeds txtRemarks, and column 1 of the account card table feeds all seven account
        /// id boxes.
        /// </summary>
        void auto()
        {

            // These locals shadow the form fields rec, dt and dt1, so the fields are left
            // unchanged; the empty tables created for dt to dt3 are replaced by the cached ones a
            // few lines down.
            records rec = new records();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();

            dt1 = frmMain.get_main.AccCard;
            dt = frmMain.get_main.Remarks;
            dt2 = frmMain.get_main.CostCard;
            dt3 = frmMain.get_main.prjCard;

            AutoCompleteStringCollection strs = new AutoCompleteStringCollection();
            AutoCompleteStringCollection strs1 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection strs2 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection strs3 = new AutoCompleteStringCollection();


            foreach (DataRow r in dt.Rows)
            {
                strs1.Add(r[0].ToString());
            }
            foreach (DataRow r in dt1.Rows)
            {
                strs.Add(r[1].ToString());
            }
            foreach (DataRow r in dt2.Rows)
            {
                strs2.Add(r[1].ToString());
            }
            foreach (DataRow r in dt3.Rows)
            {
                strs3.Add(r[0].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = strs1;

            // A single collection instance, strs, is shared by all seven account id boxes, so a
            // change to it shows up in every one of them.
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = strs;

            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = strs;

            txtAccIDGoods.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccIDGoods.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccIDGoods.AutoCompleteCustomSource = strs;

            txtAccIDAjez.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccIDAjez.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccIDAjez.AutoCompleteCustomSource = strs;

            txtAccID4.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID4.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID4.AutoCompleteCustomSource = strs;

            txtAccIDTalef.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccIDTalef.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccIDTalef.AutoCompleteCustomSource = strs;

            txtAccID6.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID6.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID6.AutoCompleteCustomSource = strs;

        }
        /// <summary>
        /// Puts the grid in view mode: a click selects the whole row and every column becomes
        /// read-only, including the ones write() opens.
        /// </summary>
        void read()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;

            }

        }
        /// <summary>
        /// Puts the grid in edit mode by reopening only columns 1, 4, 5, 7, 8 and 20. Every other
        /// column keeps whatever read-only state it had, so edits are limited to these columns only
        /// after read() has locked the rest. The grid needs at least 21 columns, or the last index
        /// throws.
        /// </summary>
        void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
            DGV_voucher.Columns[20].ReadOnly = false;
            
            
        }
        /// <summary>
        /// Sizes each column to its displayed content, then spreads the leftover grid width evenly
        /// over the visible columns other than col, which is finally left to size itself to its
        /// cells. Example: a 900 pixel grid with four other visible columns totalling 600, col at
        /// 100 and no scroll bar leaves 200 spare, so each of the four grows by 50. With 203 spare,
        /// the 3 pixel remainder of the integer division is dropped.
        /// </summary>
        void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            int othersWidth = 0;
            int colCount = 0;
            int spareWidth = 0;
            int colwidth;
            // Each column is switched to DisplayedCells just long enough to measure its content
            // width, then back to None with that width pinned, so auto-sizing does not override
            // the width changes below. MinimumWidth is reset to 2 first, which undoes the minimums
            // raised by an earlier call and lets columns shrink again.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                colwidth = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = colwidth;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i )
                {
                    othersWidth += dgv.Columns[i].Width;
                    // colCount is the divisor below.
                    colCount++;
                }
            }
            // When the visible rows are taller than the grid, a vertical scroll bar is expected,
            // and its width is kept out of the spare width shared below.
            int scrollBarwidth = 0;
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scrollBarwidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scrollBarwidth = 0;
            }
            spareWidth = dgv.Width - othersWidth - dgv.Columns[col].Width - scrollBarwidth;
            // When the columns already fill or overflow the grid, the measured widths stay and
            // nothing is widened. The division by colCount below cannot hit zero, because it only
            // runs for columns that were counted above.
            if (spareWidth < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i )
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + (spareWidth / colCount) ;
                    // Raising MinimumWidth to the new width stops a widened column from being
                    // dragged narrower than its share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            // col goes back to auto-sizing to its displayed cells, so it is the one column that
            // keeps tracking its content.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        /// <summary>
        /// Prepares the voucher grid for display. Columns 16 and 17 are always hidden, sorting is
        /// turned off on every column, and the grid is put in read-only view with the optional
        /// columns set before sizing. Hiding, sorting and read-only act on DGV_voucher directly;
        /// only the sizing uses the dgv parameter, with column 0 as the column left to auto-size.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {   
            DGV_voucher.Columns[16].Visible = false;
            DGV_voucher.Columns[17].Visible = false;
            foreach (DataGridViewColumn col in DGV_voucher.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            // read_col_option must run before auto_size_col, because the width sharing only counts
            // visible columns.
            read();
            read_col_option();
            // RowTemplate applies to rows created after this point; rows already in the grid keep
            // their height.
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Writes a 1-based row number as text into column 0 of each row, so the third row shows
        /// "3". The numbers are stored cell values, so this has to run again after rows are
        /// inserted, removed or moved.
        /// </summary>
        void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = (r.Index + 1).ToString();
            }
            
        }
        
        /// <summary>
        /// Maps option checkboxes to optional columns: chkRemarks to 14, chkExpiryDate to 15,
        /// chkTaxFact to 18, chkTax to 19 and chkSN to 20. It only changes visibility, not
        /// read-only state.
        /// </summary>
        void read_col_option()
        {
            if (!chkRemarks.Checked)
                DGV_voucher.Columns[14].Visible = false;
            else
                DGV_voucher.Columns[14].Visible = true;

            if (chkExpiryDate.Checked)
                DGV_voucher.Columns[15].Visible = true;
            else
                DGV_voucher.Columns[15].Visible = false;

            if (chkTaxFact.Checked)
                DGV_voucher.Columns[18].Visible = true;
            else
                DGV_voucher.Columns[18].Visible = false;

            if (chkTax.Checked)
                DGV_voucher.Columns[19].Visible = true;
            else
                DGV_voucher.Columns[19].Visible = false;

            // Column 20 is also one that write() makes editable, so clearing chkSN hides an
            // editable column.
            if (chkSN.Checked)
                DGV_voucher.Columns[20].Visible = true;
            else
                DGV_voucher.Columns[20].Visible = false;


        }
        /// <summary>
        /// Saves the current options for the book in txtBookNo.Text: document name, report name,
        /// column checkboxes, account ids and the two pricing radio buttons. Only the account ids
        /// are sent, not the account names that read_option also fills. chkRemarks is passed as its
        /// text, "True" or "False", while the other flags are passed as bool.
        /// </summary>
        void set_optons()
        {
            set.updateInventorySettlement(txtBookNo.Text, txtDocName.Text, chkRemarks.Checked.ToString(), btnSelectReport.Text,chkExpiryDate.Checked,
                txtAccID.Text,txtAccID1.Text,txtAccIDGoods.Text,txtAccIDAjez.Text,chkSN.Checked,chkTaxFact.Checked,chkTax.Checked,txtAccID4.Text,
                rdbAvg.Checked, rdbLastPrice.Checked,txtAccIDTalef.Text,txtAccID6.Text);
        }
        /// <summary>
        /// Loads the options row for the book number and fills the document name, the report button
        /// text, the checkboxes, seven account id and name pairs and the two pricing radio buttons
        /// from columns 0 to 22, in a fixed order.
        /// </summary>
        void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_InventorySettlemen_option(txtBookNo.Text);
            // Any failure, such as an empty result with no row 0 or a value Convert.ToBoolean
            // cannot parse, stops the assignments at that point with no message. Controls already
            // set keep their new values, and the rest keep their old ones.
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                btnSelectReport.Text = dt.Rows[0][2].ToString();
                chkExpiryDate.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                txtAccID.Text = dt.Rows[0][4].ToString();
                txtAccName.Text = dt.Rows[0][5].ToString();
                txtAccID1.Text = dt.Rows[0][6].ToString();
                txtAccName1.Text = dt.Rows[0][7].ToString();
                txtAccIDGoods.Text = dt.Rows[0][8].ToString();
                txtAccName2.Text = dt.Rows[0][9].ToString();
                txtAccIDAjez.Text = dt.Rows[0][10].ToString();
                txtAccName3.Text = dt.Rows[0][11].ToString();
                chkSN.Checked = Convert.ToBoolean(dt.Rows[0][12].ToString());
                chkTaxFact.Checked = Convert.ToBoolean(dt.Rows[0][13].ToString());
                chkTax.Checked = Convert.ToBoolean(dt.Rows[0][14].ToString());
                txtAccID4.Text = dt.Rows[0][15].ToString();
                txtAccName4.Text = dt.Rows[0][16].ToString();
                rdbAvg.Checked =Convert.ToBoolean( dt.Rows[0][17].ToString());
                rdbLastPrice.Checked = Convert.ToBoolean(dt.Rows[0][18].ToString());
                txtAccIDTalef.Text=dt.Rows[0][19].ToString();
                txtAccName5.Text=dt.Rows[0][20].ToString();
                txtAccID6.Text=dt.Rows[0][21].ToString();
                txtAccName6.Text=dt.Rows[0][22].ToString();
            }
            catch
            {
            }
            // A blank document name, including when loading failed before column 0, falls back to
            // a fixed default label.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "تـ/جردية";
            }
            // Tax settings are loaded even when the option row was missing or only partly read.
            get_tax_option();
        }
        /// <summary>
        /// Reads tax settings for the "InventorySettlement" module and the current book. With no
        /// rows, all five slots are hidden, their value labels and the total are set to "0", and
        /// each slot is disabled. Otherwise rows 0 to 4 are read by index, so any non-empty result
        /// needs at least five rows. Each row gives its slot a name (column 0), an id (column 1),
        /// an enabled flag (column 7) and, when enabled, the four rate settings from columns 3 to
        /// 6.
        /// </summary>
        void get_tax_option()
        {
            Tax tax = new Tax();
            DataTable dt = new DataTable();
            dt = tax.get_tax_setting("InventorySettlement", txtBookNo.Text);
            if (dt.Rows.Count == 0)
            {
                chkTax1.Visible = false;
                lblTax1Name.Visible = false;
                lblTax1Value.Visible = false;
                chkTax2.Visible = false;
                lblTax2Name.Visible = false;
                lblTax2Value.Visible = false;
                chkTax3.Visible = false;
                lblTax3Name.Visible = false;
                lblTax3Value.Visible = false;
                chkTax4.Visible = false;
                lblTax4Name.Visible = false;
                lblTax4Value.Visible = false;
                chkTax5.Visible = false;
                lblTax5Name.Visible = false;
                lblTax5Value.Visible = false;
                lblTaxAmount.Text = "0";
                lblTax1Value.Text = "0";
                lblTax2Value.Text = "0";
                lblTax3Value.Text = "0";
                lblTax4Value.Text = "0";
                lblTax5Value.Text = "0";
                tax1Enable = false;
                tax2Enable = false;
                tax3Enable = false;
                tax4Enable = false;
                tax5Enable = false;
            }
            else
            {
                taxID1 = dt.Rows[0][1].ToString();
                taxID2 = dt.Rows[1][1].ToString();
                taxID3 = dt.Rows[2][1].ToString();
                taxID4 = dt.Rows[3][1].ToString();
                taxID5 = dt.Rows[4][1].ToString();
                TaxTotal = Convert.ToBoolean(dt.Rows[0][8].ToString());
                // Column 7 decides whether slot 1 is shown and enabled. This branch never resets
                // the value labels or lblTaxAmount, so they keep any text they had before.
                if (Convert.ToBoolean(dt.Rows[0][7]))
                {
                    chkTax1.Visible = true;
                    lblTax1Name.Visible = true;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = true;
                    tax1Enable = true;
                    PorFix1 = dt.Rows[0][3].ToString();
                    PercentValue1 = dt.Rows[0][4].ToString();
                    FixValue1 = dt.Rows[0][5].ToString();
                    TaxType1 = dt.Rows[0][6].ToString();
                }
                else
                {
                    tax1Enable = false;
                    chkTax1.Visible = false;
                    lblTax1Name.Visible = false;
                    // The name label text is still set while the slot is hidden, and the slot's
                    // rate fields are left as they were.
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[1][7]))
                {
                    chkTax2.Visible = true;
                    lblTax2Name.Visible = true;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = true;
                    tax2Enable = true;
                    PorFix2 = dt.Rows[1][3].ToString();
                    PercentValue2 = dt.Rows[1][4].ToString();
                    FixValue2 = dt.Rows[1][5].ToString();
                    TaxType2 = dt.Rows[1][6].ToString();
                }
                else
                {
                    tax2Enable = false;
                    chkTax2.Visible = false;
                    lblTax2Name.Visible = false;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[2][7]))
                {
                    chkTax3.Visible = true;
                    lblTax3Name.Visible = true;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = true;
                    tax3Enable = true;
                    PorFix3 = dt.Rows[2][3].ToString();
                    PercentValue3 = dt.Rows[2][4].ToString();
                    FixValue3 = dt.Rows[2][5].ToString();
                    TaxType3 = dt.Rows[2][6].ToString();
                }
                else
                {
                    tax3Enable = false;
                    chkTax3.Visible = false;
                    lblTax3Name.Visible = false;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[3][7]))
                {
                    chkTax4.Visible = true;
                    lblTax4Name.Visible = true;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = true;
                    tax4Enable = true; 
                    PorFix4 = dt.Rows[3][3].ToString();
                    PercentValue4 = dt.Rows[3][4].ToString();
                    FixValue4 = dt.Rows[3][5].ToString();
                    TaxType4 = dt.Rows[3][6].ToString();
                }
                else
                {
                    tax4Enable = false;
                    chkTax4.Visible = false;
                    lblTax4Name.Visible = false;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[4][7]))
                {
                    chkTax5.Visible = true;
                    lblTax5Name.Visible = true;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = true;
                    tax5Enable = true;
                    PorFix5 = dt.Rows[4][3].ToString();
                    PercentValue5 = dt.Rows[4][4].ToString();
                    FixValue5 = dt.Rows[4][5].ToString();
                    TaxType5 = dt.Rows[4][6].ToString();
                }
                else
                {
                    tax5Enable = false;
                    chkTax5.Visible = false;
                    lblTax5Name.Visible = false;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = false;
                }
            }
        }
        #endregion
    }
}
