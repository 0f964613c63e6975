/*
 * Sales-return voucher form: the constructor sets up tooltips, autocomplete lists, a
 * double-buffered grid and yellow focus highlighting for every text and combo box. The line grid
 * DGV_voucher is addressed through fixed column-index fields. read() locks the grid, write()
 * unlocks the editable columns, and read_col_option() shows or hides columns from the option
 * checkboxes. resize_dgv chains these steps and then fits column widths with auto_size_col.
 * grt_acc_info loads six account slots for the "Rsales" book named in txtBookNo, and set_optons
 * writes the form options and those same six slots back through the shared rec and set objects.
 */
using BarcodeLib;
using ALTENIX.BL;

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using Microsoft.VisualBasic.PowerPacks;



namespace ALTENIX.PL.Stock
{
public partial class frmSalesReturn : Form
{
    #region definig
    //tirmenal icner
    private int tabxL;
    /// <summary>
    /// Along with tabxL just above, these hold a left, top, height and width set as plain integers,
    /// all starting at zero.
    /// </summary>
    private int tabyL;
    private int tabH;
    private int tabW;

    //amount variables
    string amt1 = "";
    /// <summary>
    /// amt1 through amt7 start as empty strings rather than null, so string methods called on them
    /// before any assignment do not throw.
    /// </summary>
    string amt2 = "";
    string amt3 = "";
    string amt4 = "";
    string amt5 = "";
    string amt6 = "";
    string amt7 = "";

    //Tax variables
    bool tax1Enable = false;
    /// <summary>
    /// tax1Enable through tax5Enable all start false, so each of the five tax slots begins switched
    /// off.
    /// </summary>
    bool tax2Enable = false;
    bool tax3Enable = false;
    bool tax4Enable = false;
    bool tax5Enable = false;

    /// <summary>
    /// Per-slot tax settings are kept as strings, five of each kind, numbered 1 to 5 like the
    /// enable flags and the Tax1Amt to Tax5Amt totals. Only taxID1 gets an initial value (empty);
    /// the rest of these start null.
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
    string taxID1 = "";
    string taxID2;
    string taxID3;
    string taxID4;
    string taxID5;
    string taxFactor1;

    /// <summary>
    /// TaxTotal starts true, while UnitIndex and UnitRdb start at zero.
    /// </summary>
    bool TaxTotal = true;
    int UnitIndex = 0;
    int UnitRdb = 0;
    //colums index
    int PrdID = 1;
    /// <summary>
    /// Fixed grid positions used by write() and read_col_option(). PrdID sits at 1 because index 0
    /// holds the row number that row_num writes, and index 2 is the name column per En_colName. If
    /// the grid's column order changes, these values must change with it.
    /// </summary>
    int Unit = 3;
    int Qty1 = 4;
    int Qty2 = 5;
    int Qty3 = 6;
    int Price1 = 7;
    /// <summary>
    /// write() also unlocks this column through the literal index 8, so that literal and this field
    /// must stay equal.
    /// </summary>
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
    //table's sizes
    private int dgvW;
    /// <summary>
    /// Integer size and location values for a grid, all starting at zero.
    /// </summary>
    private int dgvH;
    private int dgvLocX;
    private int dgvLocY;

    //Sales icless
    string select = "0";

