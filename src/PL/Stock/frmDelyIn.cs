/*
 * Runs a WinForms voucher screen whose lines sit in the DGV_voucher grid, grouped into numbered
 * books that each carry their own display options and up to five tax slots. Load1 is the entry
 * point: it settles the active book in txtBookNo through the frmDelyInBook picker, the first
 * stored book, or a fixed book "1", and read_option then loads that book's column switches and
 * calls get_tax_option for its tax slots. After the book password check it fetches the book's
 * vouchers into dt, sets position and the navigation buttons, loads the current voucher, and only
 * then applies column visibility and sizing. read and write switch the grid between browse and
 * edit states, and the constructor wires yellow focus highlighting on the form's text boxes and
 * combo boxes.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Drawing.Imaging;
using ALTENIX.BL;
namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {
        DataTable summry = new DataTable();
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        #region Tax Element
        private int tabxL;
        private int tabyL;
        private int tabH;
        private int tabW;
        /// <summary>
        /// Holder fields for the five tax slots; get_tax_option fills the PorFix, PercentValue,
        /// FixValue and TaxType values of a slot only when that slot is enabled, so a disabled slot
        /// keeps whatever an earlier call left there.
        /// </summary>
        private double unitValue;
        private double unitValue1;
        private double unitValue2;
        private string rdb;
        private string PorFix1;
        private string PorFix2;
        private string PorFix3;
        private string PorFix4;
        private string PorFix5;
        private string PercentValue1;
        private string PercentValue2;
        private string PercentValue3;
        private string PercentValue4;
        private string PercentValue5;
        private string FixValue1;
        private string FixValue2;
        private string FixValue3;
        private string FixValue4;
        private string FixValue5;
        private string TaxType1;
        private string TaxType2;
        private string TaxType3;
        private string TaxType4;
        private string TaxType5;
        /// <summary>
        /// Tax identifiers for slots 1 to 5, taken from column 1 of rows 0 to 4 of the tax settings
        /// table; unlike the other slot fields these are written whether or not the slot is
        /// enabled.
        /// </summary>
        private string taxID1;
        private string taxID2;
        private string taxID3;
        private string taxID4;
        private string taxID5;
        decimal Tax1Amt = 0;
        decimal Tax2Amt = 0;
        decimal Tax3Amt = 0;
        decimal Tax4Amt = 0;
        decimal Tax5Amt = 0;
        private string taxFactor1;
        /// <summary>
        /// Copy of the shared tax table, reassigned from frmMain.get_main.taxDT at the start of
        /// Load1.
        /// </summary>
        DataTable taxDT = new DataTable();
        #endregion Tax
        #region Print Element
        bool printGroup = false;
        int stopCol = 0;
        string PrintMode = "";
        #endregion PrintGroup
        #region North Element
        private int dgvW;
        private int dgvH;
        private int dgvLocX;
        private int dgvLocY;
        string Item_orgin = "";
        int index = 0;
        /// <summary>
        /// Replaced in Load1 by the table that gen.get_owner returns.
        /// </summary>
        DataTable Point_DT = new DataTable();
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtSnum;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.ToolTip toolTip1;

        public System.Windows.Forms.TextBox txtBookName;
        private System.Windows.Forms.Button btnAddNewRow;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtBook;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.CheckBox chkCost;
        private System.Windows.Forms.CheckBox chkPrj;
        public System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.Button btnTax;
        private System.Windows.Forms.Label lblDescountTotal;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblTax5Value;
        private System.Windows.Forms.Label lblTax4Value;
        private System.Windows.Forms.Label lblTax3Value;
        private System.Windows.Forms.Label lblTax2Value;
        private System.Windows.Forms.Label lblTax1Value;
        private System.Windows.Forms.Label lblTax5Name;
        private System.Windows.Forms.Label lblTax4Name;
        private System.Windows.Forms.Label lblTax3Name;
        private System.Windows.Forms.Label lblTax2Name;
        private System.Windows.Forms.Label lblTax1Name;
        private System.Windows.Forms.CheckBox chkTax5;
        private System.Windows.Forms.CheckBox chkTax4;
        private System.Windows.Forms.CheckBox chkTax3;
        private System.Windows.Forms.CheckBox chkTax2;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblQtyCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtGenTotal;
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.CheckBox chkNetWtax;
        private System.Windows.Forms.CheckBox chkTaxFact;
        private System.Windows.Forms.CheckBox chkTax;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnOrgin;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Button btnPrintPreviw;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnBookPass;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnFastReprt;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnFullSecreen;
        #endregion North
        
        /// <summary>
        /// Paints the focused text box yellow; the constructor attaches it to Enter, and txt_leave
        /// restores white on LostFocus, so exactly one field shows the highlight at a time.
        /// </summary>
        private void txt_enter(System.Object sender, System.EventArgs e)
        {

            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(System.Object sender, System.EventArgs e)
        {

            ((TextBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// Combo box counterpart of txt_enter and txt_leave, wired the same way by the constructor.
        /// </summary>
        private void cmb_enter(System.Object sender, System.EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(System.Object sender, System.EventArgs e)
        {

            ((ComboBox)sender).BackColor = Color.White;

        }
        EinvoiceCls Einvoice = new EinvoiceCls();
        #region FactoryElement
        VoucherSetting set = new VoucherSetting();
        /// <summary>
        /// Supplies the list of stored vouchers for a book through get_last_delyIn_no, which Load1
        /// keeps in dt and navigates by position.
        /// </summary>
        DelyIn acc = new DelyIn();
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        /// <summary>
        /// book, gen and set1 are three separate Gen instances: book answers get_books, gen answers
        /// get_owner, the edition check and the book password check, and set1 answers the get_owner
        /// call inside the book-picker condition of Load1.
        /// </summary>
        Gen book = new Gen();
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        Product prd = new Product();
        #endregion FactoryElement
        #region OtherVaribels
        /// <summary>
        /// Zero-based index into dt's rows of the voucher on screen; txtPosition shows it plus one,
        /// so position 0 appears as "1".
        /// </summary>
        public int position = 0;
        /// <summary>
        /// Load1 treats 0 as the state that jumps to the last voucher and takes the first stored
        /// book; any other value keeps the book fields as they already stand.
        /// </summary>
        public int mode = 0;
        private int error = 0;
        int UnitChange = 0;
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "", amt5 = "", amt6 = "", amt7 = "";
        bool tax1Enable = false;
        bool tax2Enable = false;
        bool tax3Enable = false;
        bool tax4Enable = false;
        bool tax5Enable = false;
        /// <summary>
        /// Starts true and changes only when get_tax_option finds a non-empty tax table, reading it
        /// from row 0 column 8 for all slots.
        /// </summary>
        bool TaxTotal = true;
        /// <summary>
        /// Grid column indexes; read_col_option uses TaxFaxtor, TaxAmount1 and NetWTax1 (17, 18,
        /// 19) while write and read_col_option use literal numbers elsewhere, so a column moved in
        /// the designer has to be changed in both styles.
        /// </summary>
        int PrdID = 1;
        int Qty1 = 4;
        int Qty2 = 5;
        int Qty3 = 6;
        int Price1 = 7;
        int value = 8;
        int RowDescount1 = 16;
        int TaxFaxtor = 17;
        int TaxAmount1 = 18;
        int NetWTax1 = 19;
        private System.ComponentModel.IContainer components = null;
        bool IsFallScreen = false;
        #endregion OtherVaribels
        #region InintialLoad
        public frmDelyIn()
        {
            // Must run first, since every control referenced below, including toolTip1 and
            // DGV_voucher, is created here.
            InitializeComponent();
            ToolTripText tool = new ToolTripText
            {
                frm = this,
                tip = toolTip1
            };
            tool.Apply_toolTip();
            // Fills the autocomplete sources for the remarks and account fields from tables
            // already held by the main form.
            auto();
            // DoubleBuffered is a protected property of Control, so it is set through reflection;
            // buffering the grid cuts flicker when it repaints during scrolling and resizing.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(

            DGV_voucher, true, null);
            IEnumerable<Control> txt = GetAll(this, typeof(TextBox));
            IEnumerable<Control> cmb = GetAll(this, typeof(ComboBox));
            foreach (Control c in txt)
            {
                // The type check guards the cast, so a handler is attached only to controls that
                // really are text boxes, whatever the collection holds.
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)c).Enter += new EventHandler(txt_enter);
                }
            }
            foreach (Control c in cmb)
            {
                // Same guard for combo boxes; handlers go on LostFocus rather than Leave, matching
                // the text box wiring.
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)c).Enter += new EventHandler(cmb_enter);
                }
            }          
        }
        private void auto()
        {
            records rec = new records();
            DataTable acc_table = new DataTable();
            DataTable rem_table = new DataTable();
            // Both tables come from the main form, so the suggestions reflect whatever it held
            // when this form was built and do not refresh later.
            acc_table = frmMain.get_main.AccCard;
            rem_table = frmMain.get_main.Remarks;
            AutoCompleteStringCollection acc_detels = new AutoCompleteStringCollection();
            AutoCompleteStringCollection rem_detels = new AutoCompleteStringCollection();
            // Remarks suggestions are column 0 of each remarks row; an empty table simply yields
            // no suggestions.
            foreach (DataRow r in rem_table.Rows)
            {
                rem_detels.Add(r[0].ToString());
            }
            // Account suggestions come from column 1 of each account card row and are attached to
            // txtAccID, so typing in the ID box suggests the values of that column.
            foreach (DataRow r in acc_table.Rows)
            {
                acc_detels.Add(r[1].ToString());
            }
            this.txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemarks.AutoCompleteCustomSource = rem_detels;
            this.txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtAccID.AutoCompleteCustomSource = acc_detels;
        }
        #endregion InitialLoad
        #region Sittings
        /// <summary>
        /// Browse state: whole rows are selected and every column is locked, which resize_dgv
        /// applies each time the grid is laid out.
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
        /// Edit state: unlocks columns 1, 4 to 10, 12, 14, 15 and 16; columns 0, 2, 3, 11, 13, 17,
        /// 18 and 19 are not touched, so they stay read-only only if read ran beforehand.
        /// </summary>
        void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
            DGV_voucher.Columns[10].ReadOnly = false;
            DGV_voucher.Columns[15].ReadOnly = false;
            DGV_voucher.Columns[12].ReadOnly = false;
            DGV_voucher.Columns[14].ReadOnly = false;
            DGV_voucher.Columns[16].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
        }
        #endregion SettingsChangeNameItems
        #region DataGridViewController
        /// <summary>
        /// Fits the visible columns to the grid width while leaving column col to size itself to
        /// its content; it returns at once when the grid has no columns.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
            int width = 0;
            int Tw = 0;
            int rw = 0;
            int FillWidth = 0;
            int vs = 0;
            // Freezes each column at the width its displayed cells need by switching auto sizing
            // on, reading the width, and switching it off again, so the widths below are plain
            // numbers that can be added to.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            // Counts and sums the visible columns other than col; hidden columns take no share of
            // the spare width.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    Tw += dgv.Columns[i].Width;
                    width++;
                }
            }
            // When the visible rows are taller than the grid a vertical scroll bar will show, so
            // its width is kept out of the space to share.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vs = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                vs = 0;
            }
            // Spare width left after the other columns, column col and any scroll bar; if the
            // content is already wider than the grid, the method stops and the natural widths
            // stay.
            rw = dgv.Width - Tw - dgv.Columns[col].Width - vs;
            if (rw < 0) return;
            // Worked example: grid 1000 wide, col 40, three other visible columns at 200, 150 and
            // 250 with no scroll bar gives rw = 1000 - 600 - 40 = 360, so each gains 120 and ends
            // at 320, 270 and 370; the remainder of the integer division is dropped.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += rw / width;
                    // Raising MinimumWidth to the new width stops these columns from being shrunk
                    // below it later.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            // Column col goes back to content sizing after the others are fixed, so it tracks its
            // cells from here on.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        /// <summary>
        /// Lays out the grid in a fixed order: sorting is turned off so rows keep the order their
        /// numbers describe, the browse lock is applied, hidden columns are set before measuring so
        /// they take no width, and column 0 is the one left to size itself.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in DGV_voucher.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        /// <summary>
        /// Writes the one-based row index into column 0 of every row as text, so the third row
        /// shows "3"; it has to run again after rows are inserted, removed or moved.
        /// </summary>
        void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = ((r.Index + 1).ToString());
            }

        }
        #endregion DataGridViewController
        #region LoadAndReadOption

        /// <summary>
        /// Maps each per-book switch to grid columns: remarks to 15, the two extra quantity
        /// switches to 5 and 6, cost to 12 and 13 together, project to 14, and the three tax
        /// switches to 17, 18 and 19; other columns keep their current visibility.
        /// </summary>
        void read_col_option()
        {
            if (chkRemarks.Checked == false)
                DGV_voucher.Columns[15].Visible = false;
            else
                DGV_voucher.Columns[15].Visible = true;
            if (ChkQty.Checked == true)
                DGV_voucher.Columns[5].Visible = true;
            else
                DGV_voucher.Columns[5].Visible = false;
            if (ChkQty1.Checked == true)
                DGV_voucher.Columns[6].Visible = true;
            else
                DGV_voucher.Columns[6].Visible = false;
            if (chkCost.Checked == true)
            {
                DGV_voucher.Columns[12].Visible = true;
                DGV_voucher.Columns[13].Visible = true;

            }
            else
            {
                DGV_voucher.Columns[12].Visible = false;
                DGV_voucher.Columns[13].Visible = false;
            }
            if (chkPrj.Checked == true)
                DGV_voucher.Columns[14].Visible = true;
            else
                DGV_voucher.Columns[14].Visible = false;

            if (chkTaxFact.Checked == true)
                DGV_voucher.Columns[TaxFaxtor].Visible = true;
            else
                DGV_voucher.Columns[TaxFaxtor].Visible = false;

            if (chkTax.Checked == true)
                DGV_voucher.Columns[TaxAmount1].Visible = true;
            else
                DGV_voucher.Columns[TaxAmount1].Visible = false;
            if (chkNetWtax.Checked == true)
                DGV_voucher.Columns[NetWTax1].Visible = true;
            else
                DGV_voucher.Columns[NetWTax1].Visible = false;


        }
        /// <summary>
        /// Sets up the form for the active book and the current voucher; the book must be settled
        /// first because read_option, the password check and the voucher list all read txtBookNo.
        /// </summary>
        private void Load1()
        {
            this.taxDT = frmMain.get_main.taxDT;
            this.Point_DT = this.gen.get_owner();

            // PriceName serves as both display and value, so the selected value of the price combo
            // is the name text itself.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            this.BringToFront();
            this.Focus();
            // Lets the form see key presses before the focused control does.
            KeyPreview = true;



            // Only the full edition works with separate books; the simplified edition below fixes
            // every book field to "1".
            if (!gen.IsSimpyfiedEddition())
            {
                // The picker opens when the first stored book has an empty name in column 1, or
                // when the owner setting in column 8 reads "True" while a new voucher (mode 0) has
                // no document number yet.
                if (book.get_books("11").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && this.mode == 0 && txtDoc.Text == string.Empty))
                {
                    frmDelyInBook.get_DelyInBook.ShowDialog();

                    // select == 1 means a book was chosen; its number, name and start number come
                    // from columns 0, 1 and 2 of the picker's current row.
                    if (frmDelyInBook.get_DelyInBook.select == 1)
                    {
                        try
                        {
                            this.txtBook.Text = "دفتر :" + frmDelyInBook.get_DelyInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            this.txtBook.Text = this.txtBook.Text + " - " + frmDelyInBook.get_DelyInBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            this.txtBookNo.Text = frmDelyInBook.get_DelyInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            this.txtStartNo.Text = frmDelyInBook.get_DelyInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            this.txtBookName.Text = frmDelyInBook.get_DelyInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            this.btnNew.Enabled = true;
                            this.btnPrint.Enabled = true;
                            this.btnDuplicatVocher.Enabled = true;
                            this.get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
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
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;

                        }

                    }
                    // No book chosen: the same message and button lockout, and the voucher list is
                    // never loaded.
                    if (frmDelyInBook.get_DelyInBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // Without the picker, a new voucher takes the first stored book, while other
                    // modes rebuild the caption from the book number and name already in the text
                    // boxes.
                    if (this.mode == 0)
                    {
                        this.txtBook.Text = "دفتر :" + book.get_books("11").Rows[0][0].ToString();
                        this.txtBook.Text = this.txtBook.Text + " - " + book.get_books("11").Rows[0][1].ToString();
                        this.txtBookNo.Text = book.get_books("11").Rows[0][0].ToString();
                        this.txtStartNo.Text = book.get_books("11").Rows[0][2].ToString();
                        this.txtBookName.Text = book.get_books("11").Rows[0][1].ToString();
                    }
                    else
                        this.txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    read_option();
                }
            }
            else
            {
                btnBook.Visible = false;
                this.txtBookNo.Text = "1";
                this.txtStartNo.Text = "1";
                this.txtBookName.Text = "1";
                this.txtBook.Text = "1";
                read_option();
            }
            // When the book password check does not pass, the form closes and nothing further is
            // loaded.
            if (!gen.BookPasswordRequr(this.txtBookNo.Text, "DelyIn"))
            {
                Close();
            }
            else
            {
                // dt holds the vouchers of the active book and is what position indexes into.
                this.dt = this.acc.get_last_delyIn_no(Convert.ToInt32(this.txtBookNo.Text));
                if (this.mode == 0)
                {
                    // Mode 0 jumps to the last voucher: 12 rows gives position 11 and shows "12";
                    // an empty book gives position -1 and shows "0", which the next check turns
                    // into "1".
                    this.position = this.dt.Rows.Count - 1;
                    this.txtPosition.Text = Convert.ToString(this.position + 1);
                }
                if (this.txtPosition.Text == "0")
                    this.txtPosition.Text = "1";
                // Next and Last are enabled only when the shown position is below the row count,
                // so on voucher 5 of 12 they are on and on voucher 12 of 12 they are left as they
                // were; Load1 enables these buttons but never disables them.
                if (Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(this.txtPosition.Text) > 1)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                // With no vouchers the record buttons are disabled and the method returns before
                // any voucher details are loaded or the grid is sized.
                if (this.dt.Rows.Count > 0)
                {
                    this.btnEdit.Enabled = true;
                    this.btnDelete.Enabled = true;
                    this.btnPrint.Enabled = true;
                    this.btnDuplicatVocher.Enabled = true;
                    this.btnExportToExel.Enabled = true;
                    this.btnAccStatment.Enabled = true;
                    this.btnAddAttach.Enabled = true;

                }
                else
                {
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnPrint.Enabled = false;
                    this.btnDuplicatVocher.Enabled = false;
                    this.btnExportToExel.Enabled = false;
                    this.btnAccStatment.Enabled = false;
                    this.btnAddAttach.Enabled = false;
                    return;

                }
                // Details are loaded before the column switches and sizing run, because
                // auto_size_col measures displayed cells and needs the rows to be present.
                get_last_pruch_no();
                get_last_pruch_deteles();
                read_col_option();
                resize_dgv(DGV_voucher);
            }
        }
        /// <summary>
        /// Applies the stored options of the active book, falls back to a default document name,
        /// loads the book's tax slots, and picks a default price list.
        /// </summary>
        void read_option()
        {
            DataTable dt = new DataTable();
            dt = set.get_delyIn_option(this.txtBookNo.Text);

            // Reads columns 0 to 10 of the first option row in order; if the row is missing or a
            // value is not a boolean, the empty catch keeps the controls set so far and leaves the
            // rest unchanged, so a bad value in column 4 still sets the first three switches.
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                ChkQty.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkCost.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                chkPrj.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                chkTaxFact.Checked = Convert.ToBoolean(dt.Rows[0][6].ToString());
                chkTax.Checked = Convert.ToBoolean(dt.Rows[0][7].ToString());
                chkNetWtax.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
                btnSelectReport.Text = Convert.ToString(dt.Rows[0][9].ToString());
                cmbDefultPrice.Text = Convert.ToString(dt.Rows[0][10].ToString());
            }
            catch
            {

            }
            // A blank stored name is replaced by the built-in default so the document name is
            // never empty on screen.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "س/استلام";

            }
            // Tax slots are reloaded for the same book each time options are read.
            get_tax_option();

            // When the price combo ends on its first entry, the store setting in column 8 decides
            // the default price list instead, which also happens when the saved name is itself the
            // first entry.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = this.str.get_storSetting().Rows[0][8].ToString();
        }
        #endregion
        #region get_Tax Option
        /// <summary>
        /// Reads the tax settings of this screen's kind for the active book and shows or hides five
        /// tax slots; rows 0 to 4 of the table map to slots 1 to 5, so a non-empty table is
        /// expected to carry all five rows.
        /// </summary>
        private void get_tax_option()
        {
            Tax tax = new Tax();
            DataTable taxtable = new DataTable();
            taxtable = tax.get_tax_setting("DelyIn", txtBookNo.Text);
            // No settings at all: every slot is hidden, its amount label reset to "0" and its
            // enable flag cleared, while TaxTotal keeps its previous value.
            if (taxtable.Rows.Count == 0)
            {
                this.chkTax1.Visible = false;
                this.lblTax1Name.Visible = false;
                this.lblTax1Value.Visible = false;
                this.chkTax2.Visible = false;
                this.lblTax2Name.Visible = false;
                this.lblTax2Value.Visible = false;
                this.chkTax3.Visible = false;
                this.lblTax3Name.Visible = false;
                this.lblTax3Value.Visible = false;

                this.chkTax4.Visible = false;
                this.lblTax4Name.Visible = false;
                this.lblTax4Value.Visible = false;

                this.chkTax5.Visible = false;
                this.lblTax5Name.Visible = false;
                this.lblTax5Value.Visible = false;
                this.lblTaxAmount.Text = "0";
                this.lblTax1Value.Text = "0";
                this.lblTax2Value.Text = "0";
                this.lblTax3Value.Text = "0";
                this.lblTax4Value.Text = "0";
                this.lblTax5Value.Text = "0";
                this.tax1Enable = false;
                this.tax2Enable = false;
                this.tax3Enable = false;
                this.tax4Enable = false;
                this.tax5Enable = false;
            }
            else
            {

                // Column layout per row: 0 name, 1 tax id, 3 percent-or-fixed choice, 4 percent
                // value, 5 fixed value, 6 tax type, 7 enabled flag; column 8 is read from row 0
                // only.
                taxID1 = taxtable.Rows[0][1].ToString();
                taxID2 = taxtable.Rows[1][1].ToString();
                taxID3 = taxtable.Rows[2][1].ToString();
                taxID4 = taxtable.Rows[3][1].ToString();
                taxID5 = taxtable.Rows[4][1].ToString();
                this.TaxTotal = Convert.ToBoolean(taxtable.Rows[0][8].ToString());
                // An enabled slot shows its check box, name and amount and copies its rate fields;
                // a disabled slot is hidden but still gets its name text, so showing it later
                // displays the right label.
                if (Convert.ToBoolean(taxtable.Rows[0][7]) == true)
                {
                    this.chkTax1.Visible = true;
                    this.lblTax1Name.Visible = true;
                    this.lblTax1Name.Text = taxtable.Rows[0][0].ToString();
                    this.lblTax1Value.Visible = true;
                    this.tax1Enable = true;
                    PorFix1 = taxtable.Rows[0][3].ToString();
                    PercentValue1 = taxtable.Rows[0][4].ToString();
                    FixValue1 = taxtable.Rows[0][5].ToString();
                    TaxType1 = taxtable.Rows[0][6].ToString();
                }
                else
                {
                    this.tax1Enable = false;
                    this.chkTax1.Visible = false;
                    this.lblTax1Name.Visible = false;
                    this.lblTax1Name.Text = taxtable.Rows[0][0].ToString();
                    this.lblTax1Value.Visible = false;
                }
                // Slot 2 from row 1, following the same enabled and disabled rules as slot 1.
                if (Convert.ToBoolean(taxtable.Rows[1][7]) == true)
                {
                    this.chkTax2.Visible = true;
                    this.lblTax2Name.Visible = true;
                    this.lblTax2Name.Text = taxtable.Rows[1][0].ToString();
                    this.lblTax2Value.Visible = true;
                    this.tax2Enable = true;
                    PorFix2 = taxtable.Rows[1][3].ToString();

                    PercentValue2 = taxtable.Rows[1][4].ToString();

                    FixValue2 = taxtable.Rows[1][5].ToString();
                    TaxType2 = taxtable.Rows[1][6].ToString();
                }
                else
                {
                    this.tax2Enable = false;
                    this.chkTax2.Visible = false;
                    this.lblTax2Name.Visible = false;
                    this.lblTax2Name.Text = taxtable.Rows[1][0].ToString();
                    this.lblTax2Value.Visible = false;

                }
                // Slot 3 from row 2, following the same rules.
                if (Convert.ToBoolean(taxtable.Rows[2][7]) == true)
                {
                    this.chkTax3.Visible = true;
                    this.lblTax3Name.Visible = true;
                    this.lblTax3Name.Text = taxtable.Rows[2][0].ToString();
                    this.lblTax3Value.Visible = true;
                    this.tax3Enable = true;
                    PorFix3 = taxtable.Rows[2][3].ToString();
                    PercentValue3 = taxtable.Rows[2][4].ToString();
                    FixValue3 = taxtable.Rows[2][5].ToString();
                    TaxType3 = taxtable.Rows[2][6].ToString();
                }
                else
                {
                    this.tax3Enable = false;
                    this.chkTax3.Visible = false;
                    this.lblTax3Name.Visible = false;
                    this.lblTax3Name.Text = taxtable.Rows[2][0].ToString();
                    this.lblTax3Value.Visible = false;
                }
                // Slot 4 from row 3, following the same rules.
                if (Convert.ToBoolean(taxtable.Rows[3][7]) == true)
                {
                    this.chkTax4.Visible = true;
                    this.lblTax4Name.Visible = true;
                    this.lblTax4Name.Text = taxtable.Rows[3][0].ToString();
                    this.lblTax4Value.Visible = true;
                    this.tax4Enable = true;
                    PorFix4 = taxtable.Rows[3][3].ToString();
                    PercentValue4 = taxtable.Rows[3][4].ToString();
                    FixValue4 = taxtable.Rows[3][5].ToString();
                    TaxType4 = taxtable.Rows[3][6].ToString();
                }
                else
                {

                    this.tax4Enable = false;
                    this.chkTax4.Visible = false;
                    this.lblTax4Name.Visible = false;
                    this.lblTax4Name.Text = taxtable.Rows[3][0].ToString();
                    this.lblTax4Value.Visible = false;
                }
                // Slot 5 from row 4, following the same rules; this is the last row the method
                // reads.
                if (Convert.ToBoolean(taxtable.Rows[4][7]) == true)
                {
                    this.chkTax5.Visible = true;
                    this.lblTax5Name.Visible = true;
                    this.lblTax5Name.Text = taxtable.Rows[4][0].ToString();
                    this.lblTax5Value.Visible = true;
                    this.tax5Enable = true;
                    PorFix5 = taxtable.Rows[4][3].ToString();
                    PercentValue5 = taxtable.Rows[4][4].ToString();
                    FixValue5 = taxtable.Rows[4][5].ToString();
                    TaxType5 = taxtable.Rows[4][6].ToString();
                }
                else
                {
                    this.tax5Enable = false;
                    this.chkTax5.Visible = false;
                    this.lblTax5Name.Visible = false;
                    this.lblTax5Name.Text = taxtable.Rows[4][0].ToString();
                    this.lblTax5Value.Visible = false;
                }

            }
        }
        #endregion GetTaxOption
    }
}
