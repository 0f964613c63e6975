/*
 * Holds the state and shell of a sales voucher entry form built on VoucherGridForm. The form has a
 * line-item grid, DGV_voucher, whose columns are reached through fixed integer index fields.
 * Around it sit five numbered sets of tax fields, currency, cash-payment and print state, and many
 * business-layer helper objects created as fields. Other code reaches one shared instance through
 * the static get_purches property, which creates the form on demand and clears the static
 * reference when that form closes. The constructor builds the designer controls first, then
 * applies tooltips, calls auto(), turns on grid double buffering and hooks focus-colour handlers
 * onto text and combo boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Collections;
using System.Media;
using System.Drawing.Printing;
using System.Drawing;
using ALTENIX;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Four layout integers with no initializer, so each reads as 0 until code assigns it; the
        /// constructor does not set them.
        /// </summary>
        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        /// <summary>
        /// Fifteen strings in three groups of five, numbered 1 to 5 like tax1Enable to tax5Enable
        /// and the chkTax1 to chkTax5 boxes. TaxType1 to TaxType5 below follow the same pattern.
        /// Unlike taxID2 to taxID5, none of these has an initializer, so each is null rather than
        /// empty until assigned. Calling a string method such as Trim or Equals on one before that
        /// throws NullReferenceException.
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
        /// <summary>
        /// These start as empty strings, so comparisons and concatenation work before any tax data
        /// is loaded; taxID1 is declared further down with the same empty default.
        /// </summary>
        string taxID2 = "";
        string taxID3 = "";
        string taxID4 = "";
        string taxID5 = "";
        string taxFactor1 = "";

        /// <summary>
        /// Binds the Win32 SetDefaultPrinter function from Winspool.drv. It changes the Windows
        /// default printer for the current user, not just for this form, so other programs see the
        /// change too. It returns false when the call fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Winspool.drv", EntryPoint = "SetDefaultPrinter")]
        static extern bool SetDefaultPrinter(string printerName);

        /// <summary>
        /// The one instance that get_purches hands out. The constructor claims it when it is null,
        /// and frm_closed sets it back to null.
        /// </summary>
        public static frmSalesVoucher frm;
        /// <summary>
        /// Grid size and position values; they have no initializer and read as 0 until assigned.
        /// </summary>
        int dgvW, dgvH, dgvLocX, dgvLocY;
        
        #region colName language
        /// <summary>
        /// Sets English header text on columns 0 to 20 by position, so DGV_voucher must already
        /// hold at least 21 columns or the Columns indexer throws ArgumentOutOfRangeException. The
        /// positions match the index fields further down: for example Unit = 3 gets the header Unit
        /// and Remarks = 17 gets Remarks. Moving a column in the designer means updating this
        /// method and those fields together.
        /// </summary>
        private void En_colName()
        {
            
            this.DGV_voucher.Columns[0].HeaderText = "SN";
            this.DGV_voucher.Columns[1].HeaderText = "Code";
            this.DGV_voucher.Columns[2].HeaderText = "Name";
            this.DGV_voucher.Columns[3].HeaderText = "Unit";
            this.DGV_voucher.Columns[4].HeaderText = "Qty1";
            this.DGV_voucher.Columns[5].HeaderText = "Qty2";
            this.DGV_voucher.Columns[6].HeaderText = "Qty3";
            this.DGV_voucher.Columns[7].HeaderText = "Price";
            this.DGV_voucher.Columns[8].HeaderText = "Amount";
            this.DGV_voucher.Columns[9].HeaderText = "Descount";
            this.DGV_voucher.Columns[10].HeaderText = "Tax Factor";
            this.DGV_voucher.Columns[11].HeaderText = "Tax Amount";
            this.DGV_voucher.Columns[12].HeaderText = "Tax value";
            this.DGV_voucher.Columns[13].HeaderText = "D No";
            this.DGV_voucher.Columns[14].HeaderText = "Date";
            this.DGV_voucher.Columns[15].HeaderText = "Project";
            this.DGV_voucher.Columns[16].HeaderText = "Rak";
            this.DGV_voucher.Columns[17].HeaderText = "Remarks";
            this.DGV_voucher.Columns[18].HeaderText = "Warehouse";
            this.DGV_voucher.Columns[19].HeaderText = "Expiry Date";
            this.DGV_voucher.Columns[20].HeaderText = "Serial Number";
        }
        #endregion
        private ALTENIX.BL.EinvoiceCls Einvoice = new BL.EinvoiceCls();
        /// <summary>
        /// Public inputs that another form can set before this one is shown; they start as false
        /// and two empty strings.
        /// </summary>
        public bool IsAddFromCastTree = false;
        public string AccIDFromCastTree = "";
        public string AccNameFromCastTree = "";
        #region sub functions

        /// <summary>
        /// Paints the text box yellow when it gains focus. The cast holds because the constructor
        /// attaches this handler only to controls that passed an is TextBox check.
        /// </summary>
        void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        /// <summary>
        /// Sets the box to white on LostFocus, whatever colour it had before it was entered.
        /// </summary>
        void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// Combo box counterpart of txt_enter; the constructor attaches it only to controls that
        /// passed an is ComboBox check.
        /// </summary>
        void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }
        /// <summary>
        /// Sets the combo box to white on LostFocus, regardless of its earlier colour.
        /// </summary>
        void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        #endregion
        bool IsAddSec = false;
        private ALTENIX.PL.CoponFolder.CoponCls cpn = new PL.CoponFolder.CoponCls();

        private ALTENIX.BL.SpecInstall Spec = new BL.SpecInstall();
        bool IsShow = false;

        int UnitIndex = 0, UnitRdb = 0;
        /// <summary>
        /// Field initializers like this one run before the base VoucherGridForm constructor and
        /// before InitializeComponent. This child form, crnList and CashPay are therefore built
        /// every time a voucher form is constructed, whether or not they are ever shown.
        /// </summary>
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();

        //====================tax
        decimal Tax1Amt = 0, Tax2Amt = 0, Tax3Amt = 0, Tax4Amt = 0, Tax5Amt = 0;
        ALTENIX.BL.Tax taxList = new BL.Tax();

        //==end tax ======
        string[] ItemType = new string[3] { "سلعة", "خدمة", "" };// itemtype val 0,1 ,2
        int type = 0;

        #region validator and columes index
        /// <summary>
        /// All five tax flags start off, and taxID1 starts empty like taxID2 to taxID5 above.
        /// </summary>
        bool tax1Enable = false;
        bool tax2Enable = false;
        bool tax3Enable = false;
        bool tax4Enable = false;
        bool tax5Enable = false;
        string taxID1 = "";
        /// <summary>
        /// TaxTotal starts true, while every per-slot tax flag above starts false.
        /// </summary>
        bool TaxTotal = true;
        /// <summary>
        /// RDescValue is a double, while PointDesc and the Tax1Amt to Tax5Amt totals are decimal.
        /// C# has no implicit conversion between double and decimal, so arithmetic mixing them
        /// needs an explicit cast.
        /// </summary>
        private double RDescValue = 0;
        /// <summary>
        /// Column positions in DGV_voucher, matching En_colName: PrdID 1 is Code, Unit 3, Qty1 to
        /// Qty3 are 4 to 6, Price1 7, value 8 is Amount, RowDescount1 9, TaxFaxtor 10, TaxAmount1
        /// 11, NetWTax1 12, DelyNo 13, DelyDate 14, CasrPrj 15, Rak 16 and Remarks 17. Columns 0
        /// (SN), 2 (Name) and 18 to 20 have no field here. The fields are not readonly, so code can
        /// reassign them at run time.
        /// </summary>
        int PrdID = 1;
        int Unit = 3;
        int Qty1 = 4;
        int Qty2 = 5;
        int Qty3 = 6;
        int Price1 = 7;
        int value = 8;
        int RowDescount1 = 9;
        int TaxFaxtor = 10;
        int TaxAmount1 = 11;
        int NetWTax1 = 12;
        int DelyNo = 13;
        int DelyDate = 14;
        int CasrPrj = 15;
        int Rak = 16;
        int Remarks = 17;
        #endregion



        #region Currency
        frmCurrencyList crnList = new frmCurrencyList();
        #endregion selectCust
        DataTable dt2 = new DataTable();


        #region CashPosition

        /// <summary>
        /// Cash payment form and the four strings grouped with it under CashPosition; the strings
        /// all start empty.
        /// </summary>
        frmCashPay CashPay = new frmCashPay();
        string cashPay = "", CashAccID = "", CashRet = "", CashDes = "";
        #endregion


        /// <summary>
        /// Currency strings start empty; crn is the helper kept with them.
        /// </summary>
        private string CrnEq = "";
        ALTENIX.BL.crnSetup crn = new BL.crnSetup();
        private string DefultCrn = "";

        private decimal PointDesc = 0;
        /// <summary>
        /// Lazily creates the shared form. When frm is null it calls the constructor, which already
        /// stores the new object in frm, so the assignment here stores that same object again. It
        /// then hooks frm_closed so that closing the form resets frm, and the next read builds a
        /// fresh form. Otherwise it returns the existing instance unchanged.
        /// </summary>
        public static frmSalesVoucher get_purches
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmSalesVoucher();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// Static FormClosed handler on the instance made by get_purches; clearing frm stops the
        /// getter from returning a form that has already closed.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Working tables start empty with no columns; VoucherColOrder holds the fixed key Sales.
        /// </summary>
        DataTable ColNameDT = new DataTable();
        DataTable ColOrderDT = new DataTable();
        DataTable taxDT = new DataTable();
        DataTable CostBySerialDT = new DataTable();
        string VoucherColOrder = "Sales";
        /// <summary>
        /// A second BL.Tax instance, distinct from taxList.
        /// </summary>
        BL.Tax tax = new BL.Tax();

        /// <summary>
        /// Both values are double and start at 0.
        /// </summary>
        double TaxMetgaenPersent = 0, TaxMetgaenPersentTotal = 0;
        string PrushDocInv = "";
        string SalesDocInv = "";
        DataTable summry = new DataTable();
        /// <summary>
        /// Public flag that starts true, unlike most flags here, which start false.
        /// </summary>
        public bool brunchInv = true;
        bool printGroup = false;
        int stopCol = 0;
        string Item_orgin = "";
        bool isLoading = true;
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// select is a string holding "0", so comparisons against it must use string values, not
        /// the number 0.
        /// </summary>
        string select = "0";
        public frmSalesVoucher()
        {
            // Must come first, because everything below reads designer controls such as
            // DGV_voucher and toolTip1, which are null until InitializeComponent creates them.
            InitializeComponent();
            // Only the first instance registers itself as the shared form; constructing another
            // directly leaves the existing frm in place.
            if (frm == null)
                frm = this;

            // Applies tooltips through ToolTripText, passing this form and toolTip1.
            new ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            auto();

            // DoubleBuffered is protected on Control, so it is set through reflection with the
            // NonPublic and Instance binding flags. Double buffering draws the grid off-screen
            // first, which reduces flicker when many rows repaint.
            typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);
            // add event handler for every text box & comboBox on the form
            System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> c = GetAll(this, typeof(TextBox));
            // GetAll returns a sequence typed as Control, so the is checks in the loops below
            // decide which handler pair each control gets.
            System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> cc = GetAll(this, typeof(ComboBox));
            // Each TextBox gets the yellow-on-enter, white-on-leave pair. Controls added to the
            // form after this loop runs are not wired.
            foreach (System.Windows.Forms.Control t in c)
            {
                if (t is TextBox)
                {
                    t.LostFocus += new EventHandler(txt_leave);
                    t.Enter += new EventHandler(txt_enter);
                }
            }

            // Same wiring for ComboBox controls, using cmb_enter and cmb_leave.
            foreach (System.Windows.Forms.Control cmb in cc)
            {
                if (cmb is ComboBox)
                {
                    cmb.LostFocus += new EventHandler(cmb_leave);
                    cmb.Enter += new EventHandler(cmb_enter);
                }
            }
        }
        private string DefulPrinter = "";
        
        private ALTENIX.BL.VoucherSetting set = new VoucherSetting();

        /// <summary>
        /// Sales business object; each form instance holds its own, as with the other helpers
        /// declared around it.
        /// </summary>
        ALTENIX.BL.Sales acc = new Sales();

        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        /// <summary>
        /// book, gen and set1 are three separate Gen objects, not one shared instance.
        /// </summary>
        ALTENIX.BL.Gen book = new ALTENIX.BL.Gen();
        /// <summary>
        /// edit, position and mode are public so other forms can read or set them through the
        /// shared instance; all start at 0.
        /// </summary>
        public int edit = 0;
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        string PrintMode = "";
        public int position = 0;
        public int mode = 0;
        int error = 0;
        ALTENIX.BL.Product prd = new Product();
        /// <summary>
        /// Seven amount strings, all empty at construction.
        /// </summary>
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "", amt5 = "", amt6 = "", amt7 = "";

        bool IsFallScreen = false;

        private string QRResult = "";

        ALTENIX.BL.Tree tree = new ALTENIX.BL.Tree();
        private bool printed=false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer control fields, each null until InitializeComponent assigns it. The public
        /// ones, such as txtAccID, txtDoc, txtEntNo and DGV_voucher, can be read or changed by
        /// other forms through the shared instance.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPayWay;
        private System.Windows.Forms.Button btnStor;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblGrandAmoun;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblQtyCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtGenTotal;
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblPost;
        public System.Windows.Forms.TextBox txtBook;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtDetles;
        private System.Windows.Forms.TextBox txtDescounName;
        private System.Windows.Forms.TextBox txtDescounID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtSalesName;
        private System.Windows.Forms.TextBox txtSalesID;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtCashName;
        private System.Windows.Forms.TextBox txtCashID;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// These three menu items have Arabic identifiers and are plain ToolStripMenuItem fields
        /// like toolStripMenuItem1.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        /// <summary>
        /// txtPosition is declared as a Button despite its prefix, so the constructor's is TextBox
        /// check never gives it the focus colouring.
        /// </summary>
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.Button btnAccStatment;
        public System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Label lblRowsCont;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.Label lblNewBalance;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblLastBalance;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// btnSwtch and btnVewJournal are ToolStripButton items on this strip rather than Button
        /// controls, despite their btn prefix.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkTax5;
        private System.Windows.Forms.CheckBox chkTax4;
        private System.Windows.Forms.CheckBox chkTax3;
        private System.Windows.Forms.CheckBox chkTax2;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.Label lblTax1Name;
        private System.Windows.Forms.Label lblTax5Name;
        private System.Windows.Forms.Label lblTax4Name;
        private System.Windows.Forms.Label lblTax3Name;
        private System.Windows.Forms.Label lblTax2Name;
        private System.Windows.Forms.Label lblTax5Value;
        private System.Windows.Forms.Label lblTax4Value;
        private System.Windows.Forms.Label lblTax3Value;
        private System.Windows.Forms.Label lblTax2Value;
        private System.Windows.Forms.Label lblTax1Value;
        private System.Windows.Forms.Button btnTax;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtDetles2;
        private System.Windows.Forms.TextBox txtDetles1;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblDescountTotal;
        private System.Windows.Forms.TextBox txtDetles3;
        private System.Windows.Forms.TextBox txtRDescounName;
        private System.Windows.Forms.TextBox txtRDescounID;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.TextBox txtVoucherInfo;
        private System.Windows.Forms.Label label37;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblQtyStock;
        private System.Windows.Forms.CheckBox chkNetWtax;
        private System.Windows.Forms.CheckBox chkTaxFact;
        private System.Windows.Forms.CheckBox chkCastPrj;
        private System.Windows.Forms.CheckBox chkTax;
        private System.Windows.Forms.CheckBox chkDelyNo;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox chkDelyDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.CheckBox chkRak;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.TextBox txtDetles4;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.TextBox txtStockID;
        private System.Windows.Forms.TextBox txtDetles5;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.TextBox txtStockName;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.RadioButton rdbLIFO;
        private System.Windows.Forms.RadioButton rdbFIFO;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnOrgin;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnFreez;
        private System.Windows.Forms.Label lblRes;
        public System.Windows.Forms.Label lblPostEn;
        private System.Windows.Forms.ComboBox cmbPayWayEn;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtCommAmt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtCommTaypAmt;
        private System.Windows.Forms.RadioButton rdbFixComm;
        private System.Windows.Forms.RadioButton rdbPercentComm;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.CheckBox chkStor;
        private System.Windows.Forms.Button btnAsmKit;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Button btnResave;
        private System.Windows.Forms.Button btnInsertOp;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rdbCredit;
        private System.Windows.Forms.RadioButton rdbCash;
        private System.Windows.Forms.CheckBox chkExpiryDate;
        private System.Windows.Forms.Button btnColRename;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.TextBox txtCastAccID;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        public System.Windows.Forms.TextBox txtBrunchBook;
        private System.Windows.Forms.CheckBox chkInve;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button btnBrows4;
        private System.Windows.Forms.TextBox txtPrevewDB;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton rdbAvgInv;
        private System.Windows.Forms.RadioButton rdvLastInv;
        private System.Windows.Forms.Label label55;
        public System.Windows.Forms.TextBox txtCenterBook;
        private System.Windows.Forms.Button button5;
        public System.Windows.Forms.TextBox txtSupAccID;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        /// <summary>
        /// btnSumCol is a ToolStripMenuItem on contextMenuStrip2, not a Button, despite its prefix.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox chkSaveStor;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.CheckBox ChkPeriod;
        private System.Windows.Forms.CheckBox chkSN;
        private System.Windows.Forms.Button btnAddPrdSerial;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel12;
        public System.Windows.Forms.TextBox txtrptFooter;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.Button btnSearch8;
        private System.Windows.Forms.TextBox txtDetles6;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtSalesmanName;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtSalesmanID;
        private System.Windows.Forms.TextBox txtComissionName;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtComissionID;
        private System.Windows.Forms.Button btnColOrder;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.CheckBox chkVeiwPayMoth;
        private System.Windows.Forms.Button btnCash;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.Label lblcashPayVale;
        private System.Windows.Forms.Label lblcashPayName;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtPoitDesc;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtCurrentPoint;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtDetles7;
        private System.Windows.Forms.Button btnSearch9;
        private System.Windows.Forms.TextBox txtPointAccID;
        private System.Windows.Forms.TextBox txtPointAccName;
        private System.Windows.Forms.Button btnAmtIncTax;
        private System.Windows.Forms.Button btnSerachPrj;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox txtCrnEq;
        private System.Windows.Forms.Label lblEqu;
        private System.Windows.Forms.Button btnCrn;
        private System.Windows.Forms.Label lblCrnName;
        private System.Windows.Forms.CheckBox chkOtherCrn;
        /// <summary>
        /// lblRDescount is a TextBox despite its label prefix, so it passes the is TextBox check in
        /// the constructor when GetAll returns it.
        /// </summary>
        public System.Windows.Forms.TextBox lblRDescount;
        private System.Windows.Forms.Button btnImportFrmOther;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabControl tabControl5;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Button btnExportToExel1;
        private System.Windows.Forms.Button btnPrint1;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Button btnReturnAmount;
        private System.Windows.Forms.Button btnInsertTax;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txtCreditTotal1;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox txtDebitTotal1;
        private System.Windows.Forms.Button btnDuplicateAll1;
        private System.Windows.Forms.Button btnMoveDown1;
        private System.Windows.Forms.Button btnMoveUp1;
        private System.Windows.Forms.Button btnCloseBalanceTable;
        private System.Windows.Forms.Button btnInertRow1;
        private System.Windows.Forms.Button btnDelRow1;
        private System.Windows.Forms.Button btnDuplicate1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.CheckBox chkCrn;
        private System.Windows.Forms.CheckBox chkTaxNo;
        private System.Windows.Forms.CheckBox chkLoc;
        private System.Windows.Forms.CheckBox chkPrdType;
        private System.Windows.Forms.CheckBox chkTaxType;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.TextBox txtTaxName;
        public System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.CheckBox chkAddTax;
        private System.Windows.Forms.Button btnCellCopy;
        private System.Windows.Forms.Button btnFromQutation;
        private System.Windows.Forms.Button btnBookPass;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox chkPrintAddiRpt;
        private System.Windows.Forms.Button btnSelectReport1;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label lblRptPrinter;
        private System.Windows.Forms.Button btnRptPrinter;
        private System.Windows.Forms.CheckBox chkSalesMan;
        /// <summary>
        /// tabControl2 is a Panel, not a TabControl, and it is public.
        /// </summary>
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.CheckBox chkSaveCast;
        private System.Windows.Forms.CheckBox chkCopon;
        /// <summary>
        /// The voucher grid. It is public, its columns are addressed by the index fields above and
        /// relabelled by En_colName, and the constructor enables double buffering on it.
        /// </summary>
        public System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnSearchSaler;
        public System.Windows.Forms.TextBox txtSalerName;
        public System.Windows.Forms.TextBox txtSalerID;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Button btnPervEX;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtCostCenterID;
        private System.Windows.Forms.TextBox txtCostCenterName;
        private System.Windows.Forms.Button btnSearchCost;
        private System.Windows.Forms.Button btnCostSetting;
        private System.Windows.Forms.CheckBox chkPartNum;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.RadioButton rdbQtyComm;
    }
}