    /// <summary>
    /// summry starts as an empty table. The select string above starts as "0" and is one of the
    /// values set_optons passes to update_Sreturn_option.
    /// </summary>
    DataTable summry = new DataTable();
    /// <summary>
    /// IsShow starts false, and the attachment form below is created together with this form
    /// instead of on first use.
    /// </summary>
    private bool IsShow = false;
    frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
    //Tax amount
    decimal Tax1Amt = 0;
    decimal Tax2Amt = 0;
    decimal Tax3Amt = 0;
    decimal Tax4Amt = 0;
    decimal Tax5Amt = 0;
    #endregion
    /// <summary>
    /// Helper objects and tables are created once per form instance and shared by the form's
    /// methods.
    /// </summary>
    EinvoiceCls Einvoice = new EinvoiceCls();
    DataTable taxDT = new DataTable();
    DataTable CostBySerialDT = new DataTable();
    Tax tax = new Tax();
    /// <summary>
    /// Percentage fields held as doubles, both starting at zero.
    /// </summary>
    private double TaxMetgaenPersent = 0;
    private double TaxMetgaenPersentTotal = 0;
    private bool printGroup = false;
    /// <summary>
    /// printGroup starts false, stopCol starts at 0, and Item_orgin starts empty.
    /// </summary>
    private int stopCol = 0;
    string Item_orgin = "";
    DataTable Point_DT = new DataTable();
    /// <summary>
    /// InitializeComponent must run first, because every later step here refers to controls it
    /// creates.
    /// </summary>
    public frmSalesReturn()
    {
        InitializeComponent();
        // The helper receives both the form and toolTip1 before Apply_toolTip runs, since it needs
        // both to attach tips.
        ToolTripText tip1 = new ToolTripText();
        tip1.frm = this;
        tip1.tip = toolTip1;
        tip1.Apply_toolTip();
        //set autoComplte
        auto();
          // DoubleBuffered is a protected property of Control, so it is reached through reflection
          // with NonPublic and Instance flags. Turning it on for the grid reduces flicker when
          // many cells repaint.
          typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);

        //giv events for TextBoxs and ComboBoxs
            IEnumerable<Control> textBoxs = GetAll(this, typeof(TextBox));
            // GetAll collects the form's text boxes and combo boxes. The loops below hook Enter
            // and LostFocus on each one so the focused control turns yellow and goes back to
            // white.
            IEnumerable<Control> comboBoxs = GetAll(this, typeof(ComboBox));
            foreach (Control x in textBoxs)
            {
                // Checking the type before the as-cast guarantees the cast never yields null here.
                if (x is TextBox)
                {
                    (x as TextBox).LostFocus += txt_leave;
                    (x as TextBox).Enter += txt_enter;
                }
            }
            foreach (Control y in comboBoxs)
            {
                if (y is ComboBox)
                {
                    (y as ComboBox).LostFocus += cmb_leave;
                    (y as ComboBox).Enter += cmb_enter;
                }
            }
    }

    #region Events

    /// <summary>
    /// Sets English headers on columns 0 through 18. Columns 19 to 21 are not touched by this
    /// method and keep whatever header they already have.
    /// </summary>
    void En_colName()
    {
        // تغيير اسماء القوالب للغة الانجليزية
        DGV_voucher.Columns[0].HeaderText = "SN";
        // Column 1 holds the code, matching PrdID; the headers below follow the same order as the
        // index fields.
        DGV_voucher.Columns[1].HeaderText = "Code";
        DGV_voucher.Columns[2].HeaderText = "Name";
        DGV_voucher.Columns[3].HeaderText = "Unit";
        DGV_voucher.Columns[4].HeaderText = "Qty1";
        DGV_voucher.Columns[5].HeaderText = "Qty2";
        DGV_voucher.Columns[6].HeaderText = "Qty3";
        DGV_voucher.Columns[7].HeaderText = "Price";
        DGV_voucher.Columns[8].HeaderText = "Amount";
        DGV_voucher.Columns[9].HeaderText = "Descount";
        DGV_voucher.Columns[10].HeaderText = "Tax Factor";
        DGV_voucher.Columns[11].HeaderText = "Tax Amount";
        DGV_voucher.Columns[12].HeaderText = "Tax value";
        DGV_voucher.Columns[13].HeaderText = "D No";
        DGV_voucher.Columns[14].HeaderText = "Date";
        DGV_voucher.Columns[15].HeaderText = "Project";
        DGV_voucher.Columns[16].HeaderText = "Rak";
        DGV_voucher.Columns[17].HeaderText = "Remarks";
        DGV_voucher.Columns[18].HeaderText = "Warehouse";
    }
    /// <summary>
    /// methods of all texts-boxes which give the background color yellow when the test-boxes has the focuses. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void txt_enter(object sender, EventArgs e)
    {
        (sender as TextBox).BackColor = Color.Yellow;
    }
    /// <summary>
    /// Goes with txt_enter. It is attached to LostFocus in the constructor and returns the box to
    /// white.
    /// </summary>
    void txt_leave(object sender, EventArgs e)
    {
        (sender as TextBox).BackColor = Color.White;
    }
    /// <summary>
    /// Combo-box version of the yellow focus highlight.
    /// </summary>
    void cmb_enter(object sender, EventArgs e)
    {
        (sender as ComboBox).BackColor = Color.Yellow;
    }
    /// <summary>
    /// Combo-box version of the white reset when focus is lost.
    /// </summary>
    void cmb_leave(object sender, EventArgs e)
    {
        (sender as ComboBox).BackColor = Color.White;
    }
    #endregion

