/*
 * Purchase-return voucher form logic (it works with a Preturn business object and the "Rprush"
 * voucher settings): it declares the form's controls and state, and the constructor gives every
 * TextBox and ComboBox a focus highlight and loads autocomplete lists. The DGV_voucher grid is
 * driven through the integer column-index fields: read() locks it, write() unlocks the entry
 * columns, read_col_option() shows or hides the optional columns, and auto_size_col() spreads the
 * spare width. grt_acc_info() and set_optons() load and save four account slots, keyed by
 * txtBookNo.Text, in the same order. The constructor must run InitializeComponent before auto(),
 * because auto() writes to the created text boxes.
 */
using System;using System.Collections.Generic;using System.ComponentModel;using System.Drawing;using System.Windows.Forms;using System.Globalization;using System.Resources;namespace ALTENIX.PL.Stock{public partial class frmPrushReturn:VoucherGridForm{int tabxL,tabyL,tabH,tabW;double TaxZeroAmt;string PorFix1,PorFix2,PorFix3,PorFix4,PorFix5;string PercentValue1,PercentValue2,PercentValue3,PercentValue4,PercentValue5;string FixValue1,FixValue2,FixValue3,FixValue4,FixValue5;string TaxType1,TaxType2,TaxType3,TaxType4,TaxType5;string taxID1,taxID2,taxID3,taxID4,taxID5;string taxFactor1;int dgvW,dgvH,dgvLocX,dgvLocY;Button btnLastest;private ToolTip toolTip1;private Button btnfirstest;private Button btnAddAttach;private Button btnPrintGroup;private Button btnChkSort;private Button btnUnPostAll;private Button btnDuplicatVocher;private Button btnEmportFromExel;private Button button1;public Button btnReload;public Button btnBook;public Button btnBack;private Button btnExportToExel;public Button btnNext;private Button btnNew;private Button btnEdit,btnSave;private Button btnDelete;private Button btnPrint,btnExit;private Button btnPost;private Button btnDuplicateAll;private Button btnAddNewRow;private Button btnMoveDown;private Button btnSort;private Button btnMoveUp;private Button btnInertRow;private Button btnDelRow;private Button btnDuplicate;private TabPage tabPage2;public TextBox txtBookName;public TextBox txtLastIntID,txtStartNo,txtBookNo;public Button txtPosition;private SaveFileDialog sfd;
private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
private ToolStripMenuItem toolStripMenuItem1;
private ContextMenuStrip contextMenuStrip1;
private Label label19;
private ComboBox cmbPayWay;
private Button btnStor;
private Label label18;
private Button btnSearch;
public TextBox txtAccName;
public TextBox txtAccID;
private Label label15;
private Label lblGrandAmoun;
private Label label7;
private Label label8;
public TextBox txtDoc;
private Label label4;
public Label lblPost;
public TextBox txtBook;
private Label label2;
private Label label1;
public TextBox txtEntNo;
private Button btnAccStatment;
private TabPage tabPage3;
private TabControl tabControl1;
private TabPage tabPage1;
private DataGridView DGV_voucher;
private ToolStrip toolStrip2;
private ToolStripButton btnSwtch;
private Button btnDeleteAll;
private Button btnPrintPreviw;
private TabControl tabControl3;
private TabPage tabPage4;
private TabPage tabPage5;
private Button btnSelectReport;
private Label label36;
private Label label12;
private CheckBox chkEnglish;
private Button btnTax;
private Button btnAddGroup;
private Button btnGetPrd;
private Label lblDescountTotal,lblRDescount;
private Label label31;
private Label label27;
private Label label25;
private Label label23;
private Label lblTax5Value;
private Label lblTax4Value;
private Label lblTax3Value;
private Label lblTax2Value;
private Label lblTax1Value;
private Label lblTax5Name;
private Label lblTax4Name;
private Label lblTax3Name;
private Label lblTax2Name;
private Label lblTax1Name;
private CheckBox chkTax5;
private CheckBox chkTax4;
private CheckBox chkTax3;
private CheckBox chkTax2;
private CheckBox chkTax1;
private Label lblTaxAmount;
private Label label17;
private Label lblQtyCount;
private Label label13;
private Label txtGenTotal,txtSubTotal;
private Label label6;
private Label label5;
private Label label16;
private Label label14;
private Label label22;public TextBox txtSno;private Label label3;public TextBox txtVoucherInfo;private Label label24;public TextBox txtRemarks;
private TextBox txtDetles3;
private TextBox txtDetles2;
private TextBox txtDetles1;
private TextBox txtDetles;
private TextBox txtRDescounName,txtRDescounID;
private Label label35;private Button btnSearch4;private Label label21;
private TextBox txtDescounName;
private TextBox txtDescounID;
private Label label26;
private TextBox txtSalesName,txtSalesID;
private Label label33;
private TextBox txtCashName;
private TextBox txtCashID;
private Label label30;private Button btnSearch3;private Button btnSearch2;private Button btnSearch1;
private Label lblQtyStock;
private CheckBox chkNetWtax,chkTaxFact,chkCastPrj,chkTax;private CheckBox chkDelyNo,ChkQty1,chkDelyDate,ChkQty;
private Label label10;
private CheckBox chkRemarks,chkRak;
private Label label29;
private Label label28;
private Panel panel1;
private Panel panel2;
private Panel panel3;
private TextBox txtRound;
private Label label11;
private TextBox txtDocName;
private Label label20;
private Panel panel5;
private Panel panel6;
private Panel panel4;
private Panel panel7;
private Button btnOrgin;
private Label label9;
private Button btnFreez;
private Label lblRes;
private CheckBox chkStor;
private Button btnAsmKit;
public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
private CheckBox chkExpiryDate;
private ContextMenuStrip contextMenuStrip2;
private ToolStripMenuItem btnSumCol;
private Button btnAddPrdSerial;
private CheckBox chkSN;
private ToolStripButton btnVewJournal;
private Button btnAmtIncTax;private Button btnImportFrmOther;
private Button btnBookPass;
public Panel tabControl2;
private ContextMenuStrip contextMenuImprtExel;
private ToolStripMenuItem MenuItemImportTable;
private ToolStripMenuItem MenuItemImportColumn;
private Button btnFastReprt;
private Label lblChecked;
private CheckBox chkChecked;
private Button btnFullSecreen;
private Label label32;
private System.Windows.Forms.CheckBox chkPartNum;
private Label label56;
private Label label68;
private TextBox txtCostCenterID;
private TextBox txtCostCenterName;
private Button btnSearchCost;
private Button btnCostSetting;
public System.Windows.Forms.ComboBox cmbDefultPrice;
private Panel panel15;
private CheckBox chkSaveCast;
/// <summary>
/// Enter handler that turns the focused box yellow; it casts sender to TextBox, so it must only be
/// attached to TextBox controls, as the constructor does.
/// </summary>
private CheckBox chkSaveStor;void txt_enter(object sender,EventArgs e){((TextBox)sender).BackColor=Color.Yellow;}
 /// <summary>
 /// LostFocus handler that restores white, undoing txt_enter once the box loses focus.
 /// </summary>
 void txt_leave(object sender,EventArgs e){((TextBox)sender).BackColor=Color.White;}
 /// <summary>
 /// ComboBox version of the yellow focus highlight; the cast means it must only be attached to
 /// ComboBox controls.
 /// </summary>
 void cmb_enter(object sender,EventArgs e){((ComboBox)sender).BackColor=Color.Yellow;}
 /// <summary>
 /// Restores a ComboBox to white on LostFocus, pairing with cmb_enter.
 /// </summary>
 void cmb_leave(object sender,EventArgs e){((ComboBox)sender).BackColor=Color.White;}
 int UnitIndex=0,UnitRdb=0;ALTENIX.BL.EinvoiceCls Einvoice=new ALTENIX.BL.EinvoiceCls();private System.Data.DataTable summry = new System.Data.DataTable();bool IsShow=false;frmDocNovigatAttach DocNovigatAttach=new frmDocNovigatAttach();
        private decimal Tax1Amt=new decimal(),Tax2Amt=new decimal(),Tax3Amt=new decimal(),Tax4Amt=new decimal(),Tax5Amt=new decimal();
        System.Data.DataTable taxDT=new System.Data.DataTable();
        private double taxZeroTotal=0;

        bool printGroup = false;int stopCol=0;

        private string Item_orgin = "";
        #region sort rows
        private System.Data.DataTable Point_DT = new System.Data.DataTable();
        #endregion sort rows

        private System.ComponentModel.IContainer components = null;

        #region فاتورة مرتجع مشتريات صنف
        bool isLoading = true;
        /// <summary>
        /// Builds the form: creates the controls, applies tooltips, loads autocomplete lists,
        /// double-buffers the grid and wires the focus colours.
        /// </summary>
        public frmPrushReturn()
        {
            // Must come first: the tooltip helper, auto() and the control scan below all read
            // controls that exist only after this call.
            InitializeComponent();

            #region Tooltip
            // The helper is given both the form and toolTip1 before Apply_toolTip runs, so it has
            // a target form and a ToolTip to write into.
            ALTENIX.BL.ToolTripText tip = new ALTENIX.BL.ToolTripText();
            tip.frm = this;
            tip.tip=this.toolTip1;
            tip.Apply_toolTip();
            #endregion Tooltip

            // Fills the autocomplete sources for the remarks and account boxes from the main
            // form's cached tables.
            auto();

            // DoubleBuffered is a protected property of Control, so it is set on the grid through
            // reflection with NonPublic and Instance flags; double buffering cuts flicker when the
            // grid redraws.
            typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.DGV_voucher, true, null);
            // The as-cast with null check skips any returned item that is not a TextBox; each
            // TextBox gets yellow on Enter and white on LostFocus.
            IEnumerable<Control> textboxes = GetAll(this, typeof(TextBox)); IEnumerable<Control> combobox = GetAll(this, typeof(ComboBox)); foreach (var item in textboxes) { var textbox = item as TextBox; if (textbox != null) { textbox.LostFocus += new EventHandler(txt_leave); textbox.Enter += new EventHandler(txt_enter); } }

            // The same highlight wiring for every ComboBox found by GetAll, using the ComboBox
            // handlers.
            foreach (var item in combobox)
            {
                var txtbox = item as ComboBox; if (txtbox != null) 
                {
                    txtbox.LostFocus += new EventHandler(cmb_leave);
                    txtbox.Enter += new EventHandler(cmb_enter); 
                } 
            }
        }
        /// <summary>
        /// rec is used by grt_acc_info and set_optons for the per-book account slots; set saves the
        /// column and print options in set_optons.
        /// </summary>
        bool printed = false ;private ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();ALTENIX.BL.VoucherSetting set=new  ALTENIX.BL.VoucherSetting();ALTENIX.BL.Preturn acc=new ALTENIX.BL.Preturn() ;
        System.Data.DataTable dt=new System.Data.DataTable() ;System.Data.DataTable dt1=new System.Data.DataTable() ;
       
        ALTENIX.BL.Gen book = new ALTENIX.BL.Gen();
        public int edit=0;ALTENIX.BL.records rec = new ALTENIX.BL.records();ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();ALTENIX.BL.Project prj = new ALTENIX.BL.Project();ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        private ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
     public int position=0;
     public int mode = 0;
     #region تعريف دون الدخول للحقل
     int error = 0;
     #endregion

     #region تعريف دون الدخول للحقل
     private ALTENIX.BL.Product prd = new ALTENIX.BL.Product();
     string PrintMode = "";
     string amt1="" ;string amt2="" ;string amt3="" ;string amt4="" ;string amt5="" ; string amt6="";string amt7="" ;
     bool tax1Enable=false;bool tax2Enable = false; bool tax3Enable=false;bool tax4Enable = false; bool tax5Enable = false;
     #endregion
     /// <summary>
     /// Column positions in DGV_voucher used by write() and read_col_option(); column 0 holds the
     /// row number written by row_num, index 2 has no named field here, and columns 18 to 21 are
     /// used by literal number, so changing the grid layout means updating both these fields and
     /// those literals.
     /// </summary>
     bool TaxTotal = true;int PrdID=1,Unit=3,Qty1=4,Qty2=5,Qty3=6,Price1=7,value=8,RowDescount1 = 9,TaxFaxtor= 10,TaxAmount1 = 11,NetWTax1 = 12,DelyNo=13,DelyDate = 14,CasrPrj = 15,Rak=16,Remarks=17;bool IsFallScreen=false;
        #endregion

        #region الإكمال التلقائي
        /// <summary>
        /// Builds two autocomplete lists from frmMain.get_main: column 0 of its Remarks table and
        /// column 1 of its AccCard table.
        /// </summary>
        void auto()
        {
            System.Data.DataTable accDT = frmMain.get_main.AccCard;
            System.Data.DataTable remarksDT = frmMain.get_main.Remarks;
            AutoCompleteStringCollection accNames = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarksList = new AutoCompleteStringCollection();

            // Every remarks row adds one entry; duplicates are added as they come.
            foreach (System.Data.DataRow row in remarksDT.Rows)
            {
                remarksList.Add(row[0].ToString());
            }
            // Column 1 of each account card row is the suggestion text, so the ID boxes below
            // offer these values rather than column 0.
            foreach (System.Data.DataRow row in accDT.Rows)
            {
                accNames.Add(row[1].ToString());
            }

            // SuggestAppend with CustomSource shows a drop-down and also completes inline from the
            // given collection.
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksList;

            // txtDetles shares the same remarks collection instance as txtRemarks.
            txtDetles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDetles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDetles.AutoCompleteCustomSource = remarksList;

            // The five account boxes, from here through txtRDescounID, all share one accNames
            // collection.
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = accNames;

            txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCashID.AutoCompleteCustomSource = accNames;

            txtSalesID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtSalesID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSalesID.AutoCompleteCustomSource = accNames;

            txtDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDescounID.AutoCompleteCustomSource = accNames;

            txtRDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRDescounID.AutoCompleteCustomSource = accNames;
        }
        #endregion

        /// <summary>
        /// Puts the grid into view mode: whole-row selection and every column read-only.
        /// </summary>
        private void read()
        {
            this.DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //read col
            for (int c = 0; c < DGV_voucher.Columns.Count; c++)
            {
                DGV_voucher.Columns[c].ReadOnly = true;
            }
            
        }

        /// <summary>
        /// Puts the grid into entry mode: row-header selection, with only the entry columns made
        /// editable.
        /// </summary>
        private void write()
        {
            this.DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            
            // Only the listed columns are unlocked; any column not named here keeps its earlier
            // ReadOnly state, such as the lock set by read().
            DGV_voucher.Columns[PrdID].ReadOnly = false;
            DGV_voucher.Columns[Qty1].ReadOnly = false;
            DGV_voucher.Columns[Qty3].ReadOnly = false;
            DGV_voucher.Columns[Price1].ReadOnly = false;
            DGV_voucher.Columns[Qty2].ReadOnly = false;
            DGV_voucher.Columns[Remarks].ReadOnly = false;
            DGV_voucher.Columns[DelyNo].ReadOnly = false;
            DGV_voucher.Columns[DelyDate].ReadOnly = false;
            DGV_voucher.Columns[CasrPrj].ReadOnly = false;
            DGV_voucher.Columns[RowDescount1].ReadOnly = false;
            DGV_voucher.Columns[RowDescount1].ReadOnly = false;
            // Column 20, the one read_col_option shows with chkSN, is unlocked by literal index.
            DGV_voucher.Columns[20].ReadOnly = false;
            
        }

        

        #region تحجيم الأعمدة
        /// <summary>
        /// Measures each column at its displayed-cell width and fixes it. It then splits whatever
        /// grid width is left evenly among the visible columns other than col, and finally lets col
        /// auto-size again.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // A grid with no columns is left untouched.
            if (dgv.ColumnCount == 0)
                return;
            int visibleCount = 0, spareWidth = 0, otherWidth = 0,scrollBarWidth=0;
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                // Resets the minimum to 2 because an earlier run pins MinimumWidth to the widened
                // width, which would stop the column from shrinking when measured again.
                dgv.Columns[c].MinimumWidth = 2;
                // Switching to DisplayedCells makes the grid compute a width that fits the shown
                // cells; reading it and then switching to None freezes that width.
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[c].Width;
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[c].Width = w;
            }
            // This sums the widths of the visible columns other than col into otherWidth and counts them
            // in visibleCount. Hidden columns take no share of the spare width.
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible)
                    if (col != c)
                    {
                        otherWidth = otherWidth + dgv.Columns[c].Width;
                        visibleCount++;
                    }
            }

            // A vertical scroll bar is assumed only when the visible rows are taller than the
            // grid, and its width is then kept out of the spare width.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scrollBarWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                scrollBarWidth = 0;
            }
            // Example: a grid 800 wide, five other visible columns totalling 500, col at 40 and a
            // 17-pixel scroll bar give spareWidth = 800 - 500 - 40 - 17 = 243. Each of the five columns
            // then gets 243 / 5 = 48 more pixels. The 3 left over by integer division go unused.
            spareWidth = (dgv.Width - otherWidth - dgv.Columns[col].Width) - scrollBarWidth;

            // With no spare width the measured widths stay as they are; col also stays at
            // AutoSizeMode None, because the last line is skipped.
            if (spareWidth < 0) return; 

            // If col is the only visible column, nothing matches here, so the division by a zero
            // visibleCount never runs.
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible)
                    if (col != c)
                    {
                        dgv.Columns[c].Width += spareWidth / visibleCount;
                        // Pins each widened width as the minimum, so the column cannot be narrowed
                        // below it until the next run resets it to 2.
                        dgv.Columns[c].MinimumWidth = dgv.Columns[c].Width;
                    }
            }
            // col is the one column left to size itself to its displayed cells after the others
            // are fixed.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        #endregion
        
        #region إعادة تشكيل
        /// <summary>
        /// Prepares the voucher grid: no column sorting, read-only view, the optional columns shown
        /// or hidden, a 25-pixel row template, then column 0 as the auto-sized column. The first
        /// three steps act on DGV_voucher, and only the sizing uses the dgv parameter.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn item in DGV_voucher.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            // Must come before auto_size_col, which counts only visible columns when it shares out
            // the spare width.
            read_col_option();
            // The template height applies to rows created after this point.
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        #endregion

        #region ترقيم الأسطر
        /// <summary>
        /// Writes each row's 1-based position as text into cell 0; for example, the row at index 2
        /// gets "3". When the grid allows adding rows, its empty new row is numbered too.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow rooww in dgv.Rows)
            {
                rooww.Cells[0].Value = (rooww.Index + 1).ToString();
            }
        }
        #endregion 

        #region الدفع والإستلام والحسم والأرباح
        /// <summary>
        /// Reads the four account slots for "Rprush" and the current book number and fills the
        /// cash, sales, discount and row-discount boxes from rows 0 to 3. Any row whose column 1 is
        /// empty falls back to the general setting with key "1", "7", "5" or "14".
        /// </summary>
        void grt_acc_info()
        {
            // This local dt hides the field of the same name; the returned table must have at
            // least four rows, or the lookups below throw.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = rec.get_Acc_setting_in_vocher("Rprush", txtBookNo.Text);

            // An empty column 1 marks an unset slot; the fallback calls get_acc_setting twice,
            // once for column 0 and once for column 1.
            if(dt.Rows[0][1].ToString() == string.Empty)
            {
                txtCashID.Text = rec.get_acc_setting("1").Rows[0][0].ToString();
                txtCashName.Text = rec.get_acc_setting("1").Rows[0][1].ToString();
            }
            else
            {
                txtCashID.Text = dt.Rows[0][0].ToString();
                txtCashName.Text = dt.Rows[0][1].ToString();
            }

            // Row 1 fills the sales pair, which set_optons saves in slot "1".
            if (dt.Rows[1][1].ToString() == string.Empty)
            {
                txtSalesID.Text = rec.get_acc_setting("7").Rows[0][0].ToString();
                txtSalesName.Text = rec.get_acc_setting("7").Rows[0][1].ToString();
            }
            else
            {
                txtSalesID.Text = dt.Rows[1][0].ToString();
                txtSalesName.Text = dt.Rows[1][1].ToString();
            }

            // Row 2 fills the discount pair, which set_optons saves in slot "2".
            if (dt.Rows[2][1].ToString() == string.Empty)
            {
                txtDescounID.Text = rec.get_acc_setting("5").Rows[0][0].ToString();
                txtDescounName.Text = rec.get_acc_setting("5").Rows[0][1].ToString();
            }
            else
            {
                txtDescounID.Text = dt.Rows[2][0].ToString();
                txtDescounName.Text = dt.Rows[2][1].ToString();
            }

            // Row 3 fills the row-discount pair, which set_optons saves in slot "3".
            if (dt.Rows[3][1].ToString() == string.Empty)
            {
                txtRDescounID.Text = rec.get_acc_setting("14").Rows[0][0].ToString();
                txtRDescounName.Text = rec.get_acc_setting("14").Rows[0][1].ToString();
            }
            else
            {
                txtRDescounID.Text = dt.Rows[3][0].ToString();
                txtRDescounName.Text = dt.Rows[3][1].ToString();
            }
        }
        #endregion
        #region الاعمدة الاختيارية
        /// <summary>
        /// Maps each option checkbox to one column's visibility: a checked box shows the column and
        /// an unchecked box hides it. It only sets Visible and never changes ReadOnly.
        /// </summary>
        void read_col_option()
        {
            #region عمود الرف
            if (!chkRak.Checked)//Rak إظهار عمود
                DGV_voucher.Columns[Rak].Visible = false;
            else
                DGV_voucher.Columns[Rak].Visible = true;
            #endregion عمود الرف

            #region ملاحظات
            if (!chkRemarks.Checked)
                DGV_voucher.Columns[Remarks].Visible = false;
            else
                DGV_voucher.Columns[Remarks].Visible = true;
            #endregion ملاحظات

            #region عمود رقم الدفعة
            if (!chkDelyNo.Checked)
            { DGV_voucher.Columns[DelyNo].Visible = false; }
            else
            { DGV_voucher.Columns[DelyNo].Visible = true; }
            #endregion عمود رقم الدفعة

            #region عمود تاريخ الدفعة
            if (!chkDelyDate.Checked)
            { DGV_voucher.Columns[DelyDate].Visible = false; }
            else
            { DGV_voucher.Columns[DelyDate].Visible = true; }
            #endregion عمود تاريخ الدفعة

            #region عمود المشروع
            if (!chkCastPrj.Checked)
            { DGV_voucher.Columns[CasrPrj].Visible = false; }
            else
            { DGV_voucher.Columns[CasrPrj].Visible = true; }
            #endregion عمود المشروع

            #region الكمية الثانية
            if (ChkQty.Checked)
                DGV_voucher.Columns[Qty2].Visible = true;
            else
                DGV_voucher.Columns[Qty2].Visible = false;
            #endregion الكمية الثانية

            #region الكمية الثالثة
            if (ChkQty1.Checked)
                DGV_voucher.Columns[Qty3].Visible = true;
            else
                DGV_voucher.Columns[Qty3].Visible = false;
            #endregion الكمية الثالثة

            #region label22 معامل الضريبة
            if (chkTaxFact.Checked)// معامل الضريبة
                DGV_voucher.Columns[TaxFaxtor].Visible = true;
            else
                DGV_voucher.Columns[TaxFaxtor].Visible = false;
            #endregion  label22

            #region label23 الضريبة لكل سطر
            if (chkTax.Checked)// الضريبة لكل سطر
                DGV_voucher.Columns[TaxAmount1].Visible = true;
            else
                DGV_voucher.Columns[TaxAmount1].Visible = false;
            #endregion label23

            #region label37 الإجمالي بعد الضريبة
            if (chkNetWtax.Checked)// الإجمالي بعد الضريبة
                DGV_voucher.Columns[NetWTax1].Visible = true;
            else
                DGV_voucher.Columns[NetWTax1].Visible = false;
            #endregion label37

            #region عمود المخزن
            // Columns 18 to 21 have no named index field, so the storage, expiry date, serial
            // number and part number boxes switch them by literal position.
            if (chkStor.Checked)//عمود المخزن
                DGV_voucher.Columns[18].Visible = true;
            else
                DGV_voucher.Columns[18].Visible = false;
            #endregion عمود المخزن

            #region عمود تاريخ الانتهاء
            if (chkExpiryDate.Checked)
                DGV_voucher.Columns[19].Visible = true;
            else
                DGV_voucher.Columns[19].Visible = false;
            #endregion عمود تاريخ الانتهاء

            #region عمود رقم تسلسلي
            if (chkSN.Checked)
                DGV_voucher.Columns[20].Visible = true;
            else
                DGV_voucher.Columns[20].Visible = false;
            #endregion عمود رقم تسلسلي

            #region عمود رقم الجزء
            if (chkPartNum.Checked)
                DGV_voucher.Columns[21].Visible = true;
            else
                DGV_voucher.Columns[21].Visible = false;
            #endregion عمود رقم الجزء
        }
        #endregion

        /// <summary>
        /// Saves the current option checkboxes, detail texts, rounding, report choice and default
        /// price for the book in txtBookNo. It then stores the four account IDs in slots "0" to
        /// "3", the same order grt_acc_info reads back as rows 0 to 3.
        /// </summary>
        void set_optons()
        {
            
            // The first four checkbox states go in as "True"/"False" strings and the rest as bool
            // values, following the parameter order of update_Preturn_option.
            set.update_Preturn_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), txtDetles.Text, chkDelyNo.Checked.ToString(), txtRound.Text, this.ChkQty.Checked,this.ChkQty1.Checked,this.chkDelyDate.Checked,this.chkCastPrj.Checked,this.txtDetles1.Text,this.txtDetles2.Text,this.chkTaxFact.Checked, this.chkTax.Checked, this.chkNetWtax.Checked, this.txtDetles3.Text, this.btnSelectReport.Text,this.chkStor.Checked,this.chkExpiryDate.Checked,this.chkSN.Checked,cmbDefultPrice.Text,chkPartNum.Checked,chkSaveCast.Checked,chkSaveStor.Checked);
            
            // Only the IDs are passed for each slot; the names shown beside them are not sent.
            rec.update_acc_setting_in_voucher("Rprush", txtBookNo.Text,txtCashID.Text,"0");
            rec.update_acc_setting_in_voucher("Rprush", txtBookNo.Text, txtSalesID.Text, "1");
            rec.update_acc_setting_in_voucher("Rprush", txtBookNo.Text, txtDescounID.Text, "2");

            rec.update_acc_setting_in_voucher("Rprush", txtBookNo.Text, txtRDescounID.Text, "3");
        }
    }
    }
