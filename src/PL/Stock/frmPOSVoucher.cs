/*
 * Runs a point-of-sale voucher screen as one shared form instance. On Shown it loads the open
 * till's settings row, opening a till through frmPosOpen if there is not exactly one open row. The
 * cashier then starts a voucher (button13_Click) and adds lines by typed or scanned codes (QtyAct)
 * or by group and product buttons (createBtn, GrpClick, PRDClick). Every change ends in
 * Call_Total, which reformats the grid and rebuilds the totals. Hold, Execute, credit and return
 * each rewrite the voucher's lines and header through pos, then clear the edit flag that gates all
 * editing. The grid always keeps one trailing blank row, so item loops stop at Count − 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmPOSVoucher : Form
    {

        /// <summary>
        /// sx/sy/lx/ly receive the grid's saved height, width, X and Y in hidePnlBtn; the *1 set
        /// receives the two button panels' summed height, width, X and Y.
        /// </summary>
        int sx = 0, sy = 0, lx = 0, ly = 0;
        int sx1 = 0, sy1 = 0, lx1 = 0, ly1 = 0;
        /// <summary>
        /// Unit code read for the current row's item by change_unit and passed back into
        /// str.get_unit_value.
        /// </summary>
        private string rdb = "";
        /// <summary>
        /// The single shared instance. The constructor sets it if empty, get_Pos creates it on
        /// demand, and both FormClosed handlers reset it to null.
        /// </summary>
        public static frmPOSVoucher frm;
        /// <summary>
        /// Grid geometry captured by readPnlSize: dgvx is the height, dgvy the width, dgvxl the X
        /// position and dgvyl the Y position.
        /// </summary>
        int dgvx, dgvy, dgvxl, dgvyl;
        /// <summary>
        /// GrpPanel geometry in the same order as the grid fields: height, width, X, then Y (gpxy).
        /// </summary>
        int gpx, gpy, gpxl, gpxy;
        /// <summary>
        /// prdPanel geometry in the same order: height, width, X, then Y (ppxy).
        /// </summary>
        int ppx, ppy, ppxl, ppxy;
        /// <summary>
        /// Shift value from column 9 of the open-till row or from frmPosOpen.txtWardia. It is
        /// passed to every header query and update.
        /// </summary>
        public string WardiaNo;
        /// <summary>
        /// When false, grid column 6 (line tax) is hidden in Shown and ReadOpt. ReadOpt also shows
        /// the column again when this is true.
        /// </summary>
        bool TaxCol;
        /// <summary>
        /// Receives the parsed number from Double.TryParse in QtyAct. The scaled quantity is
        /// recomputed from the string, so only the parse result matters.
        /// </summary>
        double QtyInput = 0;
        /// <summary>
        /// Handler that get_Pos attaches. Clearing frm here makes the next get_Pos build a new form
        /// instead of returning the closed, disposed one.
        /// </summary>
        static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null; // null it before you exit from previous instance
        }
        /// <summary>
        /// Lazily creates the shared form and hooks frm_closed. Callers get the same instance until
        /// it is closed.
        /// </summary>
        public static frmPOSVoucher get_Pos
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmPOSVoucher(); // allocate new one
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm; // return it dude
            }
        }
        /// <summary>
        /// Attached to every TextBox by the constructor. It paints the box yellow while it has
        /// focus.
        /// </summary>
        private void txt_enter(Object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }
        /// <summary>
        /// Hooked to LostFocus rather than Leave, so the colour resets whenever focus leaves,
        /// including to another window.
        /// </summary>
        private void txt_leave(Object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }
        /// <summary>
        /// Recursively collects controls whose runtime type equals type exactly. Subclasses are
        /// excluded because GetType() == type is compared rather than "is". For each child it first
        /// gathers that child's descendants, then appends the direct children, then filters. For
        /// example, txtRemarks inside panel3 is found through the recursion into panel3.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.
                     SelectMany(ctrl => GetAll(ctrl, type))
                     .Concat(controls)
                     .Where(c => c.GetType() == type);
        }
        //***********************************************************************
        ALTENIX.BL.DonglePermmision don = new ALTENIX.BL.DonglePermmision();
        /// <summary>
        /// Tax lookup table, replaced from frmMain.get_main.taxDT at each Call_Total. Rows are
        /// selected by ProductCode; column 0 is read as a bool that skips tax when true, and column
        /// 8 is the item's own percent.
        /// </summary>
        DataTable taxDT = new DataTable();
        /// <summary>
        /// Account chosen in frmPosAdminOptions for a credit voucher. It is reset to empty on New,
        /// on recalling a held voucher and on opening the admin options, and stored in every header
        /// update.
        /// </summary>
        public string CreditAcc = "";
        /// <summary>
        /// One dialog instance reused by btnPrice_Click. The quantity and discount buttons create a
        /// new frmPosSelectPriceQty each time.
        /// </summary>
        private frmPosSelectPriceQty SelectPriceQty = new frmPosSelectPriceQty();
        /// <summary>
        /// Price text of the current row, checked by Call_Total. An empty or non-positive value
        /// removes the row.
        /// </summary>
        string rowPrice = "";
        /// <summary>
        /// getAllVocher is passed to getPosVocherHeader by getPosNovigate. PosClosed is set once
        /// the till is found closed; from then on New and the held-list button refuse to act.
        /// </summary>
        public bool getAllVocher, PosClosed;
        /// <summary>
        /// Number of the held voucher picked in frmPosHoldedList; getPosNovigate loads its header
        /// and lines.
        /// </summary>
        public string VocherNo = "";
        /// <summary>
        /// Amount paid (frmPosCashPay.netTotal) and change (txtReturn text) from the payment
        /// dialog. Both are written into the header on execute and on return.
        /// </summary>
        string cashPay = "", CashRet = "";
        /// <summary>
        /// True while the current voucher may be changed. New and recalling a held voucher set it;
        /// Execute, Hold, credit, return and a detected closed till clear it. Input handlers return
        /// early when it is false, and closing the form is refused while it is true.
        /// </summary>
        public bool edit = false;
        /// <summary>
        /// Formatted total strings built at the end of Call_Total: quantity, net subtotal, tax and
        /// grand total.
        /// </summary>
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "";
        /// <summary>
        /// Owner row whose columns 18 and 19 hold the digit pattern placed after "0." in format
        /// strings. Column 18 is used for money totals, the current price and payments; column 19
        /// for quantities, line amounts and tax. If column 19 held "00", the pattern "{0:#,0.00}"
        /// would turn 1234.5 into "1,234.50".
        /// </summary>
        DataTable Point_DT = new DataTable();
        BL.Gen gen = new BL.Gen();
        //***********************************************************************
        private BL.Stor str = new ALTENIX.BL.Stor();
        /// <summary>
        /// Data access object behind every voucher, header, detail, log and settings call on this
        /// form.
        /// </summary>
        private BL.POScls pos = new ALTENIX.BL.POScls();
        /// <summary>
        /// grpID and PRDID are resolved from a clicked button's caption through the parallel lists.
        /// QtyAct also stores the typed or barcode-derived item code in PRDID.
        /// </summary>
        private string grpID = "", PRDID = "";
        /// <summary>
        /// listID and listName grow together in createBtn, so index i pairs a group id with its
        /// caption. They are only appended to, and the lookup loop does not break, so the last
        /// entry with a matching caption wins.
        /// </summary>
        List<string> listID = new List<string>();
        List<string> listName = new List<string>();
        /// <summary>
        /// listPRDID and listPRDName are the same pairing for product buttons, appended on every
        /// GrpClick.
        /// </summary>
        List<string> listPRDID = new List<string>();
        List<string> listPRDName = new List<string>();
        /// <summary>
        /// Group rows from CreatePOSGrpPrdBtn: column 0 is the button caption, column 1 the group
        /// id.
        /// </summary>
        DataTable GrpDt = new DataTable();
        /// <summary>
        /// Product rows for the clicked group: column 0 is the caption, column 1 the product id.
        /// </summary>
        DataTable PrdDt = new DataTable();
        BL.Product prd = new ALTENIX.BL.Product();
        /// <summary>
        /// Till settings row. The row from getOpenPosCardSetting holds PosNo..QtyinBarcode in
        /// columns 8–14, while the row from getPosCardSetting is read with MaxDesc..QtyinBarcode in
        /// columns 10–13. Column 2 is the price index: a non-empty, non-zero n selects column 4 + n
        /// of get_unit_and_price.
        /// </summary>
        DataTable SetDT = new DataTable();
        /// <summary>
        /// Held vouchers for this till, shift and log. Only its row count is used, as the number
        /// shown on btnHoldedVocher.
        /// </summary>
        DataTable HoldedDT = new DataTable();
        public string PosID = "";
        /// <summary>
        /// Till settings copied out of SetDT. LogNo identifies the till session and is passed to
        /// every header and detail call.
        /// </summary>
        public string PosNo = "", TaxPercent = "", PosReport = "", PosPrinter = "", MaxDesc = "", OpenTime = "", LogNo = "";
        /// <summary>
        /// MerageRows adds to an existing line's quantity instead of adding a new line. PriceIncTax
        /// means prices include tax, so Call_Total extracts the tax. PnlPrd shows the group and
        /// product button panels.
        /// </summary>
        bool MerageRows = false, PriceIncTax = false, PnlPrd = false;
        public string DefultPrice = "";
        /// <summary>
        /// Cash index returned by frmPosCashPay. It is stored on each detail line and in the
        /// header.
        /// </summary>
        int CashIndex = 0;
        /// <summary>
        /// Scratch state for QtyAct's barcode parsing. All four are reset at the start of each
        /// call.
        /// </summary>
        string Start27 = "", BarcodeQtyValue = "0", BarcodeControl = "", Price = "";
        /// <summary>
        /// QtyinBarcode makes the five embedded barcode digits a quantity; otherwise they are
        /// divided by the price. chkBit1 records a 13-character code starting "27", and chkBit2
        /// records that its digits parsed.
        /// </summary>
        bool QtyinBarcode = true, chkBit1 = false, chkBit2 = false;
        //***********************************************************************

        public frmPOSVoucher()
        {

            // Must run first: GetAll and the reflection call below need the designer's controls to
            // exist.
            InitializeComponent();
            // Every TextBox on the form, however deeply nested in panels, gets the focus-colour
            // handlers.
            var textboxes = GetAll(this, typeof(TextBox));

            foreach (var c in textboxes)
            {
                if (c is TextBox)
                {
                    (c as TextBox).LostFocus += new EventHandler(txt_leave);
                    (c as TextBox).Enter += new EventHandler(txt_enter);
                }
            }

            // Registers a directly constructed form as the shared instance, so get_Pos returns it
            // instead of building a second one.
            if (frm == null) frm = this;

            //doubleBuffering
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);
        }
        /// <summary>
        /// Fills hidden column 5 of the current row with the unit value for the row's item code.
        /// Callers set CurrentCell to the new row first, because this reads CurrentRow. Both
        /// queries index Rows[0], so an item with no unit row throws here.
        /// </summary>
        private void change_unit()
        {
            rdb = str.get_unist_rdb(DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][0].ToString();
            DGV_voucher.CurrentRow.Cells[5].Value = str.get_unit_value(DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString(), "0", rdb).Rows[0][0];
        }
        /// <summary>
        /// Disables column sorting, because sorting would move the trailing blank row away from the
        /// last index that every loop relies on. It hides column 0 (item code), column 5 (unit) and
        /// the per-unit helper columns 7 and 8. Column 6 is left to the TaxCol setting.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            // Returns before touching columns 1–8 on a grid without columns.
            if (dgv.ColumnCount == 0) return;

            foreach (DataGridViewColumn d in dgv.Columns)
            {
                d.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.Columns[1].Width = 200;
            dgv.Columns[0].Visible = false;
            dgv.Columns[5].Visible = false;
            dgv.Columns[7].Visible = false;
            dgv.Columns[8].Visible = false;

        }
        /// <summary>
        /// The designer sets the picker to DateTime(0), so an empty or all-zero date text is
        /// replaced with the current time. The "|" operator evaluates both comparisons.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }
        /// <summary>
        /// Hides both button panels and widens the grid over their space. The new width is grid
        /// width + group width + product width; the height is unchanged, X moves to 3 and Y is
        /// kept. For example, widths 600, 150 and 300 give 1050. readPnlSize must run first,
        /// otherwise every field is zero and the grid collapses to 0×0.
        /// </summary>
        private void hidePnlBtn()
        {
            sx = dgvx; sy = dgvy; lx = dgvxl; ly = dgvyl;
            sx1 = gpx + ppx; sy1 = gpy + ppy; lx1 = gpxl + ppxl; ly1 = gpxy + ppxy;

            GrpPanel.Visible = false;
            prdPanel.Visible = false;
            DGV_voucher.Size = new Size(sy + sy1, sx);
            DGV_voucher.Location = new Point(3, ly);
        }
        /// <summary>
        /// Snapshots the grid and panel geometry that hidePnlBtn and showPnl rely on. Shown makes
        /// both panels visible before calling this, so the designer layout is captured.
        /// </summary>
        private void readPnlSize()
        {
            dgvx = DGV_voucher.Size.Height;
            dgvy = DGV_voucher.Size.Width;
            dgvxl = DGV_voucher.Location.X;
            dgvyl = DGV_voucher.Location.Y;

            gpx = GrpPanel.Size.Height;
            gpy = GrpPanel.Size.Width;
            gpxl = GrpPanel.Location.X;
            gpxy = GrpPanel.Location.Y;

            ppx = prdPanel.Size.Height;
            ppy = prdPanel.Size.Width;
            ppxl = prdPanel.Location.X;
            ppxy = prdPanel.Location.Y;
        }
        /// <summary>
        /// Restores the captured designer geometry. The field naming is swapped (x holds height),
        /// so Size takes dgvy as the width and dgvx as the height.
        /// </summary>
        private void showPnl()
        {
            GrpPanel.Visible = true;
            prdPanel.Visible = true;
            DGV_voucher.Size = new Size(dgvy, dgvx);
            DGV_voucher.Location = new Point(dgvxl, dgvyl);
            resize_dgv(DGV_voucher);
        }
        /// <summary>
        /// Reloads settings from the open-till row, wired to btnRefresh. With no open row it
        /// returns early and keeps the previous settings. It clears the product buttons, shows or
        /// hides the panels to match PnlPrd, and reapplies the tax-column setting and the default
        /// printer.
        /// </summary>
        private void ReadOpt()
        {
            txtPrd.Focus();
            // Reloads the owner row so later format strings use current decimal settings.
            Point_DT = gen.get_owner();

            Cursor.Current = Cursors.WaitCursor;

            SetDT = pos.getOpenPosCardSetting();
            // Only the open-till layout is read here (columns 8–14), unlike the dialog path in
            // Shown.
            if (SetDT.Rows.Count == 0) return;
            PosReport = SetDT.Rows[0][0].ToString(); PosPrinter = SetDT.Rows[0][1].ToString();
            PosID = SetDT.Rows[0][3].ToString();
            MerageRows = Convert.ToBoolean(SetDT.Rows[0][5].ToString());
            PriceIncTax = Convert.ToBoolean(SetDT.Rows[0][4].ToString());
            TaxPercent = SetDT.Rows[0][6].ToString();
            PnlPrd = Convert.ToBoolean(SetDT.Rows[0][7].ToString());
            PosNo = SetDT.Rows[0][8].ToString(); WardiaNo = SetDT.Rows[0][9].ToString();
            MaxDesc = SetDT.Rows[0][10].ToString(); LogNo = SetDT.Rows[0][11].ToString();
            TaxCol = Convert.ToBoolean(SetDT.Rows[0][12].ToString());
            DefultPrice = SetDT.Rows[0][13].ToString();

            QtyinBarcode = Convert.ToBoolean(SetDT.Rows[0][14].ToString());
            // Disposes from the last index down, because each Dispose removes the control from the
            // collection; a forward loop would skip every other button.
            for (int i = prdPanel.Controls.Count - 1; i >= 0; i--)
            {
                prdPanel.Controls[i].Dispose();
            }

            // With panels disabled the grid takes their space; when enabled, groups are rebuilt
            // and a previously hidden grid is restored.
            if (!PnlPrd) hidePnlBtn();
            if (PnlPrd)
            {
                createBtn();
                if (!GrpPanel.Visible) showPnl();
            }
            // Totals are only recomputed while a voucher is being edited.
            if (edit) Call_Total();
            if (!TaxCol) DGV_voucher.Columns[6].Visible = false;
            else DGV_voucher.Columns[6].Visible = true;
            DGV_voucher.Refresh();
            resize_dgv(DGV_voucher);
            gen.call_Load_card();

            // SetDefaultPrinter reports failure through its bool result, which is ignored. The
            // catch only absorbs exceptions, such as Winspool.drv failing to load.
            try
            {
                SetDefaultPrinter(PosPrinter);
            }
            catch
            {
            }


        }


        /// <summary>
        /// Decides the till state once the form is on screen. If the number of open-till rows is
        /// not exactly one, frmPosOpen runs; a choice of 1 loads that card and records the opening,
        /// while anything else closes the form. It then fills the status labels and held count,
        /// captures panel geometry, and adds the grid's trailing blank row.
        /// </summary>
        private void frmPOSVoucher_Shown(object sender, EventArgs e)
        {
            // Lets pending paint messages run so the form is drawn before the database calls and
            // the opening dialog.
            System.Windows.Forms.Application.DoEvents();
            if (ALTENIX.Properties.Settings.Default.language == "en") lblPostEn.Visible = true; else lblPostEn.Visible = false;
            SetDT = pos.getOpenPosCardSetting();
            // Zero open rows and several open rows both go through the opening dialog.
            if (SetDT.Rows.Count != 1)
            {
                frmPosOpen ff = new frmPosOpen();
                ff.ShowDialog();

                if (ff.select == 1)
                {
                    SetDT = pos.getPosCardSetting(ff.txtID.Text);
                }
                else
                {
                    // Return is needed after Close because the code below indexes SetDT.Rows[0].
                    Close(); return;
                }

                PosReport = SetDT.Rows[0][0].ToString(); PosPrinter = SetDT.Rows[0][1].ToString();
                PosID = SetDT.Rows[0][3].ToString();
                MerageRows = Convert.ToBoolean(SetDT.Rows[0][5].ToString());
                PriceIncTax = Convert.ToBoolean(SetDT.Rows[0][4].ToString());
                TaxPercent = SetDT.Rows[0][6].ToString();
                PnlPrd = Convert.ToBoolean(SetDT.Rows[0][7].ToString());
                // PosNo comes from the dialog's ID text, the same text used to load the card, not
                // from the row.
                PosNo = ff.txtID.Text;
                WardiaNo = ff.txtWardia.Text;


                // OpenTime is recorded as a short time string and stored in both the open flag
                // update and the log entry.
                OpenTime = DateTime.Now.ToShortTimeString();
                // A new log number is fetched before SetPosOpen_close and AddPosLog, since both
                // store it and later header and detail calls filter by it.
                LogNo = pos.get_PosLogNo().Rows[0][0].ToString();
                pos.SetPosOpen_close(PosID, true, ff.txtCashBalance.Text, ff.txtWardia.Text, OpenTime, LogNo);
                pos.AddPosLog(PosID, PosNo, DateTime.Now.ToShortDateString(), WardiaNo, OpenTime, "", true, "",
                    false, ff.txtCashBalance.Text, LogNo);

                // The card row from getPosCardSetting is read with columns 10–13, two lower than
                // the open-till layout in the else branch.
                MaxDesc = SetDT.Rows[0][10].ToString();
                TaxCol = Convert.ToBoolean(SetDT.Rows[0][11].ToString());
                DefultPrice = SetDT.Rows[0][12].ToString();

                QtyinBarcode = Convert.ToBoolean(SetDT.Rows[0][13].ToString());
            }
            else
            {
                PosReport = SetDT.Rows[0][0].ToString(); PosPrinter = SetDT.Rows[0][1].ToString();
                PosID = SetDT.Rows[0][3].ToString();
                MerageRows = Convert.ToBoolean(SetDT.Rows[0][5].ToString());
                PriceIncTax = Convert.ToBoolean(SetDT.Rows[0][4].ToString());
                TaxPercent = SetDT.Rows[0][6].ToString();
                PnlPrd = Convert.ToBoolean(SetDT.Rows[0][7].ToString());
                PosNo = SetDT.Rows[0][8].ToString(); WardiaNo = SetDT.Rows[0][9].ToString();
                MaxDesc = SetDT.Rows[0][10].ToString(); LogNo = SetDT.Rows[0][11].ToString();
                TaxCol = Convert.ToBoolean(SetDT.Rows[0][12].ToString());
                DefultPrice = SetDT.Rows[0][13].ToString();
                QtyinBarcode = Convert.ToBoolean(SetDT.Rows[0][14].ToString());
            }

            // Counts held vouchers for this till, shift and log. The button text is only set for
            // the "ar" and "en" language settings.
            HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
            if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
            if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();

            Point_DT = gen.get_owner();
            // Replaces the designer's zero date with the current time.
            dateTextValidate(dtpDate);

            this.BringToFront();
            this.Focus();
            // Makes the form's KeyDown see keys before the focused text box, so Enter and the
            // F-keys work while typing in txtPrd.
            this.KeyPreview = true;
            lblPosNo.Text = PosNo;
            lblUser.Text = Properties.Settings.Default.User;
            lblWardia.Text = WardiaNo;
            DGV_voucher.Visible = true;
            // Both panels are made visible before readPnlSize so their designer sizes are captured
            // even if PnlPrd is false.
            GrpPanel.Visible = true;
            prdPanel.Visible = true;
            readPnlSize();
            if (!PnlPrd) hidePnlBtn();
            if (PnlPrd) createBtn();
            // Adds the trailing blank row. Call_Total treats Count == 1 as an empty voucher, and
            // item loops stop before this row.
            DGV_voucher.Rows.Add();
            // Unlike ReadOpt, this only hides column 6; it never re-shows it.
            if (!TaxCol) DGV_voucher.Columns[6].Visible = false;
            resize_dgv(DGV_voucher);

            try
            {
                SetDefaultPrinter(PosPrinter);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Recomputes every line and the totals. With only the blank row it zeroes the five labels.
        /// Otherwise it reformats the current row's price, then for each item row formats the
        /// quantity, sets line amount = quantity × price, and computes line tax per the tax mode
        /// and item percent. Finally it formats the discount, fills the totals labels, and removes
        /// the current row if its price is empty or ≤ 0.
        /// </summary>
        private void Call_Total()
        {
            // Taken from the main form on every call, so changes to that table are seen at once.
            taxDT = frmMain.get_main.taxDT;

            string PID = ""; string tPercent = "";
            DataRow[] findRow;
            decimal SubTotal = 0, QtyTotal = 0, TaxTotal = 0, genNotTaxTotal = 0;
            // One row means only the trailing blank row is present.
            if (DGV_voucher.Rows.Count == 1)
            {
                lbSubTotal.Text = "0.00";
                lblQtyTotal.Text = "0.00";
                lblTax.Text = "0.00";
                lblGenTotal.Text = "0.00";
                lblDescount.Text = "0.00";

            }
            else
            {
                // A non-numeric current price leaves the cell unformatted instead of stopping the
                // recalculation.
                try
                {
                    if (DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Reformats the current row's price with the money digits from column 18,
                        // e.g. 3.5 with "00" becomes "3.50".
                        DGV_voucher.CurrentRow.Cells[3].Value = Convert.ToString(string.Format(
                                    "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                                    Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[3].Value.ToString())));
                    }

                }
                catch
                {
                }
                // Count − 1 skips the trailing blank row.
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    // Both conditions use "&", so all three cell reads happen even when the first
                    // is empty.
                    if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty &
                        DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    {
                        // The grouped text written back, e.g. "1,234.50", still converts below,
                        // because Convert.ToDecimal accepts group separators in the current
                        // culture.
                        DGV_voucher.Rows[i].Cells[2].Value = Convert.ToString(string.Format(
                            "{0:#,0."+ Point_DT.Rows[0][19].ToString() + "}",
                            Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].Value.ToString())));
                        QtyTotal = QtyTotal + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString());


                    }
                    if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty &
                        DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Line amount = quantity × price, e.g. 2 × 3.50 = 7.00, stored as text
                        // with column 19's digits.
                        DGV_voucher.Rows[i].Cells[4].Value = Convert.ToDecimal(
                            DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) *
                            Convert.ToDecimal(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString());

                        DGV_voucher.Rows[i].Cells[4].Value = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][19].ToString() + "}",
                            Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].Value.ToString())));

                        // SubTotal sums the line amounts as shown, so it includes tax when
                        // PriceIncTax is true.
                        SubTotal = SubTotal + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    }

                    // Single quotes in the code are doubled for the Select filter. findRow[0] is
                    // read without a count check, so every item code is expected to have a row in
                    // taxDT.
                    findRow = taxDT.Select("ProductCode = '" + DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString().Replace("'", "''") + "'");



                    // Column 8 is the item's own percent; when it is empty, the till's TaxPercent
                    // applies.
                    tPercent = findRow[0][8].ToString();
                    if (tPercent == string.Empty) PID = TaxPercent;

                    else PID = tPercent;

                    // Tax is computed only when column 0 is false, a percent exists and the line
                    // has a price. Otherwise column 6 is set to an empty string.
                    if (Convert.ToBoolean(findRow[0][0].ToString()) == false & PID != string.Empty &
                         DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Price excludes tax: line tax = line amount × percent / 100, e.g. 7.00 ×
                        // 15 / 100 = 1.05.
                        if (PriceIncTax == false)
                        {
                            DGV_voucher.Rows[i].Cells[6].Value = Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) *
                                (Convert.ToDecimal(PID) / 100);
                        }
                        else
                        {
                            // Price includes tax. Column 7 first gets the net unit price = price /
                            // (1 + percent / 100), e.g. 115 / 1.15 = 100.
                            DGV_voucher.Rows[i].Cells[7].Value =
                                  Convert.ToDecimal(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString()) /
                                  (1 + (Convert.ToDecimal(PID) / 100));

                            // The formatted net unit price is kept in column 8, which is sent with
                            // each detail line when saving.
                            DGV_voucher.Rows[i].Cells[8].Value = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();

                            DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][19].ToString() + "}",
                             Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));

                            // Column 7 is then reused for the tax per unit: 115 − 100 = 15.
                            DGV_voucher.Rows[i].Cells[7].Value =
                                  Convert.ToDecimal(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString()) -
                                  Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());

                            DGV_voucher.Rows[i].Cells[7].Value = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][19].ToString() + "}",
                            Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].Value.ToString())));

                            // Line tax = quantity × per-unit tax, e.g. 2 × 15 = 30.
                            DGV_voucher.Rows[i].Cells[6].Value =
                                   (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) *
                                   Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString()));
                        }

                        DGV_voucher.Rows[i].Cells[6].Value = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][19].ToString() + "}",
                            Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].Value.ToString())));

                        // TaxTotal sums the formatted line taxes.
                        TaxTotal = TaxTotal + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    }
                    else DGV_voucher.Rows[i].Cells[6].Value = "";
                }
                // An empty discount becomes "0.00" so the conversion below and the grand total do
                // not fail.
                if (lblDescount.Text == string.Empty) lblDescount.Text = "0.00";
                lblDescount.Text = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}",
                            Convert.ToDecimal(lblDescount.Text)));

                amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", QtyTotal);
                // The net subtotal removes extracted tax only in inclusive mode. For example,
                // inclusive lines totalling 230 with 30 tax give 200; exclusive lines already
                // total 200.
                if (PriceIncTax) genNotTaxTotal = SubTotal - TaxTotal; else genNotTaxTotal = SubTotal;
                amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", genNotTaxTotal);
                amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", TaxTotal);
                // Grand total = net + tax − discount; in both examples 200 + 30 − 10 = 220.
                amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", genNotTaxTotal + TaxTotal - Convert.ToDecimal(lblDescount.Text));
                lbSubTotal.Text = amt2;
                lblQtyTotal.Text = amt1;
                lblTax.Text = amt3;
                lblGenTotal.Text = amt4;
                resize_dgv(DGV_voucher);

                //check zero price

                rowPrice = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();
                // Only the current row, normally the one just added or edited, is checked for a
                // price. The labels above were set before any removal here.
                if (DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString() != string.Empty)
                {
                    if (rowPrice == string.Empty) rowPrice = "0";
                    // An empty price counts as 0. So when the settings row has no price index,
                    // QtyAct adds the item with no price and this check removes it after showing
                    // the message.
                    if (Convert.ToDouble(rowPrice) <= 0)
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "لم اجد سعر للمادة " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() + "\nI did not find a price for the item " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        DGV_voucher.Rows.RemoveAt(DGV_voucher.CurrentRow.Index);
                    }
                }
            }
        }

        /// <summary>
        /// Receives keys first because KeyPreview is on. Enter is suppressed so the text box does
        /// not act on it, then QtyAct adds the typed item. The F-keys click their buttons, and
        /// Escape calls Close, which FormClosing cancels while a voucher is open.
        /// </summary>
        private void frmPOSVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                QtyAct();
            }

            if (e.KeyCode == Keys.F8) btnExecutPos.PerformClick();
            if (e.KeyCode == Keys.F6) btnNew.PerformClick();
            if (e.KeyCode == Keys.F3) btnHold.PerformClick();
            if (e.KeyCode == Keys.F4) btnDeletRow.PerformClick();
            if (e.KeyCode == Keys.F12) txtPrd.Focus();

            if (e.KeyCode == Keys.F11) txtQty.Focus();
            if (e.KeyCode == Keys.F5) btnPrice.PerformClick();
            if (e.KeyCode == Keys.F7) btnQty.PerformClick();
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F9) btnDescount.PerformClick();
            if (e.KeyCode == Keys.F2) btnItemPrice.PerformClick();
        }
        /// <summary>
        /// Keeps focus in the product box so scanner input is not lost after clicking the form.
        /// </summary>
        private void frmPOSVoucher_MouseClick(object sender, MouseEventArgs e)
        {
            txtPrd.Focus();
        }
        /// <summary>
        /// Handler for the on-screen keypad. It appends the button text to txtQty, replaces a lone
        /// "0", and first clears any selected text. A "C" is appended and then the box is cleared.
        /// Focus goes to txtPrd so scanning continues there.
        /// </summary>
        private void Number_Pressed(object sender, EventArgs e)
        {
            if (!edit) return;
            txtPrd.Focus();
            if (txtQty.SelectionLength > 0) txtQty.Clear();
            string s = (sender as Button).Text;
            txtQty.Text = txtQty.Text == "0" ? s : txtQty.Text + s;
            if (s == "C") txtQty.Clear();
        }

        /// <summary>
        /// Custom-paints the grid: column headers get a background image, header text and a border;
        /// row headers of item rows get 1-based line numbers; every cell of the trailing blank row
        /// gets only the image and a border. Setting e.Handled stops default painting of those
        /// cells.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (DGV_voucher == null) return;
            StringFormat stringFormat = new StringFormat(); //wrapping text format
            stringFormat.Trimming = StringTrimming.Word;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush CellForeBrush = new SolidBrush(Color.Black);
            int x;
            int y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            RectangleF cellBounds = new RectangleF(x, y + 5, width, height);
            Pen brush = new Pen(DGV_voucher.GridColor, 1);

            // Starting at −1 also covers the top-left corner header cell, which gets the image and
            // border but no text.
            for (int i = -1; i < DGV_voucher.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font HeaderFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.PosColor6, e.CellBounds);
                    //draw the text in the 'cells' and colour
                    if (i != -1) e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, HeaderFont, CellForeBrush, cellBounds, stringFormat);

                    e.Graphics.DrawRectangle(brush, x, y, width, height); //cell borders
                    e.Handled = true;
                    CellForeBrush.Dispose();
                }
            }
            // Row headers are numbered i + 1 for item rows; the blank last row is excluded here
            // and handled below.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font HeaderFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush b = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.PosColor6, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), HeaderFont, b, e.CellBounds, stringFormat);
                    e.Handled = true;
                    b.Dispose();
                }
            }

            // Every cell of the trailing blank row, including its row header, is drawn with no
            // content, so it appears as a decorated strip under the items.
            if (e.RowIndex == DGV_voucher.Rows.Count - 1)
            {
                Font HeaderFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush b = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.PosColor6, e.CellBounds);
                e.Graphics.DrawRectangle(brush, x, y, width, height); //cell borders
                e.Handled = true;
                b.Dispose();
            }
        }
        /// <summary>
        /// Rebuilds the group buttons from CreatePOSGrpPrdBtn. Each button is panel width − 8 wide
        /// and 50 high, so the flow panel stacks one per line. Captions and ids are appended to
        /// listName and listID at matching indexes, and each button is wired to GrpClick.
        /// </summary>
        private void createBtn()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Disposed from the last index down because each disposal shrinks the collection.
            for (int i = GrpPanel.Controls.Count - 1; i >= 0; i--)
            {
                GrpPanel.Controls[i].Dispose();
            }


            int x1 = GrpPanel.Width - 8;
            int y1 = 50;
            GrpDt = pos.CreatePOSGrpPrdBtn();

            for (int i = 0; i < GrpDt.Rows.Count; i++)
            {
                Button b = new Button();
                b.Size = new Size(x1, y1);
                b.Text = GrpDt.Rows[i][0].ToString();
                b.BackColor = Color.Yellow;
                b.FlatStyle = FlatStyle.Standard;
                b.BackgroundImage = ALTENIX.Properties.Resources.PosColor5;
                b.BackgroundImageLayout = ImageLayout.Stretch;
                GrpPanel.Controls.Add(b);
                listID.Add(GrpDt.Rows[i][1].ToString());
                listName.Add(b.Text);
                b.Click += new EventHandler(GrpClick);
            }
        }
        /// <summary>
        /// Finds the group id for the clicked caption, then replaces the product panel with 100×100
        /// buttons for that group. It is not gated by edit, so products can be browsed with no open
        /// voucher. Group captions need to be unique for the id lookup to pick the right group.
        /// </summary>
        private void GrpClick(object sender, EventArgs e)
        {
            txtPrd.Focus();
            Cursor.Current = Cursors.WaitCursor;
            Button b = (Button)sender;
            for (int i = 0; i < listName.Count; i++)
            {
                if (b.Text == listName[i].ToString()) grpID = listID[i].ToString();
            }


            // Old product buttons are disposed from the end, as in createBtn.
            for (int i = prdPanel.Controls.Count - 1; i >= 0; i--)
            {
                prdPanel.Controls[i].Dispose();
            }

            int x = 100;
            int y = 100;
            PrdDt = pos.getPOSPrdGroup(grpID);
            for (int i = 0; i < PrdDt.Rows.Count; i++)
            {
                Button b1 = new Button();
                b1.Size = new Size(x, y);
                b1.Text = PrdDt.Rows[i][0].ToString();
                b1.BackColor = Color.Aqua;
                b1.FlatStyle = FlatStyle.Standard;
                b1.BackgroundImage = ALTENIX.Properties.Resources.PosColor4;
                b1.BackgroundImageLayout = ImageLayout.Stretch;
                prdPanel.Controls.Add(b1);
                listPRDID.Add(PrdDt.Rows[i][1].ToString());
                listPRDName.Add(b1.Text);
                b1.Click += new EventHandler(PRDClick);
            }
        }
        /// <summary>
        /// Adds the clicked product to the open voucher. It returns when not editing, resolves the
        /// id from the caption, and rejects unknown items with a message. With MerageRows an
        /// existing line's quantity grows; otherwise a new line is filled with quantity 1 (or
        /// txtQty), the configured price and the unit, then totals are recomputed.
        /// </summary>
        private void PRDClick(object sender, EventArgs e)
        {
            if (!edit) return;
            txtPrd.Focus();
            Cursor.Current = Cursors.WaitCursor;
            Button b = (Button)sender;
            for (int i = 0; i < listPRDName.Count; i++)
            {
                if (b.Text == listPRDName[i].ToString()) PRDID = listPRDID[i].ToString();

            }

            // No product row for the id: show the message and drop any typed quantity.
            if (prd.search_get_prd(PRDID).Rows.Count == 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "المادة غير معرفة\nThe item is not defined";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtQty.Clear();
            }
            else

            {
                if (MerageRows)
                {
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        if (DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString() == PRDID)
                        {
                            // A non-numeric quantity is cleared here, so an empty box means "add
                            // 1" on the line below.
                            chk_numiric(txtQty);
                            if (txtQty.Text == string.Empty) DGV_voucher.Rows[i].Cells[2].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) + 1.0;
                            // Makes the merged row current, so Call_Total formats and price-checks
                            // that row.
                            DGV_voucher.CurrentCell = DGV_voucher[1, i];
                            if (txtQty.Text != string.Empty) DGV_voucher.Rows[i].Cells[2].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) + Convert.ToDouble(txtQty.Text);
                            txtQty.Clear();
                            Call_Total();
                            return;
                        }
                    }
                }

                // Rows.Add appends after the old blank row. The old blank row at Count − 2 is
                // filled, and the new row stays as the trailing blank.
                DGV_voucher.Rows.Add();
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[0].Value = PRDID;
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].Value = b.Text;
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[2].Value = 1;
                // Price comes from column 4 + price index of get_unit_and_price, e.g. index 2
                // reads column 6. With an empty or zero index the cell stays empty.
                if (SetDT.Rows[0][2].ToString() != string.Empty & SetDT.Rows[0][2].ToString() != "0") DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[3].Value = str.get_unit_and_price(DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[0].Value.ToString()).Rows[0][4 + Convert.ToInt32(SetDT.Rows[0][2].ToString())].ToString();

                // CurrentCell is set before change_unit and Call_Total, because both act on
                // CurrentRow.
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                change_unit();
                chk_numiric(txtQty);
                // A typed quantity replaces the default 1, stored as text.
                if (txtQty.Text != string.Empty) DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[2].Value = txtQty.Text;
                txtQty.Clear();
                Call_Total();
            }
        }

        /// <summary>
        /// Clears a non-numeric quantity as soon as the box loses focus.
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtQty);
        }

        /// <summary>
        /// Parses with decimal.TryParse in the current culture and clears the box when the text is
        /// not a number. An empty box stays empty.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal x;
            bool isNumeric = decimal.TryParse(txt.Text, out x);
            if (isNumeric == false) txt.Clear();
        }
        /// <summary>
        /// Deletes the selected lines after confirmation. It requires edit mode and at least one
        /// item row, and a frmTowBtn select value of 0 cancels. The trailing blank row is skipped;
        /// removal exceptions are swallowed and totals are recomputed either way.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            txtPrd.Focus();
            if (!edit) return;
            if (DGV_voucher.Rows.Count == 1) return;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟\nDelete Line/Lines";
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
            if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 0) return;

            try
            {
                foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                {
                    // Keeps the trailing blank row even when it is selected.
                    if (r.Index == DGV_voucher.Rows.Count - 1)
                    {
                    }
                    else DGV_voucher.Rows.Remove(r);
                }

            }
            catch
            {
            }
            Call_Total();
        }

        /// <summary>
        /// Printing runs on a separate thread so the screen stays responsive. A print that fails
        /// there is dropped as one that fails to start (an exception left on that thread would end
        /// the program: where the report database cannot be opened, as under Mono).
        /// </summary>
        public void print()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The thread is a foreground thread by default, so the process does not exit until
                // a started print finishes.
                System.Threading.Thread thr = new System.Threading.Thread(delegate () { try { print1(); } catch { } });
                thr.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside an SQL string literal; a code like 12'A
        /// becomes 12''A.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Prints the current voucher. It encodes a barcode image, fills the Print table with one
        /// row per item line carrying the header values, then opens the report database in Access,
        /// previews the PosReport report and prints it. Access is quit without saving on both the
        /// early-return path and the normal path.
        /// </summary>
        void print1()
        {
            Cursor.Current = Cursors.WaitCursor;
            string rep = "";
            // The Access application object is created first so both exits can close and quit it.
            Microsoft.Office.Interop.Access.Application appAccess = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            rep = PosReport;

            // Absolute path stored in the PIc2 column of every Print row for the report to pick
            // up.
            string barcodePath = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";

            try
            {
                // The barcode text is built from POS number + voucher number. Only a 12-character
                // result is encoded; any other length leaves the file at barcodePath as it was.
                string barcodeText = this.gen.generateVoucherBarcode(lblPosNo.Text + txtVocherNo.Text).Rows[0][0].ToString();
                if (barcodeText.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png")) System.IO.File.Delete("BarCode.png");
                    BarcodeLib.Barcode b = new BarcodeLib.Barcode();

                    // Code 39 symbol, 50 high, with the text as a label centred underneath.
                    b.EncodedType = BarcodeLib.TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Black;
                    b.IncludeLabel = true;


                    b.LabelFont = new Font("Times New Roman",
                     10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = barcodeText;
                    b.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    Image img = b.Encode(BarcodeLib.TYPE.CODE39, barcodeText);

                    //Save the Image to a file
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch
            {
            }

            ALTENIX.DAL.DataAccessLayer1 dl = new ALTENIX.DAL.DataAccessLayer1();

            gen.add_owner_to_rep();

            // Probe open: if the connection fails, Access is shut down and nothing is printed.
            try
            {
                dl.open();
            }
            catch
            {
                appAccess.CloseCurrentDatabase(); appAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone); appAccess = null; return;
            }

            dl.open();
            // The Print table is emptied first so the report shows this voucher's lines only.
            dl.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                // Maps grid cells 0–6 to F1–F7, then the voucher number, date, remarks, shift, POS
                // number, user, discount, the four totals, paid, change and net to F8–F21, and the
                // barcode path to PIc2.
                dl.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,PIc2)VALUES(" +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "'," +
                    "'" + SqlText(txtVocherNo.Text) + "'," +
                    "'" + SqlText(dtpDate.Text) + "'," +
                    "'" + SqlText(txtRemarks.Text) + "'," +
                    "'" + SqlText(lblWardia.Text) + "'," +
                    "'" + SqlText(lblPosNo.Text) + "'," +
                    "'" + SqlText(lblUser.Text) + "'," +
                    "'" + SqlText(lblDescount.Text) + "'," +
                    "'" + SqlText(lblQtyTotal.Text) + "'," +
                    "'" + SqlText(lbSubTotal.Text) + "'," +
                    "'" + SqlText(lblTax.Text) + "'," +
                    "'" + SqlText(lblGenTotal.Text) + "'," +
                    "'" + SqlText(lblPayAmt.Text) + "'," +
                    "'" + SqlText(lblRetAmt.Text) + "'," +
                    "'" + SqlText(lblNetAmt.Text) + "'," +
                    "'" + SqlText(barcodePath) + "'" +
                    ")");
            }

            dl.close();
            try
            {
                // The report database path comes from the reportDir setting, trimmed. Open,
                // preview and print failures are ignored.
                appAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                appAccess.DoCmd.OpenReport(rep, Microsoft.Office.Interop.Access.AcView.acViewPreview);
                appAccess.Visible = false;
                appAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing,
            Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);

            }
            catch
            {
            }
            appAccess.CloseCurrentDatabase();
            appAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            appAccess = null;
        }

        /// <summary>
        /// Executes the open voucher as a cash sale. It needs a positive grand total and edit mode,
        /// and stops with a message if the till has been closed. Otherwise the payment dialog runs;
        /// on confirm, all lines and the header are rewritten as executed, editing is locked, the
        /// payment summary shows, the held count refreshes and printing starts.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            txtPrd.Focus();
            DataTable Dt = new DataTable();

            string descValue = "0";
            if (Convert.ToDouble(lblGenTotal.Text) <= 0 | !edit) return;
            Cursor.Current = Cursors.WaitCursor;
            // Column 0 of the first row is true while the till is still open.
            Dt = pos.checkIfPosClosed_Poasted(lblPosNo.Text, LogNo);
            // Totals are refreshed before payment so the dialog receives the current grand total.
            Call_Total();

            if (!Convert.ToBoolean(Dt.Rows[0][0].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تم اغلاق نقطة البيع من قبل مشرف النظام\nThe point of sale was closed by the system administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                lblPost.Visible = true;
                lblPost.Text = "نقطة البيع مغلقة";
                lblPost.BackColor = Color.Red;
                PosClosed = true;
                edit = false;
            }
            else
            {
                frmPosCashPay ff = new frmPosCashPay();
                ff.lblTotal.Text = lblGenTotal.Text;
                ff.txtTotal.Text = lblGenTotal.Text;


                ff.MaxDesc = MaxDesc;
                ff.ShowDialog();


                // A select value of 0 cancels payment and leaves the voucher in edit mode.
                if (ff.select == 0) return;

                cashPay = ff.netTotal; CashRet = ff.txtReturn.Text;
                lblPayAmt.Text = Convert.ToString(string.Format(
                        "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(cashPay)));
                lblRetAmt.Text = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(CashRet)));
                lblNetAmt.Text = lblGenTotal.Text;
                CashIndex = ff.CashIndex;

                // As in hold, credit and return, this runs before every line of the voucher is
                // re-added.
                pos.deletePosDetalesUpdate(txtVocherNo.Text);
                // The difference between the grand total and paid + change is stored with the
                // header, e.g. 220 − 210 − 0 = 10.
                descValue = (Convert.ToDouble(lblGenTotal.Text) - Convert.ToDouble(lblPayAmt.Text) - Convert.ToDouble(lblRetAmt.Text)).ToString();
                descValue = Convert.ToString(string.Format(
                      "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(descValue)));

                // One detail per item row. Column 8 carries the net unit price in inclusive mode
                // and is empty otherwise; the second-to-last flag is false for a sale.
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {

                    pos.AddPosDetales(txtVocherNo.Text, PosID, PosNo, DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), PriceIncTax, CashIndex, "نقدا", false,
                    DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), false, LogNo);
                }

                // The header gets the executed status, the totals labels, the time, payment,
                // change and cash index, the shift, the credit account and the discount
                // difference.
                pos.UpdatePosNo(PosID, PosNo, txtVocherNo.Text, dtpDate.Value, txtRemarks.Text,
                "منفذة", lbSubTotal.Text, lblQtyTotal.Text, lblTax.Text, lblGenTotal.Text, lblDescount.Text, "نقدا",
                     false, DateTime.Now.ToShortTimeString(), cashPay, CashRet, CashIndex.ToString(),
                    WardiaNo, CreditAcc, false, descValue, LogNo);

                // Setting this text fires lblPost_TextChanged, which updates the English status
                // label.
                lblPost.Text = "منفذة";
                lblPost.BackColor = Color.LightBlue;

                edit = false;
                txtPrd.Enabled = false;
                txtQty.Enabled = false;
                txtRemarks.Enabled = false;

                pnlPaySumarry.Visible = true;

                HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
                if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
                if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();

                try
                {
                    print();
                }
                catch
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                }

            }
        }

        /// <summary>
        /// Starts a new voucher when none is open. It first passes the licence and operation-count
        /// checks and both closed-till checks. It then takes a new voucher number, registers it,
        /// writes its header with the held status, clears the grid back to one blank row and zeroes
        /// the labels, enables input and sets edit.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            txtPrd.Focus();
            if (edit) return;

            // The licence message appears when don.Stock() is false and don.trial() is true; both
            // are evaluated because of "&".
            if (!don.Stock() & don.trial())
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            // A true result stops silently, with no message here.
            if (don.chk_OP_Count(dtpDate.Value)) return;

            if (PosClosed)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "نقطة البيع مغلقة\nThe point of sale is closed";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable Dt = new DataTable();
            Dt = pos.checkIfPosClosed_Poasted(lblPosNo.Text, LogNo);

            // The till may have been closed from elsewhere since the last check; this marks it
            // closed locally.
            if (!Convert.ToBoolean(Dt.Rows[0][0].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تم اغلاق نقطة البيع من قبل مشرف النظام\nThe point of sale was closed by the system administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                lblPost.Visible = true;
                lblPost.Text = "نقطة البيع مغلقة";
                lblPost.BackColor = Color.Red;
                PosClosed = true;
                edit = false;
                return;
            }

            CreditAcc = "";
            lblPost.Visible = true;
            // The number comes from the first cell of get_PosVocherNo's result.
            txtVocherNo.Text = pos.get_PosVocherNo().Rows[0][0].ToString();
            pos.addPosNo(PosID, PosNo, txtVocherNo.Text);

            // The header is written with held status and the held flag true before the grid and
            // labels are reset below.
            pos.UpdatePosNo(PosID, PosNo, txtVocherNo.Text, dtpDate.Value, txtRemarks.Text,
                 "معلقة", lbSubTotal.Text, lblQtyTotal.Text, lblTax.Text, lblGenTotal.Text, lblDescount.Text, "نقدا",
                 true,
                 DateTime.Now.ToShortTimeString(), "", "", "0", WardiaNo, CreditAcc, false, "0", LogNo);

            edit = true;
            pnlPaySumarry.Visible = false;
            // Clear removes the trailing blank row too, so one is added straight back.
            DGV_voucher.Rows.Clear(); DGV_voucher.Rows.Add();
            lbSubTotal.Text = "0.00"; lblQtyTotal.Text = "0.00"; lblTax.Text = "0.00"; lblGenTotal.Text = "0.00"; lblDescount.Text = "0.00";
            txtRemarks.Clear();

            lblPost.Text = "معلقة";
            lblPost.BackColor = Color.Yellow;



            txtPrd.Enabled = true;
            txtQty.Enabled = true;
            txtPrd.Focus();
            txtRemarks.Clear();
            txtRemarks.Enabled = true;

            HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
            if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
            if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();

            dtpDate.Value = DateTime.Now;


            // With only the blank row, this leaves the labels at zero.
            Call_Total();

        }

        /// <summary>
        /// Opens the admin options. It needs permission column 6 or a passing pos.superUser()
        /// check, and it refreshes the closed state first. frmPosAdminOptions can flag a credit
        /// voucher, saved as executed with payment type credit and no cash, or a sales return,
        /// which runs the payment dialog and saves lines and header with the return flag true.
        /// </summary>
        private void btnAdminOptions_Click(object sender, EventArgs e)
        {
            txtPrd.Focus();
            DataTable Dt = new DataTable();
            Dt = gen.getPosPermmession(Properties.Settings.Default.User);

            if (!Convert.ToBoolean(Dt.Rows[0][6].ToString()))
            {
                // Without the user's permission, pos.superUser() decides; false aborts.
                if (pos.superUser() == false) return;
            }
            Dt = new DataTable();
            Dt = pos.checkIfPosClosed_Poasted(lblPosNo.Text, LogNo);


            if (!Convert.ToBoolean(Dt.Rows[0][0].ToString()))
            {
                lblPost.Visible = true;
                lblPost.Text = "نقطة البيع مغلقة";
                lblPost.BackColor = Color.Red;
                PosClosed = true;
                edit = false;
            }

            CreditAcc = "";
            frmPosAdminOptions pa = new frmPosAdminOptions();
            pa.PosID = PosID; pa.PosNo = PosNo; pa.Wardia = lblWardia.Text;
            pa.ShowDialog();



            if (pa.isCreditVocher)
            {

                // The account chosen in the dialog is stored in the credit header below.
                CreditAcc = pa.CreditAcc;

                pos.deletePosDetalesUpdate(txtVocherNo.Text);

                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {

                    // Credit lines are saved with cash index 0.
                    pos.AddPosDetales(txtVocherNo.Text, PosID, PosNo, DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), PriceIncTax, 0, "آجلة", false,
                    DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), false, LogNo);
                }

                // The credit header stores "0" for payment, change and cash index, and "0" for the
                // discount difference.
                pos.UpdatePosNo(PosID, PosNo, txtVocherNo.Text, dtpDate.Value, txtRemarks.Text,
                "منفذة", lbSubTotal.Text, lblQtyTotal.Text, lblTax.Text, lblGenTotal.Text, lblDescount.Text, "آجلة",
                     false, DateTime.Now.ToShortTimeString(), "0", "0", "0", WardiaNo, CreditAcc, false, "0", LogNo);

                lblPost.Text = "منفذة";
                lblPost.BackColor = Color.LightBlue;

                edit = false;
                txtPrd.Enabled = false;
                txtQty.Enabled = false;
                txtRemarks.Enabled = false;
                HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
                if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
                if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();

                try
                {
                    print();
                }
                catch
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                }
            }


            if (pa.isSalesReturn)
            {
                string descValue = "0";
                frmPosCashPay ff = new frmPosCashPay();
                ff.lblTotal.Text = lblGenTotal.Text;
                ff.txtTotal.Text = lblGenTotal.Text;
                ff.MaxDesc = MaxDesc;
                ff.ShowDialog();
                // Cancelling payment leaves the voucher open for editing.
                if (ff.select == 0) return;

                cashPay = ff.netTotal; CashRet = ff.txtReturn.Text;
                lblPayAmt.Text = Convert.ToString(string.Format(
                        "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(cashPay)));
                lblRetAmt.Text = Convert.ToString(string.Format(
                            "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(CashRet)));
                lblNetAmt.Text = lblGenTotal.Text;
                CashIndex = ff.CashIndex;

                // Same difference as in button16_Click: grand total − paid − change.
                descValue = (Convert.ToDouble(lblGenTotal.Text) - Convert.ToDouble(lblPayAmt.Text) - Convert.ToDouble(lblRetAmt.Text)).ToString();
                descValue = Convert.ToString(string.Format(
                      "{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(descValue)));

                pos.deletePosDetalesUpdate(txtVocherNo.Text);
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    // The second-to-last argument true marks each line as a return.
                    pos.AddPosDetales(txtVocherNo.Text, PosID, PosNo, DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                    DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), PriceIncTax, CashIndex, "نقدا", false,
                    DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), true, LogNo);
                }

                // The header's return flag is true here, unlike in the sale and credit saves.
                pos.UpdatePosNo(PosID, PosNo, txtVocherNo.Text, dtpDate.Value, txtRemarks.Text,
                "منفذة", lbSubTotal.Text, lblQtyTotal.Text, lblTax.Text, lblGenTotal.Text, lblDescount.Text, "نقدا",
                     false, DateTime.Now.ToShortTimeString(), cashPay, CashRet, CashIndex.ToString(),
                    WardiaNo, CreditAcc, true, descValue, LogNo);

                lblPost.Text = "منفذة";
                lblPost.BackColor = Color.LightBlue;

                edit = false;
                txtPrd.Enabled = false;
                txtQty.Enabled = false;
                txtRemarks.Enabled = false;
                pnlPaySumarry.Visible = true;

                HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
                if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
                if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();

                try
                {
                    print();
                }
                catch
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                }
            }



        }

        /// <summary>
        /// F12 opens the product search; each selected row's column 1 goes into txtPrd and is added
        /// through QtyAct, so a multi-row selection adds several items. Down and Up move the grid's
        /// current row while focus stays in the box. Down stops at the last row; Up from row 0
        /// computes index −1, which throws and is absorbed by the catch.
        /// </summary>
        private void txtPrd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                ALTENIX.PL.frmPrdSearch.get_PrdSearch.ShowDialog();
                if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.select == 1)
                {
                    for (int i = 0; i < ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.Rows.Count; i++)
                    {
                        if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.Rows[i].Selected)
                        {
                            txtPrd.Text = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                            QtyAct();
                        }
                    }
                }
            }
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (DGV_voucher.CurrentRow != null)
                        DGV_voucher.CurrentCell = DGV_voucher.Rows[Math.Min(DGV_voucher.CurrentRow.Index + 1,
                            DGV_voucher.Rows.Count - 1)].Cells[DGV_voucher.CurrentCell.ColumnIndex];
                }
                if (e.KeyCode == Keys.Up)
                {
                    if (DGV_voucher.CurrentRow != null)
                    {
                        DGV_voucher.CurrentCell = DGV_voucher.Rows[Math.Min(DGV_voucher.CurrentRow.Index - 1,
                           DGV_voucher.Rows.Count - 1)].Cells[DGV_voucher.CurrentCell.ColumnIndex];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the item in txtPrd to the open voucher. A 13-character code starting "27" is split
        /// into a 5-digit item code (characters 2–6) and a 5-digit value (characters 7–11). That
        /// value becomes the quantity when QtyinBarcode is set; otherwise it is divided by the
        /// item's price. Merge or new-line handling then follows PRDClick, and a typed txtQty
        /// overrides the barcode value.
        /// </summary>
        private void QtyAct()
        {
            if (!edit) return;
            Start27 = "";
            // The default quantity is 1 for codes with no embedded value.
            BarcodeQtyValue = "1";
            BarcodeControl = "1";
            Price = "";
            chkBit1 = false;
            chkBit2 = false;
            txtPrd.Focus();
            if (txtPrd.Text == string.Empty) return;
            PRDID = txtPrd.Text;
            if (txtPrd.Text.Length == 13)
            {
                Start27 = PRDID.Substring(0, 2);
                if (Start27 == "27")
                {
                    chkBit1 = true;

                    // For example, "2712345001500" gives item code "12345" and value digits
                    // "00150".
                    PRDID = txtPrd.Text.Substring(2, 5);
                    BarcodeQtyValue = txtPrd.Text.Substring(7, 5);
                    //validate
                    int zeroCount = 0;
                    // Counts leading zeros of the value digits: "00150" has 2.
                    for (int i = 0; i < BarcodeQtyValue.Length; i++)
                    {
                        if (BarcodeQtyValue[i] != '0') break;
                        zeroCount++;
                    }
                    bool isParsable = Double.TryParse(BarcodeQtyValue, out QtyInput);
                    if (isParsable)
                    {
                        // Scales by 10^(zeros + 1): 150 / 10^3 = 0.15, "01500" gives 1500 / 10^2 =
                        // 15, "12345" gives 1234.5.
                        BarcodeQtyValue = (Convert.ToDouble(BarcodeQtyValue) / (Math.Pow(10, zeroCount + 1))).ToString();
                        chkBit2 = true;
                    }
                    else BarcodeQtyValue = "1";
                }
                // Applies to any 13-character code. For codes not starting "27" the value is still
                // "1".
                if (QtyinBarcode) BarcodeControl = BarcodeQtyValue;
            }
            txtPrd.Clear();
            if (prd.search_get_prd(PRDID).Rows.Count == 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "المادة غير معرفة\nThe item is not defined";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtQty.Clear();
            }
            else
            {
                //**** Barcode
                if (SetDT.Rows[0][2].ToString() != string.Empty & SetDT.Rows[0][2].ToString() != "0")
                    Price = str.get_unit_and_price(prd.search_get_prd(PRDID).Rows[0][0].ToString()).Rows[0][4
                            + Convert.ToInt32(SetDT.Rows[0][2].ToString())].ToString();

                // When the digits are not a quantity, quantity = value / price, e.g. 4.5 / 9 =
                // 0.5. This needs both flags and a price.
                if (!QtyinBarcode && Price != string.Empty && chkBit1 && chkBit2)
                    BarcodeControl = (Convert.ToDouble(BarcodeQtyValue) / Convert.ToDouble(Price)).ToString();


                if (MerageRows)
                {
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        if (DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString() == prd.search_get_prd(PRDID).Rows[0][0].ToString())
                        {
                            // A scanned weight or amount adds BarcodeControl to the existing line;
                            // a typed quantity adds instead.
                            if (txtQty.Text == string.Empty) DGV_voucher.Rows[i].Cells[2].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) + Convert.ToDouble(BarcodeControl);
                            DGV_voucher.CurrentCell = DGV_voucher[1, i];
                            if (txtQty.Text != string.Empty) DGV_voucher.Rows[i].Cells[2].Value = Convert.ToDouble(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString()) + Convert.ToDouble(txtQty.Text);
                            txtQty.Clear(); txtPrd.Clear();
                            Call_Total();
                            return;
                        }
                    }
                }

                DGV_voucher.Rows.Add();
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[0].Value = prd.search_get_prd(PRDID).Rows[0][0].ToString();
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].Value = prd.search_get_prd(PRDID).Rows[0][1].ToString();
                // Price may be empty; Call_Total then shows the no-price message and removes the
                // line.
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[3].Value = Price;
                DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[2].Value = BarcodeControl;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                change_unit();
                chk_numiric(txtQty);
                // A typed quantity overrides the barcode-derived one.
                if (txtQty.Text != string.Empty) DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[2].Value = txtQty.Text;
                txtQty.Clear(); txtPrd.Clear();
                Call_Total();
            }
        }

        /// <summary>
        /// Instance-level counterpart of frm_closed, for forms not created through get_Pos.
        /// </summary>
        private void frmPOSVoucher_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Sends focus straight back to txtPrd so scanner input keeps going there after clicking
        /// the grid.
        /// </summary>
        private void DGV_voucher_Enter(object sender, EventArgs e)
        {
            txtPrd.Focus();
        }
        /// <summary>
        /// Holds the open voucher. It needs edit mode; frmPosHoldVocher edits the remarks and a
        /// select value of 0 cancels. All lines are rewritten with the held flag true, the header
        /// is saved with held status, and inputs are locked. The held count on the button is
        /// re-queried after each line, so with no item lines it is not refreshed here.
        /// </summary>
        private void btnHold_Click(object sender, EventArgs e)
        {
            txtPrd.Focus();
            if (!edit) return;

            frmPosHoldVocher ff = new frmPosHoldVocher();
            if (ALTENIX.Properties.Settings.Default.language == "ar") ff.lblTitle.Text = "تعليق الفاتورة رقم " + txtVocherNo.Text;
            if (ALTENIX.Properties.Settings.Default.language == "en") ff.lblTitle.Text = "Invoice Hang No. " + txtVocherNo.Text;
            ff.txtRemarks.Text = txtRemarks.Text;
            ff.ShowDialog();
            if (ff.select == 0) return;
            txtRemarks.Text = ff.txtRemarks.Text;
            pos.deletePosDetalesUpdate(txtVocherNo.Text);

            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                pos.AddPosDetales(txtVocherNo.Text, PosID, PosNo, DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString(),
                DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString(),
                DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(),
                DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), PriceIncTax, CashIndex, "نقدا", true,
                DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), false, LogNo);

                HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
                if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
                if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();
            }

            pos.UpdatePosNo(PosID, PosNo, txtVocherNo.Text, dtpDate.Value, txtRemarks.Text,
               "معلقة", lbSubTotal.Text, lblQtyTotal.Text, lblTax.Text, lblGenTotal.Text, lblDescount.Text, "نقدا",
               true,
               DateTime.Now.ToShortTimeString(), "", "", "0", WardiaNo, CreditAcc, false, "0", LogNo);


            edit = false;
            txtPrd.Enabled = false;
            txtQty.Enabled = false;
            txtRemarks.Enabled = false;
        }

        /// <summary>
        /// Recalls a held voucher. It only works when none is open and the till is not closed. A
        /// choice in frmPosHoldedList loads that voucher through getPosNovigate, re-enables input,
        /// sets held status and edit, and clears the credit account. The held count and totals are
        /// refreshed either way.
        /// </summary>
        private void btnHoldedVocher_Click(object sender, EventArgs e)
        {
            txtPrd.Focus();
            if (edit) return;

            if (PosClosed)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "نقطة البيع مغلقة\nThe point of sale is closed";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable Dt = new DataTable();
            Dt = pos.checkIfPosClosed_Poasted(lblPosNo.Text, LogNo);

            if (!Convert.ToBoolean(Dt.Rows[0][0].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تم اغلاق نقطة البيع من قبل مشرف النظام\nThe point of sale was closed by the system administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                lblPost.Visible = true;
                lblPost.Text = "نقطة البيع مغلقة";
                lblPost.BackColor = Color.Red;
                PosClosed = true;
                edit = false;
                return;
            }

            ALTENIX.PL.Stock.frmPosHoldedList ff = new frmPosHoldedList();
            ff.PosID = PosID; ff.PosNo = PosNo;
            ff.ShowDialog();
            if (ff.select == 1)
            {
                // The voucher number is the first cell of the list dialog's current row.
                getAllVocher = false; VocherNo = ff.DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString();
                getPosNovigate();
                txtPrd.Enabled = true;
                txtQty.Enabled = true;
                txtPrd.Focus();
                txtRemarks.Enabled = true;

                edit = true;
                lblPost.Visible = true;
                lblPost.Text = "معلقة";
                lblPost.BackColor = Color.Yellow;
                pnlPaySumarry.Visible = false;
                CreditAcc = "";
            }

            HoldedDT = pos.getPosVocherHeader(PosID, PosNo, true, false, "", WardiaNo, LogNo);
            if (ALTENIX.Properties.Settings.Default.language == "ar") btnHoldedVocher.Text = "الفواتير المعلقة " + HoldedDT.Rows.Count.ToString();
            if (ALTENIX.Properties.Settings.Default.language == "en") btnHoldedVocher.Text = "Hanged Invoices " + HoldedDT.Rows.Count.ToString();
            Call_Total();
        }

        /// <summary>
        /// Loads VocherNo into the form. The header's column 0 is the number, 1 the date, 3 the
        /// remarks and 6 the discount. Detail columns 3–9 fill grid cells 0–6, one row each, and a
        /// trailing blank row is added. Call_Total then recomputes amounts, tax and the hidden
        /// columns 7 and 8. The header query must return a row, since Rows[0] is read.
        /// </summary>
        private void getPosNovigate()
        {
            DataTable Dt = new DataTable();
            DataTable Dt1 = new DataTable();

            Dt = pos.getPosVocherHeader(PosID, PosNo, true, getAllVocher, VocherNo, WardiaNo, LogNo);
            Dt1 = pos.getPosDetales(VocherNo);

            txtVocherNo.Text = Dt.Rows[0][0].ToString();
            dtpDate.Value = Convert.ToDateTime(Dt.Rows[0][1].ToString());
            txtRemarks.Text = Dt.Rows[0][3].ToString();
            lblDescount.Text = Dt.Rows[0][6].ToString();
            // After Clear, row i is the row just added, so indexing by i is valid.
            DGV_voucher.Rows.Clear();
            for (int i = 0; i < Dt1.Rows.Count; i++)
            {
                DGV_voucher.Rows.Add();
                DGV_voucher.Rows[i].Cells[0].Value = Dt1.Rows[i][3].ToString();
                DGV_voucher.Rows[i].Cells[1].Value = Dt1.Rows[i][4].ToString();
                DGV_voucher.Rows[i].Cells[2].Value = Dt1.Rows[i][5].ToString();
                DGV_voucher.Rows[i].Cells[3].Value = Dt1.Rows[i][6].ToString();
                DGV_voucher.Rows[i].Cells[4].Value = Dt1.Rows[i][7].ToString();
                DGV_voucher.Rows[i].Cells[5].Value = Dt1.Rows[i][8].ToString();
                DGV_voucher.Rows[i].Cells[6].Value = Dt1.Rows[i][9].ToString();
            }
            DGV_voucher.Rows.Add();
            Call_Total();

        }

        /// <summary>
        /// Refuses to close while a voucher is open by setting e.Cancel after the message. This
        /// covers Escape, btnClose and any other close.
        /// </summary>
        private void frmPOSVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (edit)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل لفاتورة نقطة البيع أولاً\nYou must exit the edit mode first";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                e.Cancel = true;
            }
            ALTENIX.PL.frmMain.get_main.POSVoucher = null;
        }

        /// <summary>
        /// Double-clicking a header opens frmColumnsSearch for that column, owned by this form and
        /// non-modal. Any form already open under the name "frmColumnsSearch" is closed first, so
        /// only one exists.
        /// </summary>
        private void DGV_voucher_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int ColIndex = DGV_voucher.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch ff = new ALTENIX.PL.frmColumnsSearch();
                // Every grid column is read-only in the designer setup, so this is set for each
                // column.
                if (DGV_voucher.Columns[ColIndex].ReadOnly) ff.enable_replace = 1;
                ff.lblColName.Text = DGV_voucher.Columns[ColIndex].HeaderText;
                ff.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) ff.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                ff.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                Form openForm = Application.OpenForms["frmColumnsSearch"];
                if (openForm != null) openForm.Close();
                ff.Show(this);
            }
        }

        /// <summary>
        /// Changes the current line's price. It needs an item row, edit mode, and permission column
        /// 4 or a passing pos.superUser() check. The reused dialog is labelled in the current
        /// language. Call_Total then formats the price, and a price of 0 or less removes the line.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            DGV_voucher.Focus();
            txtPrd.Focus();
            // "|" reads CurrentRow even when not editing.
            if (DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString() == string.Empty | !edit) return;
            DataTable Dt = new DataTable();
            Dt = gen.getPosPermmession(Properties.Settings.Default.User);

            if (!Convert.ToBoolean(Dt.Rows[0][4].ToString()))
            {
                if (pos.superUser() == false) return;
            }

            if (ALTENIX.Properties.Settings.Default.language == "ar")
            {
                SelectPriceQty.lblTitle.Text = "سعر المادة " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                SelectPriceQty.txtQtyPrice.Text = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();
                SelectPriceQty.lblQtyPrice.Text = "السعر";
            }
            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                SelectPriceQty.lblTitle.Text = "Item Price " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                SelectPriceQty.txtQtyPrice.Text = DGV_voucher.CurrentRow.Cells[3].FormattedValue.ToString();
                SelectPriceQty.lblQtyPrice.Text = "Price";
            }
            SelectPriceQty.ShowDialog();
            if (SelectPriceQty.select == 1)
            {
                DGV_voucher.CurrentRow.Cells[3].Value = SelectPriceQty.txtQtyPrice.Text;
                rowPrice = SelectPriceQty.txtQtyPrice.Text;
            }
            Call_Total();
        }



        /// <summary>
        /// Changes the current line's quantity in a new dialog. The value is written as text, then
        /// Call_Total reformats it and recomputes the line amount and tax.
        /// </summary>
        private void btnQty_Click(object sender, EventArgs e)
        {
            DGV_voucher.Focus();
            txtPrd.Focus();
            if (DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString() == string.Empty | !edit) return;
            ALTENIX.PL.Stock.frmPosSelectPriceQty ff = new ALTENIX.PL.Stock.frmPosSelectPriceQty();
            if (ALTENIX.Properties.Settings.Default.language == "ar")
            {
                ff.lblTitle.Text = "كمية المادة " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                ff.txtQtyPrice.Text = DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString();
                ff.lblQtyPrice.Text = "الكمية";
            }
            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                ff.lblTitle.Text = "Item Quantity " + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                ff.txtQtyPrice.Text = DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString();
                ff.lblQtyPrice.Text = "Quantity";
            }
            ff.ShowDialog();
            // Only select value 1 writes the new quantity; totals are recomputed either way.
            if (ff.select == 1) DGV_voucher.CurrentRow.Cells[2].Value = ff.txtQtyPrice.Text;
            Call_Total();
        }

        /// <summary>
        /// Same rule as FormClosing, but shows the message here and does not call Close while
        /// editing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (edit)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل لفاتورة نقطة البيع أولاً\nYou must exit the edit mode first";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else Close();
        }

        /// <summary>
        /// Context-menu item that passes the whole grid to gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen gen = new ALTENIX.BL.Gen();
            gen.col_sum(DGV_voucher);
        }

        private void DGV_voucher_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) // Right-click
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Sets a discount on the whole voucher. It needs an item row, edit mode, and permission
        /// column 5 or a passing pos.superUser() check. allowZero lets the discount be set back to
        /// 0. Call_Total formats it and subtracts it from the grand total.
        /// </summary>
        private void btnDescount_Click(object sender, EventArgs e)
        {
            DGV_voucher.Focus();
            txtPrd.Focus();
            if (DGV_voucher.CurrentRow.Cells[0].FormattedValue.ToString() == string.Empty | !edit) return;
            DataTable Dt = new DataTable();
            Dt = gen.getPosPermmession(Properties.Settings.Default.User);

            if (!Convert.ToBoolean(Dt.Rows[0][5].ToString()))
            {
                if (pos.superUser() == false) return;
            }

            frmPosSelectPriceQty ff = new frmPosSelectPriceQty();
            if (ALTENIX.Properties.Settings.Default.language == "ar")
            {
                ff.lblTitle.Text = "خصم على اجمالي الفاتورة رقم " + txtVocherNo.Text;
                ff.txtQtyPrice.Text = lblDescount.Text;
                ff.lblQtyPrice.Text = "مبلغ الخصم";
            }
            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                ff.lblTitle.Text = "Discount on total bill number " + txtVocherNo.Text;
                ff.txtQtyPrice.Text = lblDescount.Text;
                ff.lblQtyPrice.Text = "Discount Amount";
            }
            ff.allowZero = true;
            ff.ShowDialog();
            if (ff.select == 1) lblDescount.Text = ff.txtQtyPrice.Text;
            Call_Total();
        }

        /// <summary>
        /// Wired to btnsummery. It shows frmPosSummery for the current log and does nothing before
        /// a log number exists.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (LogNo == string.Empty) return;
            ALTENIX.PL.Stock.frmPosSummery the_frmPosSummery = new ALTENIX.PL.Stock.frmPosSummery();
            the_frmPosSummery.lblAcc.Text = "خلاصة نقطة البيع رقم " + lblPosNo.Text;
            the_frmPosSummery.LogNo = LogNo;
            the_frmPosSummery.ShowDialog();
        }

        /// <summary>
        /// Wired to btnItemPrice (F2). Passes the price index from settings column 2 and
        /// DefultPrice to the pricing form; nothing opens when there is no settings row.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            txtPrd.Focus();
            ALTENIX.PL.Stock.frmPOSItemPriceing ff = new ALTENIX.PL.Stock.frmPOSItemPriceing();
            if (SetDT.Rows.Count == 0) return;
            ff.PriceIndex = SetDT.Rows[0][2].ToString();
            ff.DefulPrice = DefultPrice;
            ff.ShowDialog();
        }

        /// <summary>
        /// Mirrors the three Arabic status texts set on lblPost into the English label: held,
        /// executed and closed.
        /// </summary>
        private void lblPost_TextChanged(object sender, EventArgs e)
        {
            if (lblPost.Text == "معلقة") lblPostEn.Text = "Hanged";
            if (lblPost.Text == "منفذة") lblPostEn.Text = "Executed";
            if (lblPost.Text == "نقطة البيع مغلقة") lblPostEn.Text = "POS is closed";
        }

        /// <summary>
        /// Keeps the English status label the same colour as the Arabic one.
        /// </summary>
        private void lblPost_BackColorChanged(object sender, EventArgs e)
        {
            lblPostEn.BackColor = lblPost.BackColor;
        }

        /// <summary>
        /// The English label shows only with the "en" language setting and hides whenever lblPost
        /// hides.
        /// </summary>
        private void lblPost_VisibleChanged(object sender, EventArgs e)
        {
            if (lblPost.Visible & Properties.Settings.Default.language == "en") lblPostEn.Visible = true;
            if (!lblPost.Visible) lblPostEn.Visible = false;
        }

        /// <summary>
        /// Wired to btnRefresh; reloads the till settings through ReadOpt.
        /// </summary>
        private void btnRefresh_Click_1(object sender, EventArgs e)
        {
            ReadOpt();
        }
    }
}