    /// <summary>
    /// Builds two suggestion lists once, at construction. Remarks come from column 0 of
    /// frmMain.get_main.Remarks, and accounts come from column 1 of frmMain.get_main.AccCard.
    /// Entries are added a single time, so rows added to those tables later are not offered until a
    /// new form is created.
    /// </summary>
    private void auto()
    {
        //this to auto complte remarks and accounts
        records r = new records();
        DataTable accdt = new DataTable();
        DataTable remarks = new DataTable();
        // These assignments replace the empty tables created just above with the main form's
        // tables.
        accdt =frmMain. get_main.AccCard ;
        remarks = frmMain. get_main.Remarks;
        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
        AutoCompleteStringCollection Remarkscol = new AutoCompleteStringCollection();
        foreach (DataRow item in remarks.Rows)
        {
            Remarkscol.Add(item[0].ToString());
        }
        foreach (DataRow item in accdt.Rows)
        {
            // Only the second column of each account row is added, so every account box below is
            // offered that column's text.
            col.Add(item[1].ToString());
        }
        // SuggestAppend shows a dropdown and also completes inline. CustomSource is needed for the
        // custom collection to be used at all.
        this.txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;

        // txtRemarks and txtDetles share one remarks collection instance.
        this.txtRemarks.AutoCompleteCustomSource = Remarkscol;

        this.txtDetles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtDetles.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtDetles.AutoCompleteCustomSource = Remarkscol;

        this.txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        // The seven account boxes from here down all share the same col instance.
        this.txtAccID.AutoCompleteCustomSource = col;

        this.txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtCashID.AutoCompleteCustomSource = col;

        this.txtSalesID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtSalesID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtSalesID.AutoCompleteCustomSource = col;

        this.txtDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtDescounID.AutoCompleteCustomSource = col;

        this.txtRDescounID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtRDescounID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtRDescounID.AutoCompleteCustomSource = col;

        this.txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtCostID.AutoCompleteCustomSource = col;

        this.txtStockID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

        this.txtStockID.AutoCompleteSource = AutoCompleteSource.CustomSource;

        this.txtStockID.AutoCompleteCustomSource = col;
    }

    /// <summary>
    /// Puts the grid in a browse state, with whole-row selection and every column read-only.
    /// resize_dgv calls it as the initial locked state.
    /// </summary>
    private void read()
    {
        DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        for (int i = 0; i < DGV_voucher.Columns.Count; i++)
        {
            DGV_voucher.Columns[i].ReadOnly = true;
        }
    }

    /// <summary>
    /// Switches to RowHeaderSelect so single cells can be edited, then unlocks only the listed
    /// columns. Any column not listed keeps its earlier read-only setting, so after read() it stays
    /// locked.
    /// </summary>
    private void write()
    {
        DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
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
        DGV_voucher.Columns[8].ReadOnly = false;
        // Column 20 has no index field; it is the column whose visibility chkSN controls in
        // read_col_option.
        DGV_voucher.Columns[20].ReadOnly = false;
    }

