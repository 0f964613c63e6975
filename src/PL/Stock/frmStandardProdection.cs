/*
 * Drives a Windows Forms editor for standard production cards, each made of a header (product,
 * remarks, production store, unit) and two grids: material lines in DGV_voucher, and debit/credit
 * cost lines in dgvSideEnt on the second tab. The header list dt and the zero-based position field
 * choose the shown card. get_last_pruch_no fills the header, and get_last_pruch_deteles rebinds
 * both grids, each ending with one blank row that the CellPainting handlers draw as a totals row.
 * The edit field switches between browsing (read, Disable_btn) and editing (write, SidEntWrite,
 * enable_btn), and most handlers test it first. Saving rewrites the side lines, then the header
 * and material lines, through the acc object.
 */
namespace ALTENIX.PL.Stock
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// This is frmStandardProducton Class
    /// </summary>
    public partial class frmStandardProdection : Form
    {
        /// <summary>
        /// Size and location of DGV_voucher, stored by btnFullSecreen_Click before it docks the
        /// grid to fill, and used to put it back when full screen is turned off.
        /// </summary>
        private int dgvW, dgvH, dgvLocX, dgvLocY;


        public frmStandardProdection()
        {
            InitializeComponent();
            // Hands the form and its ToolTip to ALTENIX.BL.ToolTripText; Apply_toolTip is called
            // once the object initializer has set both fields.
            new ALTENIX.BL.ToolTripText
            {
                frm = this,
                tip = toolTip1
            }.Apply_toolTip();
            //=========================================

            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);

            // Collects every TextBox at any depth on the form so each one turns yellow when
            // entered and white when it loses focus.
            IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
            foreach (Control c in controls)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)c).Enter += new EventHandler(txt_enter);
                }
            }
           
        }

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Returns the descendants of control whose runtime type equals type exactly, walking depth
        /// first: each child's own descendants come before the direct children in the result.
        /// Because the test is GetType() == type, a control derived from TextBox is not returned
        /// when typeof(TextBox) is passed. The sequence is lazy and is evaluated when the
        /// constructor enumerates it.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }


        /*---------------------Classes-------------------------*/
        int UnitIndex = 0, UnitRdb = 0;
        /// <summary>
        /// Business-layer helpers for the side grid: cst supplies cost-centre lists and lookups for
        /// column 6, and rec supplies remarks and account names for columns 5 and 3.
        /// </summary>
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        /// <summary>
        /// Shared by every unit helper call (FNgetUnitIndex, FNgetPrdUnits,
        /// FNgetPrdUnitsInStrProduction), which receive grid cells or the btnUnit button to fill.
        /// </summary>
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        /// <summary>
        /// Index of the column frozen with Ctrl+S in each grid. A value of 0 means no freeze, and
        /// the Enter handler then wraps only at the grid's last column.
        /// </summary>
        int stopCol = 0, stopColSideEnt = 0;
        ALTENIX.BL.Product prd = new ALTENIX.BL.Product();
        /// <summary>
        /// Set to 1 while a card is being created or edited and 0 while browsing; nearly every grid
        /// and button handler checks it before changing data.
        /// </summary>
        public int edit = 0;
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// dt holds the card headers, one row per card in navigation order, and is indexed by
        /// position. dt1 is the detail table bound to DGV_voucher.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        /// <summary>
        /// SideEntDt is bound to dgvSideEnt. Point_DT comes from gen.get_owner(); the values in
        /// columns 18 and 19 of its first row are inserted after "0." in every number format
        /// string, so it must be loaded before any total or cell is formatted.
        /// </summary>
        DataTable SideEntDt = new DataTable(),Point_DT=new DataTable();
        /// <summary>
        /// Zero-based index into dt of the shown card; txtPosition shows this value plus one.
        /// </summary>
        public int position = 0;
        /// <summary>
        /// Data access for the cards: header rows, detail rows, side-entry rows, new IDs and
        /// deletion.
        /// </summary>
        ALTENIX.BL.StandaredProdection acc = new ALTENIX.BL.StandaredProdection();
        /// <summary>
        /// Formatted totals of DGV_voucher columns 4, 5, 6 and 8, produced by call_balance.
        /// CellPainting draws them in the last row, and btnPrint_Click writes them into that row's
        /// cells.
        /// </summary>
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "";

        /*--------------read and write------------------*/
        private void read()
        { 
            // Browse mode: whole rows are selected and every column of both grids is read-only.
            // resize_dgv calls this too, so any caller that wants editable columns must call write
            // or SidEntWrite after resize_dgv.
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
            {
                DGV_voucher.Columns[i].ReadOnly = true;
            }
            //======================
            dgvSideEnt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
            {
                dgvSideEnt.Columns[i].ReadOnly = true;
            }
        }

        private void write()
        {
            
            // RowHeaderSelect lets single cells be selected and edited. Only columns 1, 4, 5, 6, 7
            // and 9 are opened. Column 0 holds the row number, columns 2 and 3 are filled by
            // product search and unit cycling, and column 8 is recomputed by call_balance as
            // column 4 times column 7.
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
        }

        private void SidEntWrite()
        {
            // Opens columns 1, 2, 3, 5 and 6 of the side grid. Columns 4 and 7 are filled by the
            // account and cost-centre searches, and column 0 by row_num.
            dgvSideEnt.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dgvSideEnt.Columns[1].ReadOnly = false;
            dgvSideEnt.Columns[2].ReadOnly = false;
            dgvSideEnt.Columns[3].ReadOnly = false;
            dgvSideEnt.Columns[5].ReadOnly = false;
            dgvSideEnt.Columns[6].ReadOnly = false;
        }

        /*===================== Resize Column ======================*/
        private void auto_size_col(System.Windows.Forms.DataGridView dgv, int col)
        {
            // Keeps column col at its DisplayedCells width and spreads the leftover grid width
            // evenly over every other visible column. A grid with no columns is left alone.
            if (dgv.ColumnCount == 0) return;
            int rcount = 0, rwidth = 0, width = 0, scroll = 0;

            //-----------------------------------------
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Measures each column once at its DisplayedCells width, then fixes that width
                // with AutoSizeMode None so the steps below can add to it.
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int v = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = v;

            }
            //----------------------------------------

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    rwidth = rwidth + dgv.Columns[i].Width;
                    rcount++;
                }
            }

            // Reserves the vertical scrollbar width only when the visible rows are taller than the
            // grid.
            if (dgv.Height >= dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                scroll = 0;
            }
            else
            {
                scroll = SystemInformation.VerticalScrollBarWidth;
            }

            // Example: grid width 1000, four other visible columns totalling 600, column col 40
            // wide, no scrollbar. 1000 − 600 − 40 = 360, so each of the four columns gains 90
            // pixels. Integer division drops any remainder, so with 362 two pixels stay unused.
            width = dgv.Width - rwidth - dgv.Columns[col].Width - scroll;

            // When the columns already overflow the grid, widths stay at their measured sizes and
            // col is not switched back to DisplayedCells.
            if (width < 0)
                return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + width / rcount;
                    // Raising MinimumWidth to the new width stops the grid's Fill mode from
                    // shrinking the column again; the first loop lowers it back to 2 on the next
                    // call.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }

            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Sorting is turned off on the passed grid so a header click cannot move the totals row
        /// away from the bottom. Sorting is disabled on the side-entry grid when dgvSideEnt is
        /// passed.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn x in dgv.Columns)
            {
                x.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Besides turning off sorting, this resets both grids to read-only through read and
            // sizes dgv with column 0 kept at its displayed width. Only DGV_voucher's row template
            // height is set, whichever grid is passed.
            read();
            DGV_voucher.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }
        /*======================Resize Col End===========================*/

        /*=================Row Num============*/
        private void row_num(DataGridView dgv)
        {
            // Writes 1, 2, 3 … into column 0 of every row, the totals row included. CellPainting
            // draws column 0 from this value, so row moves, inserts and deletes call it afterwards
            // to renumber.
            foreach (DataGridViewRow x in dgv.Rows)
            {
                x.Cells[0].Value = (x.Index + 1).ToString();
            }

        }

        /*====================Method=============*/
        public void get_last_pruch_deteles()
        {
            //=========================StnPR=============
            try
            {
                // Clearing rows or columns of a grid that is still data-bound can throw; the empty
                // catch lets the rebind below go ahead either way.
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {
            }

            // Replaces dt1 with the detail lines of the card whose ID is in txtID, in the
            // configured language.
            dt1 = acc.get_last_StnPR_deteles(txtID.Text,Properties.Settings.Default.language);
            // A card with no lines gets two blank rows to type in. row_num runs here before
            // binding, so it numbers whatever rows the grid holds at that moment.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // One more blank row is always appended and becomes the last row. call_balance skips
            // it, CellPainting draws it as totals, and row_down, btnDelRow_Click and the Enter
            // handler keep it out of normal editing. An empty card therefore ends with three rows:
            // two editable ones and the totals row.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Totals are computed before sizing, so the amt strings are ready when the last row is
            // painted.
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);

            //=================== SimeDetectaes================

            try
            {
                dgvSideEnt.Rows.Clear();
                dgvSideEnt.Columns.Clear();

            }
            catch { }
            try
            {
                // Loads the side lines for the same ID; if the call throws, SideEntDt keeps its
                // previous contents.
                SideEntDt = acc.getSTRCostAcc(txtID.Text);
            }
            catch
            {
            }
            if (SideEntDt.Rows.Count == 0)
            {
                SideEntDt.Rows.Add();
                SideEntDt.Rows.Add();
                row_num(dgvSideEnt);
            }
            // Same single totals row as in the main grid; SideEntBlance blanks its cells 1 and 2
            // and sums the rows above it.
            SideEntDt.Rows.Add();
            dgvSideEnt.DataSource = SideEntDt;
            SideEntBlance();
            auto_size_col(dgvSideEnt, 0);
            resize_dgv(dgvSideEnt);




        }

        public void get_last_pruch_no()
        {
            // Copies columns 0 to 5 of dt's row at position into txtID, txtPrdID, txtPrdName,
            // txtRemarks and the captions of btnStor and btnUnit. With an empty dt nothing
            // changes; a position outside dt throws to the caller.
            if (dt.Rows.Count > 0)
            {

                txtID.Text = dt.Rows[position][0].ToString();
                txtPrdID.Text = dt.Rows[position][1].ToString();
                txtPrdName.Text = dt.Rows[position][2].ToString();
                txtRemarks.Text = dt.Rows[position][3].ToString();
                btnStor.Text = dt.Rows[position][4].ToString();
                btnUnit.Text = dt.Rows[position][5].ToString();

            }

        }

        private void call_balance()
        {
            decimal amount1 = 0, amount2 = 0, amount3 = 0, amount4 = 0;

            // While editing, the totals row's cells 4, 5, 6 and 8 are blanked, so text that
            // btnPrint_Click wrote there does not stay in the data. The loop below never reads the
            // last row, so these cells never affect the sums.
            if (edit == 1)
            {
                try
                {
                    DGV_voucher.Rows[DGV_voucher.Rows.Count- 1].Cells[4].Value = "";
                    DGV_voucher.Rows[DGV_voucher.Rows.Count- 1].Cells[5].Value = "";
                    DGV_voucher.Rows[DGV_voucher.Rows.Count- 1].Cells[6].Value = "";
                    DGV_voucher.Rows[DGV_voucher.Rows.Count- 1].Cells[8].Value = "";
                }
                catch { }
            }

            // Only rows with a product code in column 1 count toward the sums. The whole row body
            // shares one try, so a non-numeric cell abandons the rest of that row's additions and
            // its column 8 update.
            for (int i = 0; i < DGV_voucher.Rows.Count-1; i++)
            {
                //----------مجموع الكميات-----------------
                try
                {
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        amount1 = amount1 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());

                    //----------مجموع المواد الاولية-----------------
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        amount2 = amount2 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());

                    //----------مجموع الاليات-----------------
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        amount3 = amount3 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());

                    //-------------------Cal Col===========================
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[i].Cells[8].Value = "";

                    //--------------------------------------------------

                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                    // Column 8 is summed from its own formatted text after the line above
                    // reformats it. Example: quantity 2.5 in column 4 and price 4 in column 7 give
                    // 10 in column 8, and 10 is added to amount4.
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        amount4 = amount4 + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());
                }
                catch { }
               //--------------------------
            }
            //===================================== 

            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19] + "}", amount1);
            // The totals amt1 to amt3 use the pattern from owner column 19, and the column 8 total
            // amt4 uses column 18, the same patterns Decimal_Point applies to those columns in the
            // cells. For instance, if column 19 held "00", a sum of 1234.5 would show as
            // "1,234.50".
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19] + "}", amount2);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19] + "}", amount3);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", amount4);

        }

        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Point_DT is loaded first because call_balance and SideEntBlance index its first row.
            Point_DT = gen.get_owner();
            BringToFront();
            Focus();
            // KeyPreview lets frmStandardProdection_KeyDown see keys before the focused control
            // does, which is how the F-keys and arrow navigation work from anywhere on the form.
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            dt = acc.get_last_StnPR_no();
            // The form opens on the last card. With no cards, position is −1 and the shown text is
            // corrected from "0" to "1".
            position = dt.Rows.Count - 1;
            txtPosition.Text = (position + 1).ToString();
            if (txtPosition.Text == "0") txtPosition.Text = "1";

            // Example with 3 cards: position is 2 and the text "3". The test 3 < 3 fails, so Next
            // and Last keep their current state, and 3 > 1 enables Back and First.
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }

            // Edit, delete, print and duplicate need a shown card. With none, the method returns
            // before the header and grids are filled.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;

                return;
            }

            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
        }
        /*================================ Botton Events =================================*/
        /*----------btnFrist------------*/
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the first card. The text is set to 1 with position 0, so the test below
                // always passes and Next and Last are enabled; Back and First are disabled after
                // the reload. Any exception, for example from an empty dt, is swallowed by the
                // empty catch.
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {

                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;

                }
            }
            catch
            {

            }
        }

        /*----------btnBack------------------*/
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // position is decremented before txtPosition is updated, so the test compares the
                // old text (position + 2) and always enables Next and Last. Example: showing card
                // 4 of 5, position goes from 3 to 2 and the text becomes "3".
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {

                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {

            }
        }

        /*--------------btnNext-------------------*/
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Example with 5 cards at position 3 (text "4"): position becomes 4, the text "5",
                // and 4 ≥ 4 disables Next and Last. The text is advanced from its own value rather
                // than from position, so the two must already agree.
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {

            }

        }

        /*--------------btnLastest-------------------------*/
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last card. Next and Last are disabled because position now equals
                // dt.Rows.Count − 1, and Back and First are enabled when there is more than one
                // card.
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {

            }

        }

        /*------------------------ btnConvert ----------------------*/
        private void txtPosition_Click(object sender, EventArgs e)
        {
            // frmGoToRecord is used through the shared get_GoToRecord instance, so its label,
            // colours and starting text are set on every call.
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select value of 0 means the dialog was cancelled, and nothing changes.
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // The typed number is clamped to the range 1 to dt.Rows.Count. Example with 5
                // cards: "9" becomes "5" with Next and Last disabled, Back and First enabled, and
                // position 4. "0" becomes "1" with Next and Last enabled, Back and First disabled,
                // and position 0. Text that is not a number makes Convert.ToInt32 throw; the catch
                // then leaves the card unchanged while txtPosition shows the typed text.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }

                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }


                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;

                }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }

        }
        /*--------------------------- Enable Button ------------------------*/
        private void enable_btn()
        {

            // Switches the form into edit mode on screen. The side-grid tools are enabled and
            // their columns opened through SidEntWrite, and the header inputs and row tools are
            // enabled. Navigation, new, delete, print and duplicate are disabled, and the
            // backgrounds turn white. It does not set edit; callers set that and also call write
            // for the main grid.
            btnCloseBalanceTableSideEnt.Enabled = true;
            btnDelRowSideEnt.Enabled = true;
            btnDuplicateSideEnt.Enabled = true;
            btnDuplicateAllSideEnt.Enabled = true;
            btnInertRowSideEnt.Enabled = true;
            btnMoveUpSideEnt.Enabled = true;
            btnMoveDownSideEnt.Enabled = true;
            SidEntWrite();
            //---------------------------------------
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            txtPrdID.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnPrdSearch.Enabled = true;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnStor.Enabled = true;
            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage2.BackColor = Color.White;
            btnDuplicatVocher.Enabled = false;
            btnUnit.Enabled = true;
            
            DGV_voucher.BackgroundColor = Color.White;


        }

        /// <summary>
        /// Restores browse mode on screen: editing tools off; the position button, new, edit,
        /// delete, print and duplicate on; grey backgrounds. It leaves Back, Next, First and Last
        /// untouched, so callers set those from position afterwards. It does not lock columns
        /// either; read does that.
        /// </summary>
        private void Disable_btn()
        {
            //--------------------side ent-------------
            btnCloseBalanceTableSideEnt.Enabled = false;
            btnDelRowSideEnt.Enabled = false;
            btnDuplicateSideEnt.Enabled = false;
            btnDuplicateAllSideEnt.Enabled = false;
            btnInertRowSideEnt.Enabled = false;
            btnMoveUpSideEnt.Enabled = false;
            btnMoveDownSideEnt.Enabled = false;
            //-------------------------------------------
            btnDuplicateAll.Enabled = false;
            btnPrdSearch.Enabled = false;
            btnReload.Enabled = true;
            txtPrdID.Enabled = false;
            txtRemarks.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnStor.Enabled = false;
            btnUnit.Enabled = false;

            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;

            btnDuplicatVocher.Enabled = true;

            BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            
        }

        /*------------------ Button Eidt ------------------*/
        private void btnEdit_Click(object sender, EventArgs e)
        {




            // The flag in column 4 of the first row that chech_admin_user returns for the current
            // user decides access. When it reads true, the read-only message is shown and edit
            // mode is not entered. The same check guards btnNew_Click, btnDelete_Click and
            // btnDuplicatVocher_Click.
            if (Convert.ToBoolean( gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            //---------------------StnPR---------------
            if (DGV_voucher.Rows.Count == 0)
            {
                // A grid with no rows gets ten blank rows, so there is somewhere to type.
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            // dt is refreshed from the database before editing starts.
            dt = acc.get_last_StnPR_no();
            // resize_dgv calls read, which makes every column read-only. write must come after it,
            // as it does at the end of this method, or the grid stays locked.
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            edit = 1;
            enable_btn();
            write();
        }

        /*----------------------- Exit ----------------*/
        private void btnExit_Click(object sender, EventArgs e)
        {
            // In edit mode, Exit or Escape asks whether to discard the changes. On yes, the card
            // is reloaded from the database and browse mode is restored; on no, nothing happens.
            // Outside edit mode the form closes.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_StnPR_no();

                    read();
                    
                    Disable_btn();
                    // position is recovered from the shown text. After a discarded new card, it
                    // therefore points at the header row that btnNew_Click already inserted into
                    // the refreshed dt.
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // Example with 5 cards: for text "5", the first test disables Next and Last,
                    // and the second (5 ≤ 4) is false, so they stay disabled. For text "4", both
                    // tests pass and the second enables them again.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    edit = 0;
                    get_last_pruch_no();
                    get_last_pruch_deteles();

                }
                else
                {
                }

            }
            else
                Close();


        }

        /*-------------- Form Load ------------*/
        private void btnReload_Click(object sender, EventArgs e)
        {
            // Refreshes the format source and resets navigation. load runs only in browse mode and
            // enables the navigation buttons that apply, so during an edit they stay disabled. The
            // first tab is selected afterwards.
            Point_DT = gen.get_owner();
            
                btnNext.Enabled = false;
                btnBack.Enabled = false;
                btnLastest.Enabled = false;
                btnfirstest.Enabled = false;
                if (edit == 0) load();
                tabControl1.SelectedIndex = 0;
                auto_size_col(DGV_voucher, 0);

            
        }

        /*------------------ Form Event -------------------*/
        private void frmStandardProdection_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void frmStandardProdection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers every way the window can close. On no, the close is cancelled and the form
            // stays open in edit mode.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    edit = 0;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /*--------------key down event----------------*/

        private void getPrdKey(TextBox txtPrdID, TextBox txtPrdName)
        {
            string oldKey = "";
            oldKey = txtPrdID.Text;
            try
            {
                // Acts only when the header product box has focus, because
                // frmStandardProdection_KeyDown calls this on every Enter.
                if (txtPrdID.Focused)
                {
                    // A code matching exactly one product is replaced by that product's stored
                    // code and name, and the unit button is filled with 1 in the argument where
                    // btnUnit_Click passes the unit index. Any other non-empty text opens the
                    // shared product search with that text as the filter.
                    if (prd.search_get_prd(txtPrdID.Text).Rows.Count == 1 && txtPrdID.Text != string.Empty)
                    {
                        txtPrdName.Text = prd.search_get_prd(txtPrdID.Text).Rows[0][1].ToString();
                        txtPrdID.Text = prd.search_get_prd(txtPrdID.Text).Rows[0][0].ToString();
                        str.FNgetPrdUnitsInStrProduction(txtPrdID.Text, 1, "1", btnUnit);
                    }
                    else
                    {
                        if (txtPrdID.Text != string.Empty)
                        {
                            frmPrdSearch.get_PrdSearch.txtSearch.Text = txtPrdID.Text;
                            frmPrdSearch.get_PrdSearch.ShowDialog();
                            if (frmPrdSearch.get_PrdSearch.select == 1)
                            {
                                txtPrdID.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtPrdName.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                str.FNgetPrdUnitsInStrProduction(txtPrdID.Text, 1, "1", btnUnit);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void frmStandardProdection_KeyDown(object sender, KeyEventArgs e)
        {

         


            // Enter first lets getPrdKey resolve the header product code, then acts like Tab
            // outside the main grid. Inside the grid the key press is suppressed, and the grid's
            // PreviewKeyDown handler does the moving.
            if (e.KeyData == Keys.Enter)
            {
                getPrdKey(txtPrdID, txtPrdName);
                if (e.KeyData == Keys.Enter && !DGV_voucher.Focused)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Enter && DGV_voucher.Focused) e.SuppressKeyPress = true;
            }

            /*----------------------- Key Event ------------------*/
            if (e.KeyCode == Keys.F9)
            {
                // The function keys press the matching buttons, so each action keeps its own
                // enabled state and permission checks; PerformClick does nothing on a disabled
                // button.
                btnAddNewRow.PerformClick();

            }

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
            // With the form laid out right to left, Right moves to the next card and Left to the
            // previous one, each only when that button is enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled == true)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled == true)
            {
                btnBack.PerformClick();
            }
            // In browse mode the arrow keys are marked handled after any navigation, so the
            // focused control does not also act on them.
            if ((e.KeyCode == Keys.Left && edit == 0) || (e.KeyCode == Keys.Right && edit == 0)) e.Handled = true;
         
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            // In edit mode, a click on the row-number column switches to whole-row selection,
            // which row delete and move need. A click on any other column switches back to cell
            // selection for typing. With no current cell, col stays 0.
            if (col == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }


        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0) return;
            int selectRow = DGV_voucher.CurrentCell.RowIndex;

            // Header double-clicks (row −1) are left to
            // dataGridView1_ColumnHeaderMouseDoubleClick. Each branch below acts only in edit mode
            // and never on the last row.
            if (e.RowIndex != -1)
            {

                //-----------------------Search No----------------------

                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    try
                    {
                        if (DGV_voucher.Rows[selectRow].Cells[1].FormattedValue.ToString() != string.Empty) Properties.Settings.Default.PrdID = DGV_voucher.Rows[selectRow].Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Any open edit is committed first, so the values written next are not
                            // replaced when the editor closes.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[selectRow].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[selectRow].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // A new line gets quantity 1 by default. FNgetPrdUnits is then called
                            // with unit index 1, the row, columns 3 to 6 and state 1, the same
                            // call the Enter handler makes after a search pick. Focus then moves
                            // to the quantity cell.
                            if (DGV_voucher.Rows[selectRow].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[selectRow].Cells[4].Value = "1";


                            str.FNgetPrdUnits(DGV_voucher.Rows[selectRow].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[selectRow].Cells[4].FormattedValue.ToString(), DGV_voucher, selectRow, 3, 4, 5, 6, 1);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[4, selectRow];

                        }
                    }
                    catch { }
                }

                //-------------------------------
                if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // Double-clicking the price column opens frmSelectPrice for the row's product
                    // code. The chosen price goes into column 7, and totals are recomputed even
                    // when the dialog is cancelled.
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;

                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }


                //-------------------------------
                if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // Double-clicking the unit column cycles the unit. FNgetUnitIndex fills
                    // UnitIndex and UnitRdb for the current unit; the index moves on unless
                    // UnitRdb is 1, and wraps to 1 after 2 or after 3. Example: with UnitRdb 3,
                    // index 3 becomes 4 and wraps to 1; with UnitRdb 2, index 1 becomes 2.
                    // FNgetPrdUnits then rewrites the row for the new index.
                    str.FNgetUnitIndex(DGV_voucher.Rows[selectRow].Cells[3].Value.ToString(), DGV_voucher.Rows[selectRow].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                    if (UnitRdb != 1) UnitIndex++;
                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
                    str.FNgetPrdUnits(DGV_voucher.Rows[selectRow].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[selectRow].Cells[4].Value.ToString(), DGV_voucher, selectRow, 3, 4, 5, 6, 1);
                    // The current row's columns 4, 5 and 6 are reformatted with the column 19
                    // pattern after FNgetPrdUnits has written them.
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }

                //--------------------------------------------
                if (e.ColumnIndex == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {
                    // Double-clicking column 9 opens the store picker, and the chosen store code
                    // goes into that cell of the row.
                    frmStor.get_Stor.ShowDialog();
                    if (frmStor.get_Stor.select == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[9].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        auto_size_col(DGV_voucher, 0);
                    }
                } 
            }
        }

        private void Decimal_Point(int cell, int col)
        {
            // Reformats a numeric cell in DGV_voucher's current row with the pattern from owner
            // column col, inserted after "0."; text that does not parse is left as it is. Unlike
            // the three-argument overload, it has no early return for an empty cell.
            DGV_voucher.EndEdit();
            decimal val;
            bool IsDecimal = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (IsDecimal)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col] + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;

            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            // After typing in column 4, 5 or 6, FNgetPrdUnits receives the typed value, the row's
            // current unit index from FNgetUnitIndex, and state 1, 2 or 3 naming which of the
            // three columns was edited. chk_numiric blanks a non-numeric entry before that call.
            if (edit == 1 && (col == 4 || col == 5 || col == 6))
            {
                //-------------------براس المال--------------
                int state = 0;
                if (col == 4) state = 1;
                if (col == 5) state = 2;
                if (col == 6) state = 3;
                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                chk_numiric(col, DGV_voucher);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[col].Value.ToString(), DGV_voucher, row, 3, 4, 5, 6, state);
                //--------------------------------------------
            }
            // Renumbers the rows, recomputes the totals, then formats the three quantity columns
            // of the current row.
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                Decimal_Point(4, 19, DGV_voucher);
                Decimal_Point(5, 19, DGV_voucher);
                Decimal_Point(6, 19, DGV_voucher);
            }


        }

        private void Decimal_Point(int cell, int col, DataGridView dgv)
        {
            // Commits any open edit, skips empty cells, and reformats a numeric value with the
            // owner-row pattern from column col. Both grids use this overload.
            dgv.EndEdit();
            if (dgv.CurrentRow.Cells[cell].FormattedValue.ToString() == string.Empty) return;
            decimal val;
            bool IsDecimal = decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (IsDecimal)
                dgv.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col] + "}", Convert.ToDecimal(dgv.CurrentRow.Cells[cell].Value.ToString())));
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While editing, the current cell and its column header are highlighted with blue
            // text. dataGridView1_CellLeave restores the colours and then clears all per-cell
            // styles.
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            //--------------Form Color----------------
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn c = DGV_voucher.Columns[col];
                c.HeaderCell.Style.BackColor = Color.Orange;
                c.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Mirrors each cell's value into its tooltip; a null value throws, and the catch
                // leaves the previous tooltip in place.
                DataGridViewCell c = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();
            }
            catch
            {

            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //--------التفعيل--------
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            // Commits the edit so the checks below see the typed value.
            DGV_voucher.EndEdit();
            try
            {
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                int row = DGV_voucher.CurrentCell.RowIndex;
                //--------------Back Color--------------
                if (col != 0)
                {
                    DataGridViewColumn c = DGV_voucher.Columns[col];
                    c.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    c.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }

                // In edit mode the quantity columns get the column 19 pattern and the price column
                // 7 gets the column 18 pattern.
                if (edit == 1)
                {
                    Decimal_Point(4, 19, DGV_voucher);
                    Decimal_Point(5, 19, DGV_voucher);
                    Decimal_Point(6, 19, DGV_voucher);
                    Decimal_Point(7, 18, DGV_voucher);
                }
            }

            catch
            {

            }
            //============================================================
            for (int j = 0; j < DGV_voucher.RowCount; j++)
            {
                // Every cell's own style is dropped, which removes the CellEnter highlight and any
                // other per-cell style. Cells fall back to the column and alternating-row styles.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (DGV_voucher.Rows[j].Cells[i].HasStyle)
                    {
                        DGV_voucher.Rows[j].Cells[i].Style = null;
                    }
                }
            }

            //--------------------------------
            if (prd.search_get_prd1(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 0)
            {

                // A product code that search_get_prd1 does not find clears the code, name and unit
                // of the current row, so only known products stay. An empty code goes through the
                // same lookup.
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";
            }

            // Any of the five numeric columns holding non-numeric text is blanked before the
            // totals are recomputed.
            chk_numiric(4, DGV_voucher);
            chk_numiric(5, DGV_voucher);
            chk_numiric(6, DGV_voucher);
            chk_numiric(7, DGV_voucher);
            chk_numiric(8, DGV_voucher);

            call_balance();
        }

        private void chk_numiric(int cell, DataGridView dgv)
        {
            // Commits the edit, then sets the current row's cell to "" when its formatted text
            // does not parse as a decimal. An empty cell also fails to parse and is set to "".
            // Example: "12,5x" becomes "".
            dgv.EndEdit();
            decimal val;
            bool IsDecimal = decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (!IsDecimal)
                dgv.CurrentRow.Cells[cell].Value = "";


        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }
            // In edit mode with whole rows selected, right-clicking the row-number column opens
            // the row menu, which acts on the grid of the current tab. Right-clicking any other
            // column opens the column-sum menu, in either mode.
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {


            try
            {
                // Owner-draws three kinds of cell and sets e.Handled so the grid skips its own
                // painting for them: column headers, the row-number cells of column 0, and every
                // cell of the last row, which shows the totals. Other cells are painted normally.
                // With no current cell, reading CurrentCell throws and the catch leaves all
                // painting to the grid.
                SolidBrush b = new SolidBrush(Color.Black);
                int col = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                ////// get the X and Y position of the column header rectangle and then add some offset

                int X = 0;
                int Y = e.CellBounds.Y;
                X = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int heigth = e.CellBounds.Height;
                // Text is drawn 5 pixels below the cell's top, in a rectangle the size of the
                // cell.
                RectangleF position = new RectangleF(X, (Y + 5), width, heigth);
                Pen p = new Pen(DGV_voucher.GridColor, 1);
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The loop only finds the header that matches e.ColumnIndex. In edit mode, the
                    // current column's header gets the selectedColumn image and blue text.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == col && edit == 1) b = new SolidBrush(Color.Blue);
                        else b = new SolidBrush(Color.Black);

                        if (i == col && edit == 1)
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, f, b, position, sf);
                        e.Graphics.DrawRectangle(p, X, Y, width, heigth);
                        e.Handled = true;
                        b.Dispose();
                    }
                }
                //==========RowIndex===============
                for (int j = 0; j < DGV_voucher.RowCount; j++)
                {
                    // Column 0 cells show the value row_num stored there, centred on the
                    // background image.
                    if (e.RowIndex == j && e.ColumnIndex == 0)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[j].Cells[0].Value.ToString(), f, b, e.CellBounds, sf);
                        e.Handled = true;
                        b.Dispose();
                    }
                }
                //==========Last Row=================
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // In the last row, column 1 shows a label and columns 4, 5, 6 and 8 show the
                    // amt strings. These change only when call_balance runs and the row is
                    // repainted.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        if (i == 4)
                            e.Graphics.DrawString(amt1, f, b, position, sf);
                        if (i == 5)
                            e.Graphics.DrawString(amt2, f, b, position, sf);
                        if (i == 6)
                            e.Graphics.DrawString(amt3, f, b, position, sf);
                        if (i == 8)
                            e.Graphics.DrawString(amt4, f, b, position, sf);
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", f, b, position, sf);
                        e.Graphics.DrawRectangle(p, X, Y, width, heigth);
                        e.Handled = true;
                        b.Dispose();
                    }
                }



            }

            catch
            {

            }
        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // Opens frmColumnsSearch on the double-clicked column. Columns 4 to 7 use numeric
                // mode, enable_replace is set to 1 when the column is read-only, and the current
                // row is the starting row. Any frmColumnsSearch already open is closed first, so
                // one at a time is shown, owned by this form.
                int i = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmColSrch = new frmColumnsSearch();

                if (i == 4 || i == 5 || i == 6 || i==7)
                    frmColSrch.isNum = true;

                if (DGV_voucher.Columns[i].ReadOnly == true) frmColSrch.enable_replace = 1;
                frmColSrch.lblColName.Text = DGV_voucher.Columns[i].Name;
                frmColSrch.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) frmColSrch.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                frmColSrch.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                Form frmCSrch = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (frmCSrch != null) frmCSrch.Close();
                frmColSrch.Show(this);
            }



        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The grid reuses its text editor, so the handler is removed before it is added,
                // keeping exactly one subscription. This lets dataGridView1_PreviewKeyDown see
                // keys typed while a cell is in edit mode.
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }

            //====================== Auto Complet =======================
            DataTable dt1 = new DataTable();

            // Product names (column 1 of the unfiltered search) feed the suggestions, but only the
            // code column 1 uses them. Other columns have autocomplete turned off, because the
            // same editor moves between columns. The query runs every time editing starts.
            dt1 = prd.search_get_prd("");

            AutoCompleteStringCollection ReferenceCollection = new AutoCompleteStringCollection();

            foreach (DataRow r in dt1.Rows)
            {
                ReferenceCollection.Add(r[1].ToString());

            }
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = ReferenceCollection;
                }
            }
            else
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.None;

                }
            }
            //==========================================
        }

        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Runs only while editing. It is wired both to the grid and, through
            // dataGridView1_EditingControlShowing, to the cell editor.
            if (edit == 0) return;
            string oldKey = "";
            // Read before any EndEdit below, so oldKey holds the code the cell had before the
            // current typing was committed.
            oldKey = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            int row, row1, col;
            try
            {
                row = DGV_voucher.CurrentCell.RowIndex;
                row1 = DGV_voucher.CurrentCell.RowIndex;
                col = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {

                row = 0;
                row1 = 0;
                col = 0;
            }

            #region key events
            if (e.KeyCode == Keys.F12)
            {
                // F12 acts like a double-click on the current cell. F4, F5 and Insert press the
                // delete, duplicate and insert-row buttons.
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));
            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }
            if (e.KeyCode == Keys.Enter) DGV_voucher.EndEdit();
            //    ===================Enter On Coast Number===================

            if (e.KeyCode == Keys.Enter && col == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                // Enter on a non-empty code with exactly one match fills the name and stored code
                // and takes the unit index from column 3 of the match. It also sets quantity to 1
                // if empty, refreshes units only when the code differs from oldKey, and moves to
                // the unit cell. Otherwise the search dialog opens with the text as its filter,
                // and unit index 1 is used for the pick.
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {

                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[row].Cells[4].Value = "1";
                    if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != oldKey)
                        str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    DGV_voucher.CurrentCell = DGV_voucher[3, row];

                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[row].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[row].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[row].Cells[4].Value = "1";
                            str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher, row, 3, 4, 5, 6, 1);
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, row];
                        }
                    }
                }
            }

            int l;
            /*--------------------- Freeze Columns ------------------*/
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {

                // Ctrl+S freezes at the current column: columns to its right turn orange, and
                // Enter below wraps to the next row after this column.
                // dataGridView1_DataBindingComplete reapplies the shading after each binding.
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;

                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (l = stopCol + 1; l < DGV_voucher.ColumnCount; l++)
                        DGV_voucher.Columns[l].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            //---------------Enter--------------
            if (e.KeyData == Keys.Enter && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {


                DGV_voucher.EndEdit();


                int stcolBorder = 0;

                // stcolBorder is one past the last column Enter visits before wrapping. Example
                // with 10 columns: with no freeze it is 10, so Enter at column 9 wraps; with
                // stopCol 5 it is 6, so Enter at column 5 goes to column 1 of the next row.
                if (stopCol == 0)
                    stcolBorder = DGV_voucher.ColumnCount;
                else
                    stcolBorder = stopCol + 1;


                int colCount = DGV_voucher.CurrentCell.ColumnIndex;
                int rowCount = DGV_voucher.CurrentCell.RowIndex;
                int tempRow = DGV_voucher.CurrentCell.RowIndex;

                if (colCount < stcolBorder - 1)
                {
                    // Steps over hidden columns so Enter lands on the next visible one.
                    for (l = colCount; l < DGV_voucher.ColumnCount - 1; l++)
                        if (DGV_voucher.Columns[colCount + 1].Visible == false)
                        { colCount = colCount + 1; }

                    colCount = colCount + 1;


                }
                else
                {
                    colCount = 1;
                    rowCount++;
                }
                // Reaching the totals row appends a blank row to dt1. The totals row holds no
                // data, so the old last row becomes editable and the new row becomes the totals
                // row.
                if (rowCount == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }


                //================

                try
                {
                    // If the target cell cannot be made current, a row is added when the cursor is
                    // just above the totals row, and the cursor goes to column 1 of the following
                    // row.
                    DGV_voucher.CurrentCell = DGV_voucher[colCount, rowCount];
                }
                catch
                {
                    if (tempRow == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, rowCount + 1];
                }
            }
            //---------------------------------------------

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                DGV_voucher.EndEdit();

            }
            #endregion
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The Delete key never removes rows. btnDelRow_Click is the only way, with a
            // confirmation and with the totals row protected.
            e.Cancel = true;
        }

        private void btnAddNewRow_Click(object sender, EventArgs e)
        {

            if (edit == 1)
            {
                // Appending to dt1 turns the blank totals row into an editable row at index Count
                // − 2 and adds a fresh totals row at the end. The cursor moves to the code column
                // of that editable row.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
                row_num(DGV_voucher);
                call_balance();
                DGV_voucher.Focus();
            }
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // With only the totals row left, there is nothing to delete.
            if (DGV_voucher.Rows.Count == 1) return;

            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {
                return;
            }
            else
            {
                try
                {
                    // Removes every selected row except the last. SelectedRows holds rows only in
                    // whole-row selection, which dataGridView1_CellClick turns on when column 0 is
                    // clicked.
                    foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                    {
                        if (r.Index == DGV_voucher.Rows.Count - 1)
                        {
                        }
                        else DGV_voucher.Rows.Remove(r);
                    }
                    row_num(DGV_voucher);
                }
                catch { }
            }
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    // Copies the nearest non-empty value above into the current cell. Example:
                    // current row 5, the column empty in rows 4 and 3, "A" in row 2: row steps
                    // from 5 to 4 to 3 and stays there, so row 2's "A" is copied. In column 1, the
                    // name in column 2 is copied too. Exceptions, such as reaching the top, fall
                    // into the empty catch.
                    int row = DGV_voucher.CurrentCell.RowIndex;
                    int col = DGV_voucher.CurrentCell.ColumnIndex;

                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {

                        if (DGV_voucher.Rows[row - 1].Cells[col].Value.ToString() == string.Empty)
                            row = row - 1;

                    }

                    DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[row - 1].Cells[col].Value;
                    if (col == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[col].Value = DGV_voucher.Rows[row - 1].Cells[col].Value;
                        DGV_voucher.CurrentRow.Cells[col + 1].Value = DGV_voucher.Rows[row - 1].Cells[col + 1].Value;
                    }
                }
            }
            catch
            {

            }
        }

        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                // Appends a row, shifts every row from the bottom up to r + 1 down by one as
                // formatted text, then blanks row r except its number. Example: rows 0 to 4,
                // insert at 1: row 5 is added, rows 5 to 2 take the contents of rows 4 to 1, and
                // row 1 is cleared.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int r = DGV_voucher.CurrentCell.RowIndex;
                for (int i = DGV_voucher.RowCount - 1; i > r; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    DGV_voucher.Rows[r].Cells[i].Value = "";
                }
                row_num(DGV_voucher);

            }
        }

        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            // Copies the current cell into the same column of every row below it, down to and
            // including the last row.
            int row = DGV_voucher.CurrentCell.RowIndex;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = row + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[col].Value = DGV_voucher.Rows[row].Cells[col].Value;
                }
            }
            catch
            {

            }


        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedRows[0] throws and the catch leaves the grid as
                // it was; otherwise the rows are renumbered after the move.
                if (edit == 1) row_up();
                row_num(DGV_voucher);
            }
            catch
            {

            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(DGV_voucher);
            }
            catch
            {

            }
        }

        private void row_up()
        {

            // Swaps every cell of the first selected row with the row above it, then selects the
            // moved row. The first row cannot move up.
            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var y = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = y;
                }
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index - 1].Selected = true;
            }
        }

        private void row_down()
        {
            // Stops at the row just above the totals row, so data never moves into the last row.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    var y = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = y;
                }
                int index = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[index + 1].Selected = true;
            }
        }

        private void btnGetPrd_Click(object sender, EventArgs e)
        {

            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

            DataTable dt = new DataTable();

            // The flag in column 59 of the user's menu-permission row must be true to open the
            // product card.
            dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);

            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmStockRecord get_Stock = new frmStockRecord();
            try
            {
                // Opens frmStockRecord in mode 1 at the record number that searach_Prd_by_ID
                // returns in column 1 for the current row's code, set both as text and as a
                // zero-based position. A missing code or row falls into the empty catch.
                get_Stock.mode = 1;
                get_Stock.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                get_Stock.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                get_Stock.ShowDialog();
            }
            catch { }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            edit = 1;
            // The next ID is taken and its header row inserted at once with Add_StnPR_no.
            // Reloading dt below therefore includes the new card as its last row, and txtPosition
            // can show dt.Rows.Count.
            txtID.Text = acc.get_last_StnPR_ID().Rows[0][0].ToString();
            acc.Add_StnPR_no(txtID.Text);
            txtRemarks.Clear();
            txtPrdID.Clear();
            txtPrdName.Clear();
            btnStor.Text = "";
            btnUnit.Text = "";

            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch { }
            // Unbinds, then binds the new card's detail query, which supplies the columns. Ten
            // blank rows follow, and the last of them acts as the totals row.
            DGV_voucher.DataSource = null;
            dt = acc.get_last_StnPR_no();
            dt1 = acc.get_last_StnPR_deteles(txtID.Text, Properties.Settings.Default.language);
            for (int i = 0; i < 10; i++)
                dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;


            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            try
            {
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }

            //==========SideEnt==========

            try
            {
                SideEntDt = acc.getSTRCostAcc(txtID.Text);
                for (int i = 0; i < 10; i++)
                    SideEntDt.Rows.Add();
                dgvSideEnt.DataSource = SideEntDt;
                resize_dgv(dgvSideEnt);
            }
            catch { }
            row_num(dgvSideEnt);
            SideEntBlance();

            // write runs after resize_dgv, whose call to read locks every column. enable_btn then
            // opens the side grid through SidEntWrite.
            write();
            call_balance();
            enable_btn();
        }

        private void frmStandardProdection_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the maximised form paint before the database queries in load run.
            Application.DoEvents();
            load();
            auto_size_col(DGV_voucher, 0);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The row menu is shared by both grids, so the selected tab decides which grid's
            // button is pressed.
            if (tabControl1.SelectedIndex == 0) btnDelRow.PerformClick();
            if (tabControl1.SelectedIndex == 1) btnDelRowSideEnt.PerformClick();

        }

        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) btnInertRow.PerformClick();
            if (tabControl1.SelectedIndex == 1) btnInertRowSideEnt.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) btnMoveUp.PerformClick();
            if (tabControl1.SelectedIndex == 1) btnMoveUpSideEnt.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) btnMoveDown.PerformClick();
            if (tabControl1.SelectedIndex == 1) btnMoveDownSideEnt.PerformClick();
        }



        private void btnSave_Click(object sender, EventArgs e)
        {
            // Totals for both grids are recomputed first. The side lines are saved directly, then
            // call_save saves the header and material lines behind the loading dialog and returns
            // the form to browse mode.
            call_balance();
            SideEntBlance();
            saveSideEnt();
            call_save();
        }

        /*---------------- Save SideEnt --------------*/
        private void saveSideEnt()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Replaces rather than merges. All side lines of the card are deleted first. Each row
            // above the totals row that has an account code in column 3 is then added with columns
            // 1, 2, 5 and 6, the card ID and the header product. Rows without an account are
            // dropped.
            acc.DeleteSTRCostAcc(txtID.Text);
            for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
            {
                if (dgvSideEnt.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    acc.add_STRCostAcc_deteles
                        (
                        dgvSideEnt.Rows[i].Cells[3].FormattedValue.ToString(),
                        dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString(),
                        dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString(),
                        dgvSideEnt.Rows[i].Cells[5].FormattedValue.ToString(),
                        txtID.Text, txtPrdID.Text,
                        dgvSideEnt.Rows[i].Cells[6].FormattedValue.ToString()
                        );

            }
        }


        //=================================WaitForm ================================                  
        public void call_save()
        {

            // The worker's DoWork only passes save back to the UI thread with Invoke. That call is
            // processed by the modal loop of frmLoading1's ShowDialog, so save runs while the
            // dialog is open, and its Close ends the ShowDialog call. The Update after ShowDialog
            // runs after the dialog has closed.
            System.ComponentModel.BackgroundWorker backgroundWorker1 = null;
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(worker_DoWork);
            backgroundWorker1.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();

        }
        /*----------- No Block ---------------*/
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread but does all its work inside Invoke. An exception from save
            // closes the loading dialog and shows the message; edit is then still 1, so the form
            // stays in edit mode.
            this.Invoke(new MethodInvoker(delegate
            {

                frmLoading1.get_loading.Update();
                
                try
                {
                    save();
                }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));

        }

        private void save()
        {
            // The progress bar counts the rows above the totals row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            /*------------------- اشتات المنتج -------------*/

            acc.update_StnPR_no(txtID.Text, txtPrdID.Text, txtRemarks.Text, btnStor.Text, btnUnit.Text);

            // The header fields are written first. Then all detail lines of the card are deleted
            // and re-added from the rows that have a product code; a row whose add throws is
            // skipped by the empty catch, and the loop goes on.
            acc.Delete_StnPR_update(txtID.Text);
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {

                try
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.Add_StnPR_deteles(txtID.Text
                            ,
                             DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()
                            ,
           DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString()
                            ,
           DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()
                            ,
           DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString()
                            ,
           DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString()
                            ,
           DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString()
                            ,
           DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString()
                            );
                }
                catch
                {
                }

                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }

            //--------Update All Unit Index----------

            gen.updateUnitIndexInTable(txtID.Text);

            // After saving, dt and the card are reloaded from the database, so the grid shows the
            // stored lines. position comes from txtPosition, which btnNew_Click and
            // btnDuplicatVocher_Click set to the new card's place.
            dt = acc.get_last_StnPR_no();
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            if (acc.get_last_StnPR_deteles(txtID.Text, Properties.Settings.Default.language).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }



            // edit is cleared before read and Disable_btn, and navigation is then set from
            // position as in btnExit_Click.
            edit = 0;
            read();
            Disable_btn();
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }

            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }

            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }

            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            // Closing the loading dialog ends the ShowDialog call in call_save.
            frmLoading1.get_loading.Close();


        }
        /*-------------------- End -----------------*/
        /*--------------- End Wait Form ----------------*/
        /*---------------- Button Delete ---------------*/
        private void btnDelete_Click(object sender, EventArgs e)
        {


            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة الحالية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // On confirmation the card is deleted, gen.update_all_balance runs, dt is reloaded and
            // the previous card is shown. Example: deleting card 1 of 3 gives position −1, which
            // is reset to 0 and "1" because two cards remain. Deleting the only card leaves "1"
            // with edit, delete and print disabled.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                acc.Delete_StnPR(txtID.Text);
                position--;
                txtPosition.Text = (position + 1).ToString();
                gen.update_all_balance();
                dt = acc.get_last_StnPR_no();
                if (position < 0 && dt.Rows.Count > 0)
                {
                    position = 0;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                }
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                try
                {

                    get_last_pruch_no();

                    get_last_pruch_deteles();

                }
                catch
                {
                }


            }

        }

        /*-----------------Button Search----------------*/
        private void btnPrdSearch_Click(object sender, EventArgs e)
        {
            // Opens a new frmPrdSearch each time, seeded with the current code through the PrdID
            // setting. The chosen product fills the header, and the unit button is filled starting
            // from index 1.
            frmPrdSearch frmSrch = new frmPrdSearch();
            if (txtPrdID.Text != string.Empty) Properties.Settings.Default.PrdID = txtPrdID.Text;
            frmSrch.ShowDialog();
            if (frmSrch.select == 1)
            {

                try
                {
                    txtPrdID.Text = frmSrch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    txtPrdName.Text = frmSrch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    str.FNgetPrdUnitsInStrProduction(txtPrdID.Text, 1, "1", btnUnit);
                }
                catch
                {


                }

            }
        }
        /*------------Code Val-------------*/
        private void txtPrdID_Leave(object sender, EventArgs e)
        {
            // When focus leaves the header code box, an unknown code is cleared together with the
            // product name and unit.
            if (prd.search_get_prd1(txtPrdID.Text).Rows.Count == 0)
            {
                txtPrdID.Clear();
                txtPrdName.Clear();
                btnUnit.Text = "";   
            }
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Reapplies the Ctrl+S shading after each binding. A stopCol out of range falls into
            // the catch and is reset to 0.
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int l = stopCol + 1; l < DGV_voucher.ColumnCount; l++)
                    DGV_voucher.Columns[l].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // The sum menu works on the grid of the selected tab.
            ALTENIX.BL.Gen bl = new ALTENIX.BL.Gen();
            if (tabControl1.SelectedIndex == 0) bl.col_sum(DGV_voucher);
            if (tabControl1.SelectedIndex == 1) bl.col_sum(dgvSideEnt);
        }

        /*-----------طرفي السند-------------*/
        private void SideEntBlance()
        {
            // Sums cell 1 into the debit total and cell 2 into the credit total over every row
            // above the totals row, after blanking those two cells of the totals row. Text that
            // does not parse skips the rest of that row's additions.
            double db_amount = 0, cr_amount = 0, balance = 0;
            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = "";

            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value = "";

            for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
            {
                try
                {
                    if (dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        db_amount = db_amount + Convert.ToDouble(dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString());
                    if (dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        cr_amount = cr_amount + Convert.ToDouble(dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString());
                }
                catch
                { }
            }


            // The totals are stored as plain numbers first, then reformatted with the owner column
            // 18 pattern. dgvSideEnt_CellPainting draws these texts in the last row.
            txtCreditTotal1.Text = cr_amount.ToString();
            txtDebitTotal1.Text = db_amount.ToString();
            //=================================

            txtCreditTotal1.Text = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtCreditTotal1.Text)));
            txtDebitTotal1.Text = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDouble(txtDebitTotal1.Text)));

            // The difference is debit minus credit, rounded to three places and left unformatted;
            // btnCloseBalanceTableSideEnt_Click parses it back with Convert.ToDecimal. Example:
            // debits of 150 and credits of 100 give "50".
            balance = db_amount - cr_amount;
            txtBalance.Text = Math.Round(balance, 3).ToString();

        }

        /*===================== Cell Events ==================*/
        /*-----------SideEnt-------------*/
        private void dgvSideEnt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                col = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch { }
            // Same selection switching as dataGridView1_CellClick: column 0 selects whole rows,
            // other columns select cells.
            if (col == 0 && edit == 1)
            {
                dgvSideEnt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dgvSideEnt.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        private void dgvSideEnt_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSideEnt.RowCount == 0) return;
            int selectRow = dgvSideEnt.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                //-----------------------Search No----------------------

                if (e.ColumnIndex == 3 && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
                {
                    // Double-clicking the account column opens the shared account search in mode 1
                    // with an empty filter, with the current code stored in the AccID setting. The
                    // chosen code and name go into columns 3 and 4.
                    PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    if (dgvSideEnt.Rows[selectRow].Cells[3].FormattedValue.ToString() != string.Empty) Properties.Settings.Default.AccID = dgvSideEnt.Rows[selectRow].Cells[3].FormattedValue.ToString();
                    PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            dgvSideEnt.NotifyCurrentCellDirty(true);
                            dgvSideEnt.EndEdit();

                            dgvSideEnt.Rows[selectRow].Cells[3].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dgvSideEnt.Rows[selectRow].Cells[4].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(dgvSideEnt, 0);

                        }
                        catch { }
                    }
                }
                //----------------Search Coast Center---------------------
                if (e.ColumnIndex == 6 && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
                {
                    try
                    {
                        // Double-clicking column 6 opens the cost-centre search in mode 1. The
                        // chosen code and name go into columns 6 and 7, and the cursor moves to
                        // the name.
                        PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            dgvSideEnt.NotifyCurrentCellDirty(true);
                            dgvSideEnt.EndEdit();
                            dgvSideEnt.Rows[selectRow].Cells[6].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dgvSideEnt.Rows[selectRow].Cells[7].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(dgvSideEnt, 0);
                            dgvSideEnt.CurrentCell = dgvSideEnt[7, selectRow];

                        }
                    }
                    catch { }
                }

                //------------------------------
            }
        }

        private void dgvSideEnt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;


            // Any edit in the side grid renumbers it and recomputes the debit, credit and
            // difference totals.
            row_num(dgvSideEnt);
            SideEntBlance();
            int col = dgvSideEnt.CurrentCell.ColumnIndex;

            if (edit == 1)
                auto_size_col(dgvSideEnt, 0);
        }

        private void dgvSideEnt_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Same highlighting as dataGridView1_CellEnter, undone by dgvSideEnt_CellLeave.
            int col = dgvSideEnt.CurrentCell.ColumnIndex;

            int row = dgvSideEnt.CurrentCell.RowIndex;
            //--------------Form Color----------------
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn c = dgvSideEnt.Columns[col];
                c.HeaderCell.Style.BackColor = Color.Orange;
                c.HeaderCell.Style.ForeColor = Color.Blue;
                dgvSideEnt.CurrentCell.Style.BackColor = Color.Yellow;
                dgvSideEnt.CurrentCell.Style.ForeColor = Color.Blue;
            }

        }

        private void dgvSideEnt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell c = dgvSideEnt.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();
            }
            catch
            {

            }
        }

        private void dgvSideEnt_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //--------التفعيل--------
            if (dgvSideEnt.IsCurrentCellInEditMode)
            {
                dgvSideEnt.Focus();
            }
            dgvSideEnt.EndEdit();
            try
            {
                int col = dgvSideEnt.CurrentCell.ColumnIndex;
                int row = dgvSideEnt.CurrentCell.RowIndex;
                //--------------Back Color--------------
                if (col != 0)
                {
                    DataGridViewColumn c = dgvSideEnt.Columns[col];
                    c.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dgvSideEnt.CurrentCell.Style.BackColor = Color.White;
                    c.HeaderCell.Style.ForeColor = Color.Black;
                    dgvSideEnt.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    // The debit and credit columns get the owner column 18 pattern.
                    Decimal_Point(1, 18, dgvSideEnt);
                    Decimal_Point(2, 18, dgvSideEnt);
                }
            }

            catch
            {

            }
            //============================================================
            for (int j = 0; j < dgvSideEnt.RowCount; j++)
            {
                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    if (dgvSideEnt.Rows[j].Cells[i].HasStyle)
                    {
                        dgvSideEnt.Rows[j].Cells[i].Style = null;
                    }
                }
            }

            //--------------------------------
            if (frmMain.get_main.AccCard.Select("الرمز = '" + dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                // The account code must exist in frmMain's AccCard table, or code and name are
                // cleared. Single quotes are doubled because DataTable.Select takes a filter
                // expression in which a quote would end the literal.
                dgvSideEnt.CurrentRow.Cells[3].Value = "";
                dgvSideEnt.CurrentRow.Cells[4].Value = "";
            }


            try
            {
                // Cost-centre codes are checked the same way against CostCard. The column name is
                // bracketed because it contains spaces.
                if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
                {
                    dgvSideEnt.CurrentRow.Cells[6].Value = "";
                    dgvSideEnt.CurrentRow.Cells[7].Value = "";
                }
            }
            catch { }
            // Non-numeric debit or credit text is blanked before the totals are recomputed.
            chk_numiric(1, dgvSideEnt);
            chk_numiric(2, dgvSideEnt);

            SideEntBlance();


        }

        private void dgvSideEnt_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Same owner drawing as the main grid, except that the last row shows
                // txtDebitTotal1 and txtCreditTotal1 in columns 1 and 2 and the label in column 5.
                SolidBrush b = new SolidBrush(Color.Black);
                int col = dgvSideEnt.CurrentCell.ColumnIndex;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                ////// get the X and Y position of the column header rectangle and then add some offset

                int X = 0;
                int Y = e.CellBounds.Y;
                X = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int heigth = e.CellBounds.Height;
                RectangleF position = new RectangleF(X, (Y + 5), width, heigth);
                Pen p = new Pen(dgvSideEnt.GridColor, 1);
                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == col && edit == 1) b = new SolidBrush(Color.Blue);
                        else b = new SolidBrush(Color.Black);

                        if (i == col && edit == 1)
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dgvSideEnt.Columns[i].HeaderText, f, b, position, sf);
                        e.Graphics.DrawRectangle(p, X, Y, width, heigth);
                        e.Handled = true;
                        b.Dispose();
                    }
                }
                //==========RowIndex===============
                for (int j = 0; j < dgvSideEnt.RowCount; j++)
                {
                    if (e.RowIndex == j && e.ColumnIndex == 0)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dgvSideEnt.Rows[j].Cells[0].Value.ToString(), f, b, e.CellBounds, sf);
                        e.Handled = true;
                        b.Dispose();
                    }
                }
                //==========Last Row=================
                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    if (e.RowIndex == dgvSideEnt.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        b = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);


                        if (i == 1)
                            e.Graphics.DrawString(txtDebitTotal1.Text, f, b, position, sf);
                        if (i == 2)
                            e.Graphics.DrawString(txtCreditTotal1.Text, f, b, position, sf);
                        if (i == 5)
                            e.Graphics.DrawString("مجـــاميــع", f, b, position, sf);
                        e.Graphics.DrawRectangle(p, X, Y, width, heigth);
                        e.Handled = true;
                        b.Dispose();
                    }
                }
            }
            catch
            {

            }
        }

        private void dgvSideEnt_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // Same as the main grid's header double-click, with numeric mode for the debit and
                // credit columns 1 and 2.
                int i = dgvSideEnt.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frmColSrch = new frmColumnsSearch();
                if (i == 1 || i == 2) frmColSrch.isNum = true;
                if (dgvSideEnt.Columns[i].ReadOnly == true) frmColSrch.enable_replace = 1;
                frmColSrch.lblColName.Text = dgvSideEnt.Columns[i].Name;
                frmColSrch.dgv = dgvSideEnt;
                if (dgvSideEnt.CurrentCell != null) frmColSrch.selectedRow = dgvSideEnt.CurrentCell.RowIndex;
                frmColSrch.col = dgvSideEnt.Columns[e.ColumnIndex].Index;
                Form frmCSrch = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (frmCSrch != null) frmCSrch.Close();
                frmColSrch.Show(this);
            }

        }

        private void dgvSideEnt_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Reapplies the side grid's own freeze shading from stopColSideEnt, which is kept
            // apart from the main grid's stopCol.
            if (stopColSideEnt == 0) return;
            for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
            {
                dgvSideEnt.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int l = stopColSideEnt + 1; l < dgvSideEnt.ColumnCount; l++)
                    dgvSideEnt.Columns[l].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopColSideEnt = 0;
            }
        }

        /*--------------------- EditingControl --------------------*/
        private void dgvSideEnt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dgvSideEnt_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dgvSideEnt_PreviewKeyDown);
            }

            //================ Auto complete=================
            DataTable dt1 = new DataTable();
            // Suggestions depend on the column: remarks (column 0 of get_remarks) for column 5,
            // account names (column 1) for column 3, and cost-centre names (column 1) for column
            // 6. Every other column has autocomplete turned off.
            if (dgvSideEnt.CurrentCell.ColumnIndex == 5)
                dt1 = rec.get_remarks();
            if (dgvSideEnt.CurrentCell.ColumnIndex == 3)
                dt1 = rec.get_acc_name();
            if (dgvSideEnt.CurrentCell.ColumnIndex == 6)
                dt1 = cst.get_coast();
            AutoCompleteStringCollection ReferenceCollection = new AutoCompleteStringCollection();
            foreach (DataRow r in dt1.Rows)
            {
                if (dgvSideEnt.CurrentCell.ColumnIndex == 5)
                    ReferenceCollection.Add(r[0].ToString());
                if (dgvSideEnt.CurrentCell.ColumnIndex == 3)
                    ReferenceCollection.Add(r[1].ToString());
                if (dgvSideEnt.CurrentCell.ColumnIndex == 6)
                    ReferenceCollection.Add(r[1].ToString());
            }
            //-------------------------------------
            if (dgvSideEnt.CurrentCell.ColumnIndex == 5 || dgvSideEnt.CurrentCell.ColumnIndex == 3 || dgvSideEnt.CurrentCell.ColumnIndex == 6)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = ReferenceCollection;
                }
            }
            //======================================
            else
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.None;

                }
            }
        }

        private void dgvSideEnt_MouseClick(object sender, MouseEventArgs e)
        {
            int col = 0;
            try
            {
                col = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch { }
            // Uses the grid's MouseClick rather than CellMouseClick, with the same two menus as
            // the main grid.
            if (e.Button == MouseButtons.Right && edit == 1 && col == 0 && dgvSideEnt.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (dgvSideEnt.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right && col != 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void dgvSideEnt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Runs only while editing. Besides the keys the main grid handles, F3 balances the
            // current row through btnCloseBalanceTableSideEnt.
            if (edit == 0) return;
            int row, row1, col;
            try
            {
                row = dgvSideEnt.CurrentCell.RowIndex;
                row1 = dgvSideEnt.CurrentCell.RowIndex;
                col = dgvSideEnt.CurrentCell.ColumnIndex;
            }
            catch
            {

                row = 0;
                row1 = 0;
                col = 0;

            }

            #region key event

            if (e.KeyCode == Keys.F12)
            {
                dgvSideEnt_CellDoubleClick(dgvSideEnt, new DataGridViewCellEventArgs(dgvSideEnt.CurrentCell.ColumnIndex, dgvSideEnt.CurrentRow.Index));
            }
            if (e.KeyCode == Keys.F4)
            {
                btnDelRowSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnDuplicateSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRowSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                btnCloseBalanceTableSideEnt.PerformClick();
            }
            if (e.KeyCode == Keys.Enter) dgvSideEnt.EndEdit();
            //    ===================Enter On Coast Number===================

            if (e.KeyCode == Keys.Enter && col == 1 && edit == 1 && dgvSideEnt.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();
                // Enter on a filled debit cell goes straight to the credit cell of the same row.
                dgvSideEnt.CurrentCell = dgvSideEnt[2, row1];

            }
            //=================Enter On Coast Name=================
            if (e.KeyCode == Keys.Enter && col == 3 && edit == 1 && dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();
                // Enter on an account code: a single match from Search_acc_name fills the code and
                // name. Otherwise the account search opens in mode 1 with the typed text as its
                // filter.
                if (rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1 && dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    dgvSideEnt.CurrentRow.Cells[4].Value = rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    dgvSideEnt.CurrentRow.Cells[3].Value = rec.Search_acc_name(dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dgvSideEnt);
                    auto_size_col(dgvSideEnt, 0);
                }
                else
                {
                    if (dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dgvSideEnt.CurrentRow.Cells[3].FormattedValue.ToString();
                        Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dgvSideEnt.Rows[row1].Cells[3].Value = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dgvSideEnt.Rows[row1].Cells[4].Value = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(dgvSideEnt);
                            auto_size_col(dgvSideEnt, 0);
                        }
                    }
                }
            }

            //=================Enter On coast Center================
            if (e.KeyCode == Keys.Enter && col == 6 && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1 && dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString() != string.Empty)
            {
                dgvSideEnt.EndEdit();
                // Enter on a cost-centre code: a single match from get_coast_search fills the code
                // and name in columns 6 and 7. Otherwise the cost-centre search opens with the
                // typed text as its filter.
                if (cst.get_coast_search(dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString()).Rows.Count == 1 && dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString() != string.Empty)
                {
                    dgvSideEnt.CurrentRow.Cells[6].Value = cst.get_coast_search(dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString()).Rows[0][0].ToString();
                    dgvSideEnt.CurrentRow.Cells[7].Value = cst.get_coast_search(dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString()).Rows[0][1].ToString();
                    row_num(dgvSideEnt);
                    auto_size_col(dgvSideEnt, 0);
                }
                else
                {
                    PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = dgvSideEnt.CurrentRow.Cells[6].FormattedValue.ToString();
                    PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        dgvSideEnt.CurrentRow.Cells[6].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        dgvSideEnt.CurrentRow.Cells[7].Value = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);
                    }
                }
            }
            int l;
            /*--------------------- Freeze Columns ------------------*/
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {

                // Ctrl+S freeze for the side grid, kept in stopColSideEnt.
                stopColSideEnt = dgvSideEnt.CurrentCell.ColumnIndex;

                for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
                {
                    dgvSideEnt.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (l = stopColSideEnt + 1; l < dgvSideEnt.ColumnCount; l++)
                        dgvSideEnt.Columns[l].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopColSideEnt = 0;
                }
            }
            //---------------Enter--------------
            if (e.KeyData == Keys.Enter && edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
            {


                dgvSideEnt.EndEdit();


                // Same Enter movement as in the main grid, using stopColSideEnt and appending rows
                // to SideEntDt.
                int stcolBorder = 0;

                if (stopColSideEnt == 0)
                    stcolBorder = dgvSideEnt.ColumnCount;
                else
                    stcolBorder = stopColSideEnt + 1;


                int colCount = dgvSideEnt.CurrentCell.ColumnIndex;
                int rowCount = dgvSideEnt.CurrentCell.RowIndex;
                int tempRow = dgvSideEnt.CurrentCell.RowIndex;

                if (colCount < stcolBorder - 1)
                {
                    for (l = colCount; l < dgvSideEnt.ColumnCount - 1; l++)
                        if (dgvSideEnt.Columns[colCount + 1].Visible == false)
                        { colCount = colCount + 1; }

                    colCount = colCount + 1;


                }
                else
                {
                    colCount = 1;
                    rowCount++;
                }
                if (rowCount == dgvSideEnt.RowCount - 1)
                {
                    SideEntDt.Rows.Add();
                    dgvSideEnt.DataSource = SideEntDt;
                    row_num(dgvSideEnt);
                }


                //================

                try
                {
                    dgvSideEnt.CurrentCell = dgvSideEnt[colCount, rowCount];
                }
                catch
                {
                    if (tempRow == dgvSideEnt.RowCount - 2)
                    {
                        SideEntDt.Rows.Add();
                        dgvSideEnt.DataSource = SideEntDt;
                        row_num(dgvSideEnt);
                    }
                    dgvSideEnt.CurrentCell = dgvSideEnt[1, rowCount + 1];
                }
            }
            //---------------------------------------------

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                dgvSideEnt.EndEdit();

            }
            #endregion
        }

        private void btnCloseBalanceTableSideEnt_Click(object sender, EventArgs e)
        {
            int row;
            try
            {
                row = dgvSideEnt.CurrentCell.RowIndex;
                // Zeroes both amounts of the current row, recomputes the difference without them,
                // then puts the amount that brings the difference to zero on the opposite side.
                // Example: the other rows hold debit 150 and credit 100, a difference of 50, so
                // the current row gets credit 50 and a blank debit. A difference of −30 gives
                // debit 30. With a difference of 0, both cells stay "0".
                dgvSideEnt.Rows[row].Cells[1].Value = "0";
                dgvSideEnt.Rows[row].Cells[2].Value = "0";
                call_balance();
                if (edit == 1)
                {
                    SideEntBlance();
                    if (Convert.ToDecimal(txtBalance.Text) < 0)
                    {
                        dgvSideEnt.Rows[row].Cells[2].Value = "";
                        dgvSideEnt.Rows[row].Cells[1].Value = (Convert.ToDecimal(txtBalance.Text) * -1).ToString();
                    }
                    if (Convert.ToDecimal(txtBalance.Text) > 0)
                    {
                        dgvSideEnt.Rows[row].Cells[1].Value = "";
                        dgvSideEnt.Rows[row].Cells[2].Value = txtBalance.Text;
                    }
                    SideEntBlance();

                }

            }
            catch
            {

            }

        }

        private void btnDelRowSideEnt_Click(object sender, EventArgs e)
        {
            // Same rules as btnDelRow_Click, applied to the side grid.
            if (dgvSideEnt.Rows.Count == 1) return;

            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0)
            {
                return;
            }
            else
            {
                try
                {
                    foreach (DataGridViewRow r in dgvSideEnt.SelectedRows)
                    {
                        if (r.Index == dgvSideEnt.Rows.Count - 1)
                        {
                        }
                        else dgvSideEnt.Rows.Remove(r);
                    }
                    row_num(dgvSideEnt);
                }
                catch { }
            }
        }

        private void btnDuplicateSideEnt_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    // Same upward search as btnDuplicate_Click. The account code and name in
                    // columns 3 and 4 are copied as a pair, whichever of the two is current.
                    int row = dgvSideEnt.CurrentCell.RowIndex;
                    int col = dgvSideEnt.CurrentCell.ColumnIndex;

                    for (int i = 0; i < dgvSideEnt.Rows.Count; i++)
                    {

                        if (dgvSideEnt.Rows[row - 1].Cells[col].Value.ToString() == string.Empty)
                            row = row - 1;

                    }

                    dgvSideEnt.CurrentRow.Cells[col].Value = dgvSideEnt.Rows[row - 1].Cells[col].Value;
                    if (col == 3)
                    {
                        dgvSideEnt.CurrentRow.Cells[col].Value = dgvSideEnt.Rows[row - 1].Cells[col].Value;
                        dgvSideEnt.CurrentRow.Cells[col + 1].Value = dgvSideEnt.Rows[row - 1].Cells[col + 1].Value;
                    }
                    if (col == 4)
                    {
                        dgvSideEnt.CurrentRow.Cells[col].Value = dgvSideEnt.Rows[row - 1].Cells[col].Value;
                        dgvSideEnt.CurrentRow.Cells[col - 1].Value = dgvSideEnt.Rows[row - 1].Cells[col - 1].Value;
                    }


                }
            }
            catch
            {

            }
        }

        private void btnDuplicateAllSideEnt_Click(object sender, EventArgs e)
        {
            // Copies the current side cell down the same column to every row below it, the last
            // row included.
            int row = dgvSideEnt.CurrentCell.RowIndex;
            int col = dgvSideEnt.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = row + 1; i < dgvSideEnt.RowCount; i++)
                        dgvSideEnt.Rows[i].Cells[col].Value = dgvSideEnt.Rows[row].Cells[col].Value;
                }
            }
            catch
            {

            }
        }

        private void btnInertRowSideEnt_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                // Same shifting insert as btnInertRow_Click, on SideEntDt.
                SideEntDt.Rows.Add();
                dgvSideEnt.DataSource = SideEntDt;
                int r = dgvSideEnt.CurrentCell.RowIndex;
                for (int i = dgvSideEnt.RowCount - 1; i > r; i--)
                {
                    for (int j = 0; j < dgvSideEnt.Columns.Count; j++)
                    {
                        dgvSideEnt.Rows[i].Cells[j].Value = dgvSideEnt.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                for (int i = 1; i < dgvSideEnt.Columns.Count; i++)
                {
                    dgvSideEnt.Rows[r].Cells[i].Value = "";
                }
                row_num(dgvSideEnt);

            }
        }
        private void row_upSideEnt()
        {

            // Same swap as row_up, for the side grid.
            if (dgvSideEnt.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
                {
                    var y = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index - 1].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index - 1].Value = y;
                }
                int index = dgvSideEnt.SelectedRows[0].Index;
                dgvSideEnt.ClearSelection();
                dgvSideEnt.Rows[index - 1].Selected = true;
            }
        }

        private void row_downSideEnt()
        {
            // Same as row_down: a row cannot move into the totals row.
            if (dgvSideEnt.SelectedRows[0].Index != dgvSideEnt.Rows.Count - 2)
            {
                for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
                {
                    var y = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index + 1].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index + 1].Value = y;
                }
                int index = dgvSideEnt.SelectedRows[0].Index;
                dgvSideEnt.ClearSelection();
                dgvSideEnt.Rows[index + 1].Selected = true;
            }
        }
        private void btnMoveUpSideEnt_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_upSideEnt();
                row_num(dgvSideEnt);
            }
            catch
            {

            }
        }

        private void btnMoveDownSideEnt_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_downSideEnt();
                row_num(dgvSideEnt);
            }
            catch
            {

            }
        }


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The side grid is sized when its tab is shown, because auto_size_col measures with
            // DisplayedCells, which counts only displayed cells.
            if (tabControl1.SelectedIndex == 1)
                auto_size_col(dgvSideEnt, 0);
        }



        private void dgvSideEnt_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Same as the main grid: rows can be removed only through btnDelRowSideEnt_Click.
            e.Cancel = true;
        }

        private void btnStor_Click(object sender, EventArgs e)
        {
            // Opens a new frmStor dialog; the chosen store code becomes the btnStor caption, which
            // save passes to update_StnPR_no. The local str hides the str field inside this
            // method.
            ALTENIX.PL.frmStor str = new ALTENIX.PL.frmStor();
            str.ShowDialog();
            if (str.select == 1)
                btnStor.Text = str.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة بطاقة مماثلة للبطاقة المعروضة ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // Takes a new ID and inserts its header row as btnNew_Click does, but keeps the
                // shown header fields and both grids. txtID now holds the new ID, so the next save
                // writes copies of the displayed lines under the new card. The grids are not
                // rebound, so write can open their columns directly.
                txtID.Text = acc.get_last_StnPR_ID().Rows[0][0].ToString();
                acc.Add_StnPR_no(txtID.Text);
                dt = acc.get_last_StnPR_no();
                try
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                edit = 1;
                write();
                enable_btn();


            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs browse mode and at least one row.
            if (DGV_voucher.Rows.Count == 0) return;
            if (edit == 1) return;
            // Copies the painted totals into the last row's cells so they appear as data in the
            // printed grid; call_balance blanks them again when editing starts. The print title
            // combines the product name and the store caption.
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[4].Value = amt1;
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[5].Value = amt2;
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[6].Value = amt3;
            DGV_voucher.Rows[DGV_voucher.Rows.Count - 1].Cells[8].Value = amt4;
            ALTENIX.BL.PrintDGV.Print_DataGridView(DGV_voucher, "بطاقة الانتاج المعيارية للمنتج " + txtPrdName.Text + "\nمستودع الانتاج: " + btnStor.Text, this.Name);

        }

        private void btnSerachStr_Click(object sender, EventArgs e)
        {
            // Not available during an edit.
            if (edit == 1) return;
            frmStnPR frmStr = new frmStnPR();
            frmStr.IsFromSearch = true;
            frmStr.ShowDialog();
            if (frmStr.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                dt = acc.get_last_StnPR_no();
                // The first column of the row that get_StnPR_by_ID returns, minus 1, becomes the
                // zero-based position. Navigation is then set as after a save.
                position = Convert.ToInt32(acc.get_StnPR_by_ID(
                    frmStr.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][0]) - 1;
                txtPosition.Text = (position + 1).ToString();
                if (txtPosition.Text == "0") txtPosition.Text = "1";
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                resize_dgv(DGV_voucher);

            }
        }

        private void btnUnit_Click(object sender, EventArgs e)
        {
            // Cycles the header unit with the same rule as double-clicking column 3. Example: with
            // UnitRdb 2, index 2 becomes 3 and wraps to 1. FNgetPrdUnitsInStrProduction then
            // rewrites the button caption, with quantity "1".
            str.FNgetUnitIndex(btnUnit.Text, txtPrdID.Text, ref UnitIndex, ref UnitRdb);
            if (UnitRdb!=1) UnitIndex++;
            if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
            if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;
            str.FNgetPrdUnitsInStrProduction(txtPrdID.Text, UnitIndex, "1", btnUnit);
        }
        /// <summary>
        /// True while the main grid is docked to fill its tab page.
        /// </summary>
        private bool IsFallScreen = false;
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                 // The first click stores the grid's bounds, docks it to fill its tab page and
                 // brings it to the front. The second click undocks it and restores the stored
                 // bounds, icon and tooltip.
                 dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;

                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_no_full_screen_icon; 

            }
            else
            {
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_full_screen_icon; 
            }
        }
    }
}
