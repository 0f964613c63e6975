/*
 * Runs the voucher entry window. It keeps one shared instance, reached through get_ent, and a grid
 * of voucher lines whose columns are always addressed by fixed index. read_option loads the book's
 * stored options into check boxes, read_col_option turns those boxes into column visibility and
 * headers, and set_optons writes them back. get_last_ent_no fills the header fields from the row
 * of dt at position, and get_last_ent_deteles then loads the lines for the id it left in
 * txtLastIntID into dt1 and binds them to the grid. read and write switch the grid between
 * browsing and editing, and auto_size_col shares spare width across the visible columns.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.BL;
using System.Collections;
using System.Collections.Generic;
using FastReport;
using System.Drawing;

namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    {
        /// <summary>
        /// Clears the shared instance when that window closes, so the next get_ent call builds a
        /// fresh form instead of returning a closed one.
        /// </summary>
        static void frm_closed(object sender, FormClosedEventArgs e) { frm = null; }

        /// <summary>
        /// Shared instance handed out by get_ent. The constructor also claims it while it is still
        /// empty.
        /// </summary>
        public static frmEntVoucher1 frm;
        /// <summary>
        /// Lazily creates the shared window and hooks frm_closed to it. The close handler is
        /// attached only here, so frm is reset on closing only for instances made through this
        /// property.
        /// </summary>
        public static frmEntVoucher1 get_ent
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmEntVoucher1();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;

            }
        }


        /// <summary>
        /// Focus handlers wired by the constructor to the text boxes and combo boxes: the control
        /// entered turns yellow, and it turns back to white when it loses focus.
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
        #region vars

        int tabxL, tabyL, tabH, tabW, UnitIndex = 0, UnitRdb = 0;
        /// <summary>
        /// InitializeComponent has to run first, because the tooltip setup, auto() and the handler
        /// loops below all use controls it creates.
        /// </summary>
        public frmEntVoucher1()
        {
            InitializeComponent();
            // A form created with new while no shared instance exists becomes frm, so get_ent then
            // returns this one instead of building a second.
            if (frm == null)
                frm = this;
            #region ToolTipText
            ToolTripText ToolTip = new ToolTripText();
            ToolTip.frm = this;
            ToolTip.tip = toolTip1;
            ToolTip.Apply_toolTip();
            #endregion
            auto(); //مصفوفة التكملة التلقائية

            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker when the voucher grid repaints.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);

            // Both lists come from GetAll. The is checks below still guard each cast before the
            // focus handlers are attached.
            IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
            IEnumerable<Control> combos = GetAll(this, typeof(ComboBox));
            foreach (Control control in controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)control).Enter += new EventHandler(txt_enter);
                }
            }

            foreach (Control control in combos)
            {
                if (control is ComboBox)
                {
                    ((ComboBox)control).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)control).Enter += new EventHandler(cmb_enter);
                }
            }


        }

        ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();
        ALTENIX.BL.SpecInstall Spec = new ALTENIX.BL.SpecInstall();
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        frmRemarks Remarks = new frmRemarks();
        ALTENIX.BL.crnSetup crn = new ALTENIX.BL.crnSetup();
        frmCurrencyList crnList = new frmCurrencyList();
        int error = 0, ContWarnning = 0, ContWarnning1 = 0;
        public bool InsertEnt = false;
        string VoucherColOrder = "EntVoucher";
        DataTable ColNameDT = new DataTable();
        DataTable ColOrderDT = new DataTable();
        DataTable Point_DT = new DataTable();
        bool printGroup = false;
        int stopCol = 0;
        Tax tax = new Tax();
        bool isLoading = true;
        string PrintMode = "";
        Product prd = new Product();
        VoucherSetting set = new VoucherSetting();
        entvoucher acc = new entvoucher();
        /// <summary>
        /// Voucher header rows. get_last_ent_no reads the row at index position from this table.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Line rows for the current voucher, refilled by get_last_ent_deteles and bound as the
        /// grid's DataSource.
        /// </summary>
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        public int edit = 0;
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        /// <summary>
        /// Row index into dt used by get_last_ent_no. It must lie within dt.Rows, or the row lookup
        /// throws.
        /// </summary>
        public int position = 0;
        public int mode = 0;
        string[] ItemType = { "سلعة", "خدمة", "" };
        int type = 0;
        bool IsFallScreen = false;
        #endregion
        #region color
        #region كادر النصوص

        /// <summary>
        /// Builds autocomplete lists from tables held by the main window. The first column of its
        /// Remarks table feeds txtRemarks, and the second column of its AccCard table feeds
        /// txtTaxID. Both boxes use SuggestAppend, which lists matches from the custom source and
        /// completes the typed text inline.
        /// </summary>
        void auto()
        {
            records r = new records();
            DataTable remarksTable = new DataTable();
            DataTable accTable = new DataTable();
            accTable = frmMain.get_main.AccCard;
            remarksTable = frmMain.get_main.Remarks;

            AutoCompleteStringCollection txtCol = new AutoCompleteStringCollection();
            AutoCompleteStringCollection txtCod = new AutoCompleteStringCollection();

            foreach (DataRow row in remarksTable.Rows)
            {
                txtCol.Add(row[0].ToString());
            }
            foreach (DataRow row in accTable.Rows)
            {
                txtCod.Add(row[1].ToString());
            }
            
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = txtCol;          
            txtTaxID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtTaxID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtTaxID.AutoCompleteCustomSource = txtCod;           

        }

        #endregion

        #region تثبيت الحروف

        /// <summary>
        /// Browse mode: whole rows are selected and every column is locked, so nothing can be typed
        /// into the grid until write is called.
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
        /// Edit mode, by the headers set in En_colName. It unlocks debit, credit, account code,
        /// details, cost code, project, item code, the three quantities, price, total, rak, tax
        /// number, discount, the three currency value columns and column 30. Columns 0, 4, 8, 11,
        /// 12, 19 to 22, 25 and 26 keep whatever read-only state they already had.
        /// </summary>
        void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[2].ReadOnly = false;
            DGV_voucher.Columns[3].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
            DGV_voucher.Columns[10].ReadOnly = false;
            DGV_voucher.Columns[13].ReadOnly = false;
            DGV_voucher.Columns[14].ReadOnly = false;
            DGV_voucher.Columns[15].ReadOnly = false;
            DGV_voucher.Columns[16].ReadOnly = false;
            DGV_voucher.Columns[18].ReadOnly = false;
            DGV_voucher.Columns[23].ReadOnly = false;
            DGV_voucher.Columns[17].ReadOnly = false;
            DGV_voucher.Columns[24].ReadOnly = false;
            DGV_voucher.Columns[27].ReadOnly = false;
            DGV_voucher.Columns[28].ReadOnly = false;
            DGV_voucher.Columns[29].ReadOnly = false;
            DGV_voucher.Columns[30].ReadOnly = false;
        }
        #endregion
        #region resize_dgv :

        /// <summary>
        /// Fits each column to its content, then spreads any leftover grid width evenly over the
        /// visible columns other than col. Column col is excluded and finally set to follow its
        /// content width. An empty grid is left untouched.
        /// </summary>
        void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;

            int cell_w = 0, dgv_w = 0, total_w = 0, nz;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Each column is measured once at its displayed-content width and then frozen at
                // that width, so the arithmetic below starts from content widths rather than
                // earlier stretched ones.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int wdt = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = wdt;
            }


            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    total_w += dgv.Columns[i].Width;
                    cell_w++;
                }
            }

            // When the visible rows are taller than the grid, a vertical scrollbar will appear, so
            // its width is kept out of the space to share.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {

                nz = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                nz = 0;
            }

            // Spare space is what remains after the other visible columns, the excluded column and
            // the scrollbar. If the content already overflows the grid, the measured widths are
            // kept.
            dgv_w = dgv.Width - total_w - dgv.Columns[col].Width - nz;
            if (dgv_w < 0) return;


            // Spare width is split by integer division. Example: a grid 800 wide, three other
            // visible columns totalling 500, column col at 40 and no scrollbar leave 260 spare, so
            // each column gains 86 and 2 pixels stay unused. Raising MinimumWidth stops a column
            // being dragged narrower than its new width.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {

                    dgv.Columns[i].Width = dgv.Columns[i].Width + (dgv_w / cell_w);
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            // The excluded column goes back to following its displayed-cell width, so it absorbs
            // what the shared widths leave.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }
        /// <summary>
        /// Turns off header-click sorting on every voucher column so the lines cannot be reordered
        /// that way. It then locks the grid, applies the column options and refits the widths,
        /// leaving column 0 to fit its content.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {

            foreach (DataGridViewColumn col in DGV_voucher.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();

            auto_size_col(DGV_voucher, 0);
        }
        #endregion
        #region row_numbers
        /// <summary>
        /// Writes a 1-based row number as text into cell 0 of every row, so the third row gets "3".
        /// </summary>
        void row_num(DataGridView dgv)
        {

            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }
        #endregion
        #region get_last_ent
        int dgvW, dgvH, dgvLocX, dgvLocY;




        #endregion
        #region button_desined

        /// <summary>
        /// Copies the header of the voucher at position in dt into the form. It then sets the
        /// period box, the posting label colour, the attachment view and the checked flag.
        /// </summary>
        public void get_last_ent_no()
        {
            // Column 0 is the entry number, 1 the date, 2 the remarks, 3 the posting status and 4
            // the document. Column 8 is the internal id that get_last_ent_deteles later uses to
            // load the lines, and column 9 fills txtSno.
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtLastIntID.Text = dt.Rows[position][8].ToString();
            txtSno.Text = dt.Rows[position][9].ToString();
            
            // The period box follows the first column of the document's period record, and is
            // cleared when the document has no such record.
            if(gen.getDocPeriodChecked(txtDoc.Text).Rows.Count>0) ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString()); else ChkPeriod.Checked=false;

            // The label colour depends on the posting status text. The second comparison runs
            // after this if/else, so its dark colour overrides the yellow the else branch set.
            if (lblPost.Text == "مرحل")
                lblPost.BackColor = Color.LightBlue;
            else
                lblPost.BackColor = Color.Yellow;

            if (lblPost.Text == "مجمّد")
            lblPost.BackColor = SystemColors.ControlDark;

            // Attachment navigation is refreshed only while its panel is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            // The checked flag is read only for a voucher that has an internal id. The lookup
            // takes the id, the form name, the document, the entry number and the book number.
            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }
            

        }



        #endregion

        #region get_lastdetlis
        /// <summary>
        /// Must run after get_last_ent_no, because it loads the lines for the id that method put in
        /// txtLastIntID.
        /// </summary>
        public void get_last_ent_deteles()
        {


            // The grid may still be bound to the previous dt1, so clearing it can throw. Any
            // exception here is ignored, and assigning the new DataSource below replaces the rows
            // anyway.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {

            }
            dt1 = acc.get_last_ent_deteles(txtLastIntID.Text);
            // A voucher with no lines gets two blank rows. With the row always added after this
            // block, a new entry shows three blank rows, and an existing one shows its lines plus
            // one blank row to type into.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher); //add row numbers for defult 2 rows
            }
            dt1.Rows.Add();

            DGV_voucher.DataSource = dt1;
            call_balance();

            // Column 0, the row number, is left to fit its content while the other visible columns
            // share the leftover width.
            auto_size_col(DGV_voucher, 0);
        }

        #endregion
        #region read_option
        /// <summary>
        /// Loads the stored options for the book in txtBookNo from the first settings row into
        /// check boxes and text fields. read_col_option later turns the boxes into column
        /// visibility, and set_optons saves them again.
        /// </summary>
        void read_option()
        {
            DataTable DT_voucherSetting = new DataTable();
            DT_voucherSetting = set.get_ent_option(txtBookNo.Text);
            // All assignments share one try, so a missing settings row or a value
            // Convert.ToBoolean cannot parse stops at that field and leaves the later controls as
            // they were.
            try
            {
                chkCost.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][1].ToString());
                chkPrj.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][2].ToString());
                chkDoc.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][3].ToString());
                chkOrdCard.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][4].ToString());
                chkStor.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][5].ToString());
                ChkQty.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][6].ToString());
                chkUnit.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][7].ToString());
                cmbDefultPrice.Text = DT_voucherSetting.Rows[0][8].ToString();
                txtDocName.Text = DT_voucherSetting.Rows[0][0].ToString();
                chkRak.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][9].ToString());
                ChkQty3.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][10].ToString());
                txtTaxID.Text = DT_voucherSetting.Rows[0][11].ToString();
                txtTaxName.Text = DT_voucherSetting.Rows[0][12].ToString();
                txtTax.Text = DT_voucherSetting.Rows[0][13].ToString();
                chkTaxType.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][14].ToString());
                chkPrdType.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][15].ToString());
                chkLoc.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][16].ToString());
                chkTaxNo.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][17].ToString());
                chkDes.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][18].ToString());
                btnSelectReport.Text = DT_voucherSetting.Rows[0][19].ToString();
                chkAddTax.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][20].ToString());
                chkDate.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][21].ToString());
                chkCrn.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][22].ToString());
                chkSerialNumber.Checked = Convert.ToBoolean(DT_voucherSetting.Rows[0][23].ToString());
            }
            catch
            { }
            // When the default price combo sits on its first entry, the price choice falls back to
            // column 8 of the store settings.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
            // An empty or blank document name is replaced by a fixed default text.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "س/ق";
            }
            // Without currency permission the currency option is forced off and hidden, which in
            // turn keeps columns 26 to 29 hidden in read_col_option.
            if (!Spec.CRNPermission())
            {
                chkCrn.Checked = false;
                chkCrn.Visible = false;
            }

        }
        #endregion
        #region En_colName
        /// <summary>
        /// English headers by fixed column index. This list is the map for every index used by
        /// write and read_col_option.
        /// </summary>
        void En_colName()
        {
            DGV_voucher.Columns[0].HeaderText = "SN";
            DGV_voucher.Columns[1].HeaderText = "Debit";
            DGV_voucher.Columns[2].HeaderText = "Credit";
            DGV_voucher.Columns[3].HeaderText = "Acc Code";
            DGV_voucher.Columns[4].HeaderText = "Acc Name";
            DGV_voucher.Columns[5].HeaderText = "Details";
            DGV_voucher.Columns[6].HeaderText = "Doc";
            DGV_voucher.Columns[7].HeaderText = "Cost Code";
            DGV_voucher.Columns[8].HeaderText = "Cost Name";
            DGV_voucher.Columns[9].HeaderText = "Project";
            DGV_voucher.Columns[10].HeaderText = "Item code";
            DGV_voucher.Columns[11].HeaderText = "Item name";
            DGV_voucher.Columns[12].HeaderText = "Unit";
            DGV_voucher.Columns[13].HeaderText = "Qty1";
            DGV_voucher.Columns[14].HeaderText = "Qty2";
            DGV_voucher.Columns[15].HeaderText = "Qty3";
            DGV_voucher.Columns[16].HeaderText = "Price";
            DGV_voucher.Columns[17].HeaderText = "Total";
            DGV_voucher.Columns[18].HeaderText = "Rak";
            DGV_voucher.Columns[19].HeaderText = "Warehouse";
            DGV_voucher.Columns[20].HeaderText = "Tax type";
            DGV_voucher.Columns[21].HeaderText = "Item type";
            DGV_voucher.Columns[22].HeaderText = "Origin";
            DGV_voucher.Columns[23].HeaderText = "Tax No";
            DGV_voucher.Columns[24].HeaderText = "Descount";
            DGV_voucher.Columns[25].HeaderText = "Date";
            DGV_voucher.Columns[26].HeaderText = "Currency";
            DGV_voucher.Columns[27].HeaderText = "Crn Value";
            DGV_voucher.Columns[28].HeaderText = "Crn debit";
            DGV_voucher.Columns[29].HeaderText = "Crn credit";

        }
        #endregion
        #region read_col_option
        /// <summary>
        /// Note the polarity: checking the project, cost or document box hides those columns, while
        /// each of the other boxes shows its columns when checked.
        /// </summary>
        void read_col_option()
        {
            if (ALTENIX.Properties.Settings.Default.language == "en")
                En_colName();


            if (chkPrj.Checked)
                DGV_voucher.Columns[9].Visible = false;
            else
                DGV_voucher.Columns[9].Visible = true;

            if (chkCost.Checked)
            {
                DGV_voucher.Columns[7].Visible = false;
                DGV_voucher.Columns[8].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[7].Visible = true;
                DGV_voucher.Columns[8].Visible = true;
            }
            if (chkDoc.Checked)
                DGV_voucher.Columns[6].Visible = false;
            else
                DGV_voucher.Columns[6].Visible = true;

            // The item-card option shows or hides five columns together: item code, item name,
            // first quantity, price and total.
            if (!chkOrdCard.Checked)
            {
                DGV_voucher.Columns[10].Visible = false;
                DGV_voucher.Columns[11].Visible = false;
                DGV_voucher.Columns[13].Visible = false;
                DGV_voucher.Columns[16].Visible = false;
                DGV_voucher.Columns[17].Visible = false;

            }
            else
            {
                DGV_voucher.Columns[10].Visible = true;
                DGV_voucher.Columns[11].Visible = true;
                DGV_voucher.Columns[13].Visible = true;
                DGV_voucher.Columns[16].Visible = true;
                DGV_voucher.Columns[17].Visible = true;
            }

            if (!chkStor.Checked)
            {
                DGV_voucher.Columns[19].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[19].Visible = true;
            }

            if (!chkUnit.Checked)
            {
                DGV_voucher.Columns[12].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[12].Visible = true;
            }

            if (!ChkQty.Checked)
            {
                DGV_voucher.Columns[14].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[14].Visible = true;
            }

            if (!ChkQty3.Checked)
            {
                DGV_voucher.Columns[15].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[15].Visible = true;
            }

            if (!chkRak.Checked)
            {
                DGV_voucher.Columns[18].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[18].Visible = true;
            }


            if (!chkTaxType.Checked)
            {
                DGV_voucher.Columns[20].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[20].Visible = true;
            }


            if (!chkPrdType.Checked)
            {
                DGV_voucher.Columns[21].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[21].Visible = true;
            }


            if (!chkLoc.Checked)
            {
                DGV_voucher.Columns[22].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[22].Visible = true;
            }

            if (!chkTaxNo.Checked)
            {
                DGV_voucher.Columns[23].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[23].Visible = true;
            }

            if (!chkDes.Checked)
                DGV_voucher.Columns[24].Visible = false;
            else
                DGV_voucher.Columns[24].Visible = true;

            if (!chkDate.Checked)
                DGV_voucher.Columns[25].Visible = false;
            else
                DGV_voucher.Columns[25].Visible = true;

            // The currency option shows or hides all four currency columns, 26 to 29, at once.
            if (chkCrn.Checked)
            {
                
                 DGV_voucher.Columns[26].Visible =true;
                 DGV_voucher.Columns[27].Visible =true;
                 DGV_voucher.Columns[28].Visible =true;
                 DGV_voucher.Columns[29].Visible =true;
            }
            else
            {
                DGV_voucher.Columns[26].Visible = false;
                DGV_voucher.Columns[27].Visible = false;
                DGV_voucher.Columns[28].Visible = false;
                DGV_voucher.Columns[29].Visible = false;
            }


            if (!chkSerialNumber.Checked)
            {
                DGV_voucher.Columns[30].Visible = false;
            }
            else
            {
                DGV_voucher.Columns[30].Visible = true;
            }

            // ApplyColName runs after the visibility rules. The debit and credit headers are then
            // rewritten with the default currency appended: its column 0 for Arabic and its column
            // 1 for English. For any other language setting, those two headers keep what
            // ApplyColName set.
            ApplyColName(DGV_voucher);

            if (ALTENIX.Properties.Settings.Default.language == "ar")
            {
                DGV_voucher.Columns[1].HeaderText = "مدين " + crn.getDeffultCrn().Rows[0][0].ToString();
                DGV_voucher.Columns[2].HeaderText = "دائن " + crn.getDeffultCrn().Rows[0][0].ToString();
            }
            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                DGV_voucher.Columns[1].HeaderText = "Debit " + crn.getDeffultCrn().Rows[0][1].ToString();
                DGV_voucher.Columns[2].HeaderText = "Credit " + crn.getDeffultCrn().Rows[0][1].ToString();
            }


        }


        #endregion
        #region set_optons
        /// <summary>
        /// Saves the option controls for the book in txtBookNo. Some check boxes are passed as text
        /// and others as bool, depending on the parameter, and any exception from the update is
        /// ignored.
        /// </summary>
        void set_optons()
        {
            try
            {
                set.update_ent_option(
                    txtBookNo.Text, txtDocName.Text, Convert.ToString(chkCost.Checked),
                    Convert.ToString(chkPrj.Checked), Convert.ToString(chkDoc.Checked),
                    Convert.ToString(chkOrdCard.Checked), Convert.ToString(chkStor.Checked),
                   Convert.ToString(ChkQty.Checked), Convert.ToString(chkUnit.Checked),
                   cmbDefultPrice.Text, Convert.ToString(chkRak.Checked), ChkQty3.Checked,
                   txtTaxID.Text, txtTax.Text, chkTaxType.Checked,chkPrdType.Checked,
                   chkLoc.Checked, chkTaxNo.Checked, chkDes.Checked, btnSelectReport.Text
                   , chkAddTax.Checked, chkDate.Checked, chkCrn.Checked,chkSerialNumber.Checked);
            }
            catch
            {
            }

        }
        #endregion

        #region tax
        Tax taxList = new Tax();
        #endregion


        #endregion

        #region controls
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        /// <summary>
        /// Voucher line grid. Every method here refers to its columns by position, so reordering or
        /// inserting a column shifts the meaning of every index used in write, En_colName and
        /// read_col_option.
        /// </summary>
        private DataGridView DGV_voucher;
        private Button btnLastest;
        private Button btnfirstest;
        private Button btnAddAttach;
        private Button button1;
        private Button btnDuplicatVocher;
        public Button btnReload;
        public Button btnBook;
        public Button btnBack;
        private Button btnExportToExel;
        public Button btnNext;
        private Button btnAccStatment;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnPrint;
        private Button btnExit;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button txtCloseBalance;
        private Button btnInertRow;
        private Button btnDelRow;
        private Button btnDuplicate;
        private Label label7;
        private Label label8;
        public TextBox txtDoc;
        private Label label4;
        public Label lblPost;
        public TextBox txtBook;
        private Label label3;
        private Label label2;
        private Label label1;
        public TextBox txtRemarks;
        public TextBox txtEntNo;
        public TextBox txtBookName;
        /// <summary>
        /// Internal id of the current voucher. get_last_ent_deteles uses it to load the lines, and
        /// get_last_ent_no uses it for the checked-flag lookup.
        /// </summary>
        public TextBox txtLastIntID;
        public TextBox txtStartNo;
        /// <summary>
        /// Book number that keys the option settings read by read_option and saved by set_optons.
        /// </summary>
        public TextBox txtBookNo;
        private Label label9;
        private TextBox txtBalance;
        private Label label6;
        private TextBox txtCreditTotal;
        private Label label5;
        private TextBox txtDebitTotal;
        private TabPage tabPage3;
        private Label label20;
        private TextBox txtDocName;
        private Button btnAddNewRow;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private Label label14;
        private CheckBox chkCost;
        private CheckBox chkPrj;
        private Label label10;
        private Button btnSort;
        private CheckBox chkDoc;
        private Button btnUnPostAll;
        private Button btnPost;
        private Button btnChkSort;
        public Button txtPosition;
        private SaveFileDialog sfd;
        private Button btnEmportFromExel;
        private CheckBox chkOrdCard;
        private CheckBox chkStor;
        private Label label11;
        private CheckBox chkUnit;
        public ComboBox cmbDefultPrice;
        private Label label12;
        private Button btnDuplicateAll;
        private CheckBox chkRak;
        private Button btnPrintGroup;
        private Button btnDeleteAll;
        private CheckBox ChkQty3;
        private CheckBox ChkQty;
        private Button btnInsertTax;
        private Label label13;
        private Button btnSearch;
        public TextBox txtTaxName;
        public TextBox txtTaxID;
        private Label label15;
        private TextBox txtTax;
        private ToolStrip toolStrip2;
        private ToolStripButton btnSwtch;
        private CheckBox chkLoc;
        private CheckBox chkPrdType;
        private CheckBox chkTaxType;
        private Label label16;
        private CheckBox chkTaxNo;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Button btnPrintPreviw;
        private Button btnSelectReport;
        private Label label36;
        private Label label17;
        private Panel panel6;
        private Button btnReturnAmount;
        private Label lblBalance;
        private Button btnFreez;
        private Label lblRes;
        private CheckBox chkDes;
        private Label label22;
        public TextBox txtSno;
        private Button btnCellCopy;
        private CheckBox chkAddTax;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private Button btnBookImport;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem btnSumCol;
        private Label label18;
        private Panel panel7;
        private CheckBox ChkPeriod;
        private CheckBox chkDate;
        private Button btnColOrder;
        private Button btnColRename;
        public Button btnEdit;
        private Button btnInsertOp;
        private CheckBox chkCrn;
        private TextBox txtBalance1;
        private Button btnBookPass;
        private ToolStripButton btnVewJournal;
        /// <summary>
        /// Attachment panel. get_last_ent_no refreshes the attachment navigation only while this
        /// panel is visible.
        /// </summary>
        public Panel tabControl2;
        private ContextMenuStrip contextMenuImprtExel;
        private ToolStripMenuItem MenuItemImportTable;
        private ToolStripMenuItem MenuItemImportColumn;
        public Label lblPostEn;
        private Button btnGenEntryRec;
        private Button btnGenVocher;
        private Button btnFastReprt;
        private CheckBox chkSerialNumber;
        private Button btnFullSecreen;
        private CheckBox chkChecked;
        private Label lblChecked;
        #endregion
    }
}