    //this is to adject the coloms width 
    private void auto_size_col(DataGridView dgv, int col)
    {
        // Fits the visible columns into the grid's width and leaves column col to size itself from
        // its contents. A grid with no columns returns immediately.
        if (dgv.ColumnCount == 0) return;

        // sum holds the widths of the other visible columns, nofc counts them, W is the spare
        // width and DVSBW is the scrollbar allowance.
        int sum = 0, W, nofc = 0;
        int DVSBW;
        // The first pass measures every column, hidden ones included, and fixes it at its content
        // width.
        for (int i = 0; i < dgv.Columns.Count; i++)
        {
            dgv.Columns[i].MinimumWidth = 2;

            // Switching to DisplayedCells makes the grid compute the width from the visible cell
            // contents. Reading Width and then returning to None freezes that width so later
            // manual changes stick.
            dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            var W1 = dgv.Columns[i].Width;

            dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[i].Width = W1;
        }

        for (int i = 0; i < dgv.Columns.Count; i++)
        {

            // Hidden columns and col itself are left out of both the sum and the count.
            if (dgv.Columns[i].Visible == true && col != i)
            {
                sum += dgv.Columns[i].Width;
                nofc += 1;
            }
        }

        // The scrollbar width is reserved only when the combined height of the visible rows
        // exceeds the grid's height.
        if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
        {
            DVSBW = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
        }
        else
        {
            DVSBW = 0;
        }

        // Example: grid width 800, other visible columns 500, col 100, no scrollbar, so W = 800 −
        // 500 − 100 − 0 = 200.
        W = dgv.Width - sum - dgv.Columns[col].Width - DVSBW;

        // When the measured contents are already wider than the grid, nothing is stretched and
        // each column keeps the width set in the first pass.
        if ((W < 0)) return;
        for (int i = 0; i < dgv.Columns.Count; i++)
        {
            if ((dgv.Columns[i].Visible == true && col != i))
            {
                // Integer division spreads the spare width. With W = 203 and nofc = 4, each column
                // gains 50 and the remaining 3 pixels go unused.
                dgv.Columns[i].Width += W / nofc;
                // MinimumWidth is raised to the new width, so a user cannot drag these columns
                // narrower afterwards.
                dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
            }

        }
        // col goes back to content-based sizing once the others are fixed.
        dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

    }

    /// <summary>
    /// Resize Table Asum and change default options, it useful when open the form
    /// </summary>
    /// <param name="dgv"></param>
    private void resize_dgv(DataGridView dgv)
    {

        //Assum table can't sorted
        foreach (DataGridViewColumn col in DGV_voucher.Columns)
        {
            // Sorting is turned off and the row height is set on DGV_voucher itself; only
            // auto_size_col uses the dgv argument. read_col_option runs before auto_size_col so
            // hidden columns are left out of the width split.
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        //lock the table
        read();

        //read data aata grid options
        read_col_option();

        //Assum that high row is 25
        DGV_voucher.RowTemplate.Height = 25;

        // to fix & adjust all coloms indome width of table
        auto_size_col(dgv, 0);
    }

    /// <summary>
    /// Writes 1-based numbers into column 0 as strings, taken from each row's current Index, so row
    /// 0 gets "1". Calling it again renumbers the rows after they move.
    /// </summary>
    private void row_num(DataGridView dgv)
    {
        foreach (DataGridViewRow r in dgv.Rows)
        {
            r.Cells[0].Value = (r.Index + 1).ToString();
        }
    }

    //اشتقاق شجرة حسابات الفاتورة 
    private void grt_acc_info()
    {
        // Loads the stored accounts for "Rsales" and the book in txtBookNo. Column 0 is read as
        // the ID and column 1 as the name. At least six rows are required, because Rows[5] is read
        // below and indexing a missing row throws.
        DataTable acc_stng_info = new DataTable();
        acc_stng_info = rec.get_Acc_setting_in_vocher("Rsales", txtBookNo.Text);
        // An empty stored name in row 0 falls back to get_acc_setting("1"). That query runs twice,
        // once for the ID and once for the name.
        if (acc_stng_info.Rows[0][1].ToString() == string.Empty)
        {
            txtCashID.Text = rec.get_acc_setting("1").Rows[0][0].ToString();
            txtCashName.Text = rec.get_acc_setting("1").Rows[0][1].ToString();
        }
        else
        {
            txtCashID.Text = acc_stng_info.Rows[0][0].ToString();
            txtCashName.Text = acc_stng_info.Rows[0][1].ToString();
        }
        // Row 1 fills the sales boxes and falls back to get_acc_setting("6") when its name is
        // empty.
        if (acc_stng_info.Rows[1][1].ToString() == string.Empty)
        {
            txtSalesID.Text = rec.get_acc_setting("6").Rows[0][0].ToString();
            txtSalesName.Text = rec.get_acc_setting("6").Rows[0][1].ToString();
        }
        else
        {
            txtSalesID.Text = acc_stng_info.Rows[1][0].ToString();
            txtSalesName.Text = acc_stng_info.Rows[1][1].ToString();
        }
        // Row 2 fills the discount boxes and falls back to get_acc_setting("3").
        if (acc_stng_info.Rows[2][1].ToString() == string.Empty)
        {
            txtDescounID.Text = rec.get_acc_setting("3").Rows[0][0].ToString();
            txtDescounName.Text = rec.get_acc_setting("3").Rows[0][1].ToString();
        }
        else
        {
            txtDescounID.Text = acc_stng_info.Rows[2][0].ToString();
            txtDescounName.Text = acc_stng_info.Rows[2][1].ToString();
        }
        // Row 3 fills the txtRDescoun boxes and falls back to get_acc_setting("14").
        if (acc_stng_info.Rows[3][1].ToString() == string.Empty)
        {
            txtRDescounID.Text = rec.get_acc_setting("14").Rows[0][0].ToString();
            txtRDescounName.Text = rec.get_acc_setting("14").Rows[0][1].ToString();
        }
        else
        {
            txtRDescounID.Text = acc_stng_info.Rows[3][0].ToString();
            txtRDescounName.Text = acc_stng_info.Rows[3][1].ToString();
        }

        // Rows 4 and 5 are copied as they are, with no fallback, so an empty stored value leaves
        // the cost and stock boxes empty.
        txtCostID.Text = acc_stng_info.Rows[4][0].ToString();
        txtCostName.Text = acc_stng_info.Rows[4][1].ToString();

        txtStockID.Text = acc_stng_info.Rows[5][0].ToString();
        txtStockName.Text = acc_stng_info.Rows[5][1].ToString();


    }
    /// <summary>
    /// Each option checkbox sets one column's Visible property: checked shows the column and
    /// unchecked hides it. Columns 18 to 21 are addressed by literal index.
    /// </summary>
    private void read_col_option()
    {
        if (!chkRak.Checked) DGV_voucher.Columns[Rak].Visible = false; else DGV_voucher.Columns[Rak].Visible = true;
        if (!chkRemarks.Checked) DGV_voucher.Columns[Remarks].Visible = false; else DGV_voucher.Columns[Remarks].Visible = true;
        //Delivery Number
        if (!chkDelyNo.Checked) { DGV_voucher.Columns[DelyNo].Visible = false; } else { DGV_voucher.Columns[DelyNo].Visible = true; }
        //Delivery Date
        if (!chkDelyDate.Checked) { DGV_voucher.Columns[DelyDate].Visible = false; } else { DGV_voucher.Columns[DelyDate].Visible = true; }
        //Cast Project 
        if (!chkCastPrj.Checked) { DGV_voucher.Columns[CasrPrj].Visible = false; } else { DGV_voucher.Columns[CasrPrj].Visible = true; }
        // Qty2
        if (ChkQty.Checked) DGV_voucher.Columns[Qty2].Visible = true; else DGV_voucher.Columns[Qty2].Visible = false;
        // Qty3
        if (ChkQty1.Checked) DGV_voucher.Columns[Qty3].Visible = true; else DGV_voucher.Columns[Qty3].Visible = false;
        // Tax fastor
        if (chkTaxFact.Checked) DGV_voucher.Columns[TaxFaxtor].Visible = true; else DGV_voucher.Columns[TaxFaxtor].Visible = false;
        //Tax 
        if (chkTax.Checked) DGV_voucher.Columns[TaxAmount1].Visible = true; else DGV_voucher.Columns[TaxAmount1].Visible = false;
        //Net totoal including Tax
        if (chkNetWtax.Checked) DGV_voucher.Columns[NetWTax1].Visible = true; else DGV_voucher.Columns[NetWTax1].Visible = false;
        // Column 18 carries the "Warehouse" header in En_colName.
        if (chkStor.Checked) DGV_voucher.Columns[18].Visible = true; else DGV_voucher.Columns[18].Visible = false;
        if (chkExpiryDate.Checked) DGV_voucher.Columns[19].Visible = true; else DGV_voucher.Columns[19].Visible = false;
        if (chkSN.Checked) DGV_voucher.Columns[20].Visible = true; else DGV_voucher.Columns[20].Visible = false;
        if (chkPartNum.Checked) DGV_voucher.Columns[21].Visible = true; else DGV_voucher.Columns[21].Visible = false;
    }

    /// <summary>
    /// Saves the form options for the book in txtBookNo and then the six account IDs. Only IDs are
    /// written here; grt_acc_info later reads both ID and name back from the stored setting.
    /// </summary>
    private void set_optons()
    {
        get_selected_rdb();
        //set 
        set.update_Sreturn_option(txtBookNo.Text, txtDocName.Text, chkRak.Checked.ToString(), chkRemarks.Checked.ToString(), txtDetles.Text,
            chkDelyNo.Checked.ToString(), txtRound.Text, ChkQty.Checked, ChkQty1.Checked, chkDelyDate.Checked,
            chkCastPrj.Checked, txtDetles1.Text, txtDetles2.Text, chkTaxFact.Checked, chkTax.Checked, chkNetWtax.Checked,
            txtDetles3.Text, btnSelectReport.Text, chkStor.Checked, chkExpiryDate.Checked, chkSN.Checked, txtDetles4.Text, txtDetles5.Text,
            select, cmbDefultPrice.Text,chkPartNum.Checked,
            chkSaveCast.Checked,chkSaveStor.Checked);

        // Slots "0" to "5" follow the same order as the rows grt_acc_info reads (cash, sales,
        // discount, txtRDescoun, cost, stock), so on reload each ID returns to the same box.
        rec.update_acc_setting_in_voucher("Rsales", txtBookNo.Text, txtCashID.Text, "0");
        rec.update_acc_setting_in_voucher("Rsales", txtBookNo.Text, txtSalesID.Text, "1");
        rec.update_acc_setting_in_voucher("Rsales", txtBookNo.Text, txtDescounID.Text, "2");
        rec.update_acc_setting_in_voucher("Rsales", txtBookNo.Text, txtRDescounID.Text, "3");
        rec.update_acc_setting_in_voucher("Rsales", txtBookNo.Text, txtCostID.Text, "4");
        rec.update_acc_setting_in_voucher("Rsales", txtBookNo.Text, txtStockID.Text, "5");
    }
   
    #region Parameters
    /// <summary>
    /// isLoading starts true and printed starts false.
    /// </summary>
    private bool isLoading = true;
    private bool printed = false;
    /// <summary>
    /// set is used by set_optons, while rec serves both grt_acc_info and set_optons.
    /// </summary>
    VoucherSetting set = new VoucherSetting();
    Sreturn acc = new Sreturn();
    DataTable dt = new DataTable();
    DataTable dt1 = new DataTable();
    /// <summary>
    /// book, gen and set1 are three separate Gen instances and share no state through these fields.
    /// </summary>
    Gen book = new Gen();
    /// <summary>
    /// edit, position and mode are public and start at 0, so code outside this form can read or set
    /// them.
    /// </summary>
    public int edit = 0;

    records rec = new records();
    Coast cst = new Coast();
    Project prj = new Project();
    Gen gen = new Gen();
    Gen set1 = new Gen();
    Stor str = new Stor();
    /// <summary>
    /// The rak form is created together with this form.
    /// </summary>
    frmRak rak = new frmRak();
    public int position = 0;
    public int mode = 0;
    /// <summary>
    /// error starts at 0, PrintMode and QRResult start empty, and IsFallScreen starts false.
    /// </summary>
    int error = 0;
    Product prd = new Product();
    string PrintMode = "";
    string QRResult = "";
    bool IsFallScreen = false;
    #endregion

    #region Controls
    /// <summary>
    /// Designer container for components; it stays null until InitializeComponent assigns it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.ComboBox cmbPayWay;
    private System.Windows.Forms.Button btnStor;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Button btnSearch;
    public System.Windows.Forms.TextBox txtAccName;
    public System.Windows.Forms.TextBox txtAccID;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label lblGrandAmoun;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    public System.Windows.Forms.TextBox txtDoc;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.Button btnDuplicateAll;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btnAddNewRow;
    public System.Windows.Forms.Label lblPost;
    public System.Windows.Forms.TextBox txtBook;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    public System.Windows.Forms.TextBox txtEntNo;
    private System.Windows.Forms.Button btnMoveDown;
    private System.Windows.Forms.DataGridView DGV_voucher;
    private System.Windows.Forms.Button btnMoveUp;
    private System.Windows.Forms.Button btnInertRow;
    private System.Windows.Forms.Button btnDelRow;
    private System.Windows.Forms.Button btnDuplicate;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.Button btnPrintGroup;
    private System.Windows.Forms.Button btnChkSort;
    private System.Windows.Forms.Button btnUnPostAll;
    private System.Windows.Forms.Button btnPost;
    private System.Windows.Forms.Button btnSort;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Button btnLastest;
    private System.Windows.Forms.Button btnfirstest;
    private System.Windows.Forms.Button btnAddAttach;
    private System.Windows.Forms.Button btnDuplicatVocher;
    private System.Windows.Forms.Button btnEmportFromExel;
    private System.Windows.Forms.Button button1;
    public System.Windows.Forms.Button btnReload;
    public System.Windows.Forms.Button btnBook;
    public System.Windows.Forms.Button btnBack;
    public System.Windows.Forms.Button btnNext;
    private System.Windows.Forms.Button btnNew;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnPrint;
    private System.Windows.Forms.Button btnExit;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
    private System.Windows.Forms.SaveFileDialog sfd;
    public System.Windows.Forms.TextBox txtBookName;
    public System.Windows.Forms.TextBox txtLastIntID;
    public System.Windows.Forms.TextBox txtStartNo;
    public System.Windows.Forms.TextBox txtBookNo;
    /// <summary>
    /// txtPosition is a Button, despite its prefix.
    /// </summary>
    public System.Windows.Forms.Button txtPosition;
    private System.Windows.Forms.Button btnAccStatment;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton btnSwtch;
    private System.Windows.Forms.Button btnDeleteAll;
    private System.Windows.Forms.Button btnPrintPreviw;
    private System.Windows.Forms.Label lblDescountTotal;
    private System.Windows.Forms.Label lblRDescount;
    private System.Windows.Forms.Label label31;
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
    /// <summary>
    /// txtGenTotal and txtSubTotal are Labels, so their totals are display-only text.
    /// </summary>
    private System.Windows.Forms.Label txtGenTotal;
    private System.Windows.Forms.Label txtSubTotal;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label22;
    public System.Windows.Forms.TextBox txtSno;
    private System.Windows.Forms.Label label12;
    public System.Windows.Forms.TextBox txtVoucherInfo;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.TextBox txtRemarks;
    private System.Windows.Forms.Label lblQtyStock;
    private System.Windows.Forms.Button btnAddGroup;
    private System.Windows.Forms.Button btnGetPrd;
    private System.Windows.Forms.TabControl tabControl3;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.TextBox txtRound;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Button btnSelectReport;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.CheckBox chkEnglish;
    private System.Windows.Forms.Button btnTax;
    private System.Windows.Forms.TextBox txtDocName;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox txtDetles3;
    private System.Windows.Forms.TextBox txtDetles2;
    private System.Windows.Forms.TextBox txtDetles1;
    private System.Windows.Forms.TextBox txtDetles;
    private System.Windows.Forms.TextBox txtRDescounName;
    private System.Windows.Forms.TextBox txtRDescounID;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Button btnSearch4;
    private System.Windows.Forms.Label label21;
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
    private System.Windows.Forms.Button btnOrgin;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button btnFreez;
    private System.Windows.Forms.Label lblRes;
    private System.Windows.Forms.CheckBox chkStor;
    private System.Windows.Forms.Button btnAsmKit;
    /// <summary>
    /// dtpDate uses a custom date-time picker control rather than the standard one.
    /// </summary>
    public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
    private System.Windows.Forms.ComboBox cmbPayWayEn;
    public System.Windows.Forms.Label lblPostEn;
    private System.Windows.Forms.CheckBox chkExpiryDate;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    private System.Windows.Forms.ToolStripMenuItem btnSumCol;
    private System.Windows.Forms.Button btnAddPrdSerial;
    private System.Windows.Forms.CheckBox chkSN;
    private System.Windows.Forms.ToolStripButton btnVewJournal;
    private System.Windows.Forms.Button btnAmtIncTax;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.TextBox txtCostName;
    private System.Windows.Forms.Button btnSearch6;
    private System.Windows.Forms.TextBox txtStockName;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.TextBox txtDetles4;
    private System.Windows.Forms.TextBox txtDetles5;
    private System.Windows.Forms.TextBox txtStockID;
    private System.Windows.Forms.TextBox txtCostID;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Button btnSearch5;
    private System.Windows.Forms.Button btnExportToExel;
    private System.Windows.Forms.Button btnImportFrmOther;
    private System.Windows.Forms.Button btnBookPass;
    /// <summary>
    /// tabControl2 is a Panel, not a TabControl.
    /// </summary>
    public System.Windows.Forms.Panel tabControl2;
    private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
    private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
    private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
    private System.Windows.Forms.Button btnFastReprt;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.TextBox txtCostCenterID;
    private System.Windows.Forms.TextBox txtCostCenterName;
    private System.Windows.Forms.Button btnSearchCost;
    private System.Windows.Forms.RadioButton rdbLIFO;
    private System.Windows.Forms.RadioButton rdbFIFO;
    private System.Windows.Forms.RadioButton rdbLastPrice;
    private System.Windows.Forms.RadioButton rdbAvg;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Panel panel9;
    public System.Windows.Forms.ComboBox cmbDefultPrice;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Button btnCostSetting;
    private System.Windows.Forms.CheckBox chkPartNum;
    private System.Windows.Forms.Button btnFullSecreen;
    private System.Windows.Forms.CheckBox chkChecked;
    private System.Windows.Forms.Label lblChecked;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.Panel panel15;
    private System.Windows.Forms.CheckBox chkSaveCast;
    private System.Windows.Forms.CheckBox chkSaveStor;
    #endregion

}
}
